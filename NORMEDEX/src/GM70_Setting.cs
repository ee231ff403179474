/*
 * Holds one mouse profile as a 0xbf-byte buffer plus LED colour slots, and moves that buffer
 * between the device, via GM70, and a file under the user's Documents folder at
 * MSI\PELRAVELGamingCenter\ProfileN.gmpfl. readBIN loads the file, and if opening or reading it
 * throws, it resets the device profile, reads it back and saves it as the file. readDevice reads
 * only the device, and writeBIN saves the buffer. Only profiles 0 to 4 are accepted by the two
 * readers.
 */
namespace NORMEDEX
{
    using System;
    using System.IO;

    public class GM70_Setting
    {
        /// <summary>
        /// One slot per LED, sized by GM70.C_MAX_RGB_LEDS. The constructor fills every index from 0
        /// to 10, so no slot stays null.
        /// </summary>
        internal RGB[] Leds;
        internal RGB LedAll;
        public byte[] ProfileData;
        public char[] ProfileName;
        /// <summary>
        /// 0xbf is 191 bytes, the count used by every file and device transfer in this class.
        /// </summary>
        public const int ProfileData_Size = 0xbf;

        public GM70_Setting()
        {
            this.Leds = new RGB[GM70.C_MAX_RGB_LEDS];
            this.LedAll = new RGB(0xff, 0, 0);
            this.ProfileData = new byte[ProfileData_Size];
            this.ProfileName = new char[0x40];
            this.Leds[0] = new RGB(0xff, 0, 0);
            this.Leds[1] = new RGB(0xff, 0x80, 0);
            this.Leds[2] = new RGB(0xff, 0xff, 0);
            this.Leds[3] = new RGB(0, 0xff, 0);
            this.Leds[4] = new RGB(0, 0xff, 0xff);
            this.Leds[9] = new RGB(0, 0x80, 0xff);
            this.Leds[8] = new RGB(0, 0, 0xff);
            this.Leds[7] = new RGB(0x80, 0, 0xff);
            this.Leds[6] = new RGB(0xff, 0, 0xff);
            this.Leds[5] = new RGB(0xff, 0, 0x80);
            this.Leds[10] = new RGB(0xff, 0, 0);
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same Leds, ProfileData and ProfileName
        /// arrays, so changing bytes in one instance changes them in the other.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }

        public void readBIN(int profileNum)
        {
            string sFileName;
            switch (profileNum)
            {
                case 0:
                    sFileName = "Profile0";
                    break;

                case 1:
                    sFileName = "Profile1";
                    break;

                case 2:
                    sFileName = "Profile2";
                    break;

                case 3:
                    sFileName = "Profile3";
                    break;

                case 4:
                    sFileName = "Profile4";
                    break;

                default:
                    // Any number outside 0 to 4 returns here, leaving ProfileData untouched and
                    // touching no file.
                    return;
            }
            // SpecialFolder.Personal resolves to the user's Documents folder; the subfolder is
            // appended with literal backslashes.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path += @"\MSI\PELRAVELGamingCenter\";
            string sFilePath = path + sFileName + ".gmpfl";
            try
            {
                using (Stream stream = File.Open(sFilePath, FileMode.Open))
                {
                    // Read may return fewer bytes without throwing. A file shorter than 191 bytes
                    // fills only its length, leaves the remaining bytes as they were, and does not
                    // trigger the fallback below.
                    stream.Read(this.ProfileData, 0, ProfileData_Size);
                }
            }
            catch (Exception)
            {
                // Any exception from opening or reading, such as a missing file, lands here. The
                // device profile is reset, read into ProfileData and saved, so the next call finds
                // the file. Failures in these steps, such as a missing folder, are not caught and
                // reach the caller.
                GM70.resetProfileToDefault(profileNum);
                GM70.readProfile(profileNum, this.ProfileData, ProfileData_Size, null);
                using (Stream stream = File.Open(sFilePath, FileMode.Create))
                {
                    stream.Write(this.ProfileData, 0, ProfileData_Size);
                }
            }
        }

        public void readDevice(int profileNum)
        {
            string sFileName;
            switch (profileNum)
            {
                case 0:
                    sFileName = "Profile0";
                    break;

                case 1:
                    sFileName = "Profile1";
                    break;

                case 2:
                    sFileName = "Profile2";
                    break;

                case 3:
                    sFileName = "Profile3";
                    break;

                case 4:
                    sFileName = "Profile4";
                    break;

                default:
                    return;
            }
            // Numbers outside 0 to 4 returned earlier, so only those five profiles are read from
            // the device.
            GM70.readProfile(profileNum, this.ProfileData, ProfileData_Size, null);
        }

        public void writeBIN(int profileNum)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path += @"\MSI\PELRAVELGamingCenter\";
            // The file is named after profileNum, "ProfileN", where readBIN looks for it.
            string sFileName = "Profile" + profileNum;
            string sFilePath = path + sFileName + ".gmpfl";
            // FileMode.Create truncates any existing file. profileNum is not range-checked, so
            // writeBIN(7) writes Profile7.gmpfl, a file readBIN never opens.
            using (Stream stream = File.Open(sFilePath, FileMode.Create))
            {
                stream.Write(this.ProfileData, 0, ProfileData_Size);
            }
        }

        /// <summary>
        /// The field initialisers give red, but the only constructor overwrites all three channels.
        /// </summary>
        internal class RGB
        {
            internal byte B = 0;
            internal byte G = 0;
            internal byte R = 0xff;

            public RGB(byte r, byte g, byte b)
            {
                this.R = r;
                this.G = g;
                this.B = b;
            }
        }
    }
}
