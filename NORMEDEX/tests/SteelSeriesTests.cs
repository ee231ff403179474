/*
 * Checks the HID reports that SteelSeries sends, as recorded in the device log. SetStaticColor
 * opens the device, sends the twelve-entry table as a feature report, then sends the output
 * report. SetRainbow first does the same with black lit entries, then opens again and sends the
 * table unlit, then the effect feature report and the output report. Entries and Output build the
 * expected payloads.
 */
using System;
using System.Linq;
using Xunit;

namespace NORMEDEX.Tests
{
    [Collection("Device log")]
    public class SteelSeriesTests : DeviceLogTest
    {
        /// <summary>
        /// The 525-byte table of the twelve entries: colour at 5, lit flag at 14, index at 16.
        /// </summary>
        private static byte[] Entries(byte r, byte g, byte b, byte bLit)
        {
            // Entries are 12 bytes apart. For example, entry 2 has its colour at 29 to 31, its lit
            // flag at 38 and its index at 40. The last entry ends at byte 148, and the rest of the
            // 525 bytes stay zero.
            byte[] Table = new byte[525];
            Table[1] = 14;
            Table[3] = 12;
            for (int i = 0; i < 12; i++)
            {
                Table[5 + 12 * i] = r;
                Table[6 + 12 * i] = g;
                Table[7 + 12 * i] = b;
                Table[14 + 12 * i] = bLit;
                Table[16 + 12 * i] = (byte)i;
            }
            return Table;
        }

        /// <summary>
        /// A 65-byte output report in which only byte 1 is set. The static constructor fills it
        /// because the readonly field can only hold the array.
        /// </summary>
        private static readonly byte[] Output = new byte[65];

        static SteelSeriesTests()
        {
            Output[1] = 13;
        }

        [Fact]
        public void SetStaticColor_SendsTheLitEntriesThenTheOutputReport()
        {
            SteelSeries.SetStaticColor(0x11, 0x22, 0x33);

            string[] Lines = LogLines();
            // The logged handle is needed for the expected lines. Opening again with the same
            // arguments yields that value, and because the log was already read, this call's own
            // log line is not compared.
            IntPtr Device = MsiHid.HID_Basic.openMyDevice(4152, 5383, 0, 0, 1);
            Assert.Equal(new[]
            {
                "openMyDevice 4152 5383 0 0 1",
                "SetFeature " + Device + " " + Hex(Entries(0x11, 0x22, 0x33, 1)) + " 525",
                "WriteDeviceOutput " + Device + " " + Hex(Output) + " 65",
            }, Lines);
        }

        [Fact]
        public void SetRainbow_BlanksTheDeviceThenSendsUnlitEntriesAndTheEffect()
        {
            SteelSeries.SetRainbow();

            string[] Lines = LogLines();
            IntPtr Device = MsiHid.HID_Basic.openMyDevice(4152, 5383, 0, 0, 1);
            string sOutput = "WriteDeviceOutput " + Device + " " + Hex(Output) + " 65";
            // Seven lines in all: two opens, three feature reports and two output reports.
            Assert.Equal(7, Lines.Length);
            Assert.Equal(new[]
            {
                "openMyDevice 4152 5383 0 0 1",
                "SetFeature " + Device + " " + Hex(Entries(0, 0, 0, 1)) + " 525",
                sOutput,
                "openMyDevice 4152 5383 0 0 1",
                "SetFeature " + Device + " " + Hex(Entries(0, 0, 0, 0)) + " 525",
            }, Lines.Take(5));
            // The effect report: id 11, 525 bytes.
            Assert.Matches("^SetFeature " + Device + " 000B[0-9A-F]{1046} 525$", Lines[5]);
            Assert.Equal(sOutput, Lines[6]);
        }
    }
}
