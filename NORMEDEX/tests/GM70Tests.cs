/*
 * Checks how GM70_Setting moves a mouse profile between ProfileData, .gmpfl files in the Personal
 * folder and the mouse. The device calls are read back from the log that DeviceLogTest sets up.
 * The constructor seeds NORMEDEX_DEVICE_STATE with a factory profile, so a reset on the mouse has
 * known bytes to restore. Dispose removes the state file, the only two profile files the tests
 * write and any folder the test created. A separate class checks the byte order of GM70.RGBtoREF.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace NORMEDEX.Tests
{
    [Collection("Device log")]
    public class GM70Tests : DeviceLogTest
    {
        // Where GM70_Setting keeps the .gmpfl files; the tests make the folders they lack and
        // delete them and the files they write afterwards.
        private static readonly string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MSI", "PELRAVELGamingCenter");
        /// <summary>
        /// This runs as a field initializer, before the constructor creates the folders. It picks
        /// the outermost folder that is still missing, parent first. It is null when both exist, so
        /// Dispose deletes only what this test made.
        /// </summary>
        private readonly string sFolderMade = new[] { Path.GetDirectoryName(sFolder), sFolder }.FirstOrDefault(s => !Directory.Exists(s));
        private readonly string sStatePath = Path.GetTempFileName();

        // The factory profile the stand-in mouse resets to, and data the tests write.
        private static readonly byte[] FactoryProfile = Enumerable.Range(0, GM70_Setting.ProfileData_Size).Select(i => (byte)(i * 7)).ToArray();
        private static readonly byte[] Data = Enumerable.Range(0, GM70_Setting.ProfileData_Size).Select(i => (byte)(255 - i)).ToArray();
        private static readonly string sEmpty = Hex(new byte[GM70_Setting.ProfileData_Size]);

        public GM70Tests()
        {
            Directory.CreateDirectory(sFolder);
            // The state file holds one "GM70.DefaultProfile = hex" line.
            File.WriteAllText(sStatePath, "GM70.DefaultProfile = " + Hex(FactoryProfile) + "\n");
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", sStatePath);
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", null);
            File.Delete(sStatePath);
            // Only profiles 2 and 4 are written to files. Slot 3 is exercised on the mouse alone,
            // and slot 5 writes nothing.
            foreach (int i in new[] { 2, 4 })
                File.Delete(Path.Combine(sFolder, "Profile" + i + ".gmpfl"));
            if (sFolderMade != null)
                Directory.Delete(sFolderMade, true);
            base.Dispose();
        }

        [Fact]
        public void readBIN_WithoutFile_ResetsTheProfileReadsItFromTheMouseAndWritesTheFile()
        {
            string sFile = Path.Combine(sFolder, "Profile4.gmpfl");
            // The file is deleted so that readBIN takes its missing-file path.
            File.Delete(sFile);
            // The mouse is loaded with Data first. Reading back FactoryProfile instead proves that
            // the reset happened before the read.
            GM70.writeProfile(4, Data, Data.Length);
            GM70_Setting Setting = new GM70_Setting();

            Setting.readBIN(4);

            // The calls come in this order: the test's write, the reset, then one read. The file
            // is then written from what was read, with no further device call.
            Assert.Equal(new[] { "writeProfile 4 " + Hex(Data) + " 191 ", "resetProfileToDefault 4", "readProfile 4 " + sEmpty + " 191 " }, LogLines());
            Assert.Equal(FactoryProfile, Setting.ProfileData);
            Assert.Equal(FactoryProfile, File.ReadAllBytes(sFile));
        }

        [Fact]
        public void writeBIN_WritesTheProfilesFile_AndreadBINReadsItBack()
        {
            GM70_Setting Setting = new GM70_Setting();
            Data.CopyTo(Setting.ProfileData, 0);

            Setting.writeBIN(2);
            GM70_Setting Read = new GM70_Setting();
            Read.readBIN(2);

            Assert.Equal(Data, File.ReadAllBytes(Path.Combine(sFolder, "Profile2.gmpfl")));
            Assert.Equal(Data, Read.ProfileData);
            // With the file present, neither writeBIN nor readBIN touches the mouse.
            Assert.Empty(LogLines());
        }

        [Fact]
        public void readDevice_ReadsWhatTheMouseHolds()
        {
            GM70.writeProfile(3, Data, Data.Length);
            GM70_Setting Setting = new GM70_Setting();

            Setting.readDevice(3);

            Assert.Equal(Data, Setting.ProfileData);
            Assert.Equal(new[] { "writeProfile 3 " + Hex(Data) + " 191 ", "readProfile 3 " + sEmpty + " 191 " }, LogLines());
        }

        [Fact]
        public void readDevice_AndreadBIN_LeaveProfilesBeyondFourAlone()
        {
            GM70_Setting Setting = new GM70_Setting();
            Data.CopyTo(Setting.ProfileData, 0);

            // Slot 5 is out of range. Both calls leave ProfileData as it was and log nothing.
            Setting.readDevice(5);
            Setting.readBIN(5);

            Assert.Equal(Data, Setting.ProfileData);
            Assert.Empty(LogLines());
        }
    }

    public class GM70RGBtoREFTests
    {
        [Theory]
        [InlineData(0x12, 0x34, 0x56, 0x00563412u)]
        [InlineData(0xff, 0xff, 0xff, 0x00ffffffu)]
        public void RGBtoREF_PutsRedLowAndBlueHigh(byte R, byte G, byte B, uint iExpected)
        {
            // Red lands in the low byte, green in the next, blue in bits 16 to 23, and the top
            // byte stays zero. For example, 0x12, 0x34, 0x56 gives 0x00563412.
            Assert.Equal(iExpected, GM70.RGBtoREF(R, G, B));
        }
    }
}
