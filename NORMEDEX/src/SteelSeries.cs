/*
 * Sends colour settings to one HID device through HID_Basic. Each method opens the device with the
 * same fixed arguments and builds zero-filled byte buffers with values at fixed offsets. It then
 * sends one or more 525-byte feature reports, followed by a 65-byte output report whose byte 1 is
 * 13. SetRainbow and SetColorCycle first call SetStaticColor with black, so each effect is sent
 * after an all-black static report.
 */
using System;

namespace NORMEDEX
{
    static class SteelSeries
    {
        /// <summary>
        /// Both buffers start zeroed. Their lengths, 525 and 65, are also the lengths passed to
        /// SetFeature and WriteDeviceOutput.
        /// </summary>
        public static void SetStaticColor(byte r, byte g, byte b)
        {
            IntPtr io = MsiHid.HID_Basic.openMyDevice(4152, 5383, 0, 0, 1);

            byte[] para1 = new byte[525];
            byte[] para2 = new byte[65]; // Output

            for (int i = 0; i < para1.Length; i++) para1[i] = 0;
            for (int i = 0; i < para2.Length; i++) para2[i] = 0;

            para2[1] = 13;

            para1[1] = 14;
            para1[3] = 12;
            // Fills twelve 12-byte entries starting at offset 5. Each entry holds r, g and b in
            // its first three bytes, 1 in its tenth byte and its own index in its twelfth.
            // Example: i = 2 puts r, g and b at 29, 30 and 31, 1 at 38 and 2 at 40.
            for (int i = 0; i < 12; i++)
            {
                para1[5 + 12 * i] = r;
                para1[6 + 12 * i] = g;
                para1[7 + 12 * i] = b;
                para1[14 + 12 * i] = 1;
                para1[16 + 12 * i] = (byte)i;
            }
            // In every method here, the feature reports go before the output report.
            MsiHid.HID_Basic.SetFeature(io, para1, (ulong)para1.Length);
            MsiHid.HID_Basic.WriteDeviceOutput(io, para2, (ulong)para2.Length);
        }

        /// <summary>
        /// Builds the same 12-entry report as SetStaticColor but leaves every colour byte zero,
        /// setting only the entry indexes at 16 + 12 * i. It then adds a second 525-byte feature
        /// report whose byte 1 is 11 and whose other bytes are fixed values.
        /// </summary>
        public static void SetRainbow()
        {
            SetStaticColor(0, 0, 0);

            // A fresh handle is opened here, separate from the one SetStaticColor opened.
            IntPtr io = MsiHid.HID_Basic.openMyDevice(4152, 5383, 0, 0, 1);

            byte[] para1 = new byte[525];
            byte[] para2 = new byte[525];
            byte[] para3 = new byte[65]; // Output

            for (int i = 0; i < para1.Length; i++) { para1[i] = 0; para2[i] = 0; }
            for (int i = 0; i < para3.Length; i++) para3[i] = 0;

            para3[1] = 13;

            para1[1] = 14;
            para1[3] = 12;
            for (int i = 0; i < 12; i++)
            {
                para1[16 + 12 * i] = (byte)i;
            }

            para2[1] = 11;
            para2[6] = 24;

            para2[9] = 170;
            para2[11] = 1;
            para2[13] = 232;

            para2[17] = 170;
            para2[19] = 2;
            para2[23] = 24;

            para2[25] = 170;
            para2[27] = 3;
            para2[30] = 232;

            para2[33] = 170;
            para2[35] = 4;
            para2[37] = 24;

            para2[41] = 170;
            para2[43] = 5;
            para2[47] = 229;

            para2[49] = 150;


            para2[133] = 240;
            para2[134] = 15;

            para2[139] = 255;

            para2[145] = 1;
            para2[147] = 1;
            para2[149] = 1;
            para2[151] = 6;
            para2[153] = 232;
            para2[154] = 3;

            // The order is the entry report, then the effect report, then the output report.
            MsiHid.HID_Basic.SetFeature(io, para1, (ulong)para1.Length);
            MsiHid.HID_Basic.SetFeature(io, para2, (ulong)para2.Length);
            MsiHid.HID_Basic.WriteDeviceOutput(io, para3, (ulong)para3.Length);
        }

        /// <summary>
        /// Follows the same steps as SetRainbow: a black static report, the index-only entry
        /// report, then a report with byte 1 set to 11, holding a different set of fixed values.
        /// </summary>
        public static void SetColorCycle()
        {
            SetStaticColor(0, 0, 0);
            IntPtr io = MsiHid.HID_Basic.openMyDevice(4152, 5383, 0, 0, 1);

            byte[] para1 = new byte[525];
            byte[] para2 = new byte[525];
            byte[] para3 = new byte[525];
            byte[] para4 = new byte[65]; // Output

            for (int i = 0; i < para1.Length; i++) { para1[i] = 0; para2[i] = 0; para3[i] = 0; }
            for (int i = 0; i < para4.Length; i++) para4[i] = 0;

            para4[1] = 13;

            para1[1] = 14;
            para1[3] = 12;
            for (int i = 0; i < 12; i++)
            {
                para1[16 + 12 * i] = (byte)i;
            }

            para2[1] = 11;

            para2[5] = 32;

            para2[6] = 3;
            para2[7] = 255;

            para2[9] = 80;

            para2[11] = 1;
            para2[13] = 2;
            para2[14] = 12;
            para2[15] = 240;

            para2[17] = 60;

            para2[19] = 2;
            para2[21] = 5;
            para2[22] = 13;
            para2[23] = 252;

            para2[25] = 60;

            para2[27] = 3;
            para2[29] = 251;
            para2[30] = 243;
            para2[31] = 4;

            para2[33] = 60;

            para2[35] = 4;
            para2[37] = 254;
            para2[38] = 244;
            para2[39] = 16;

            para2[41] = 60;

            para2[43] = 5;
            para2[45] = 224;
            para2[46] = 253;
            para2[47] = 1;

            para2[49] = 80;

            para2[133] = 16;
            para2[134] = 4;
            para2[135] = 48;
            para2[136] = 2;
            para2[137] = 144;
            para2[138] = 6;

            para2[139] = 255;

            para2[141] = 244;
            para2[142] = 1;
            para2[143] = 244;
            para2[144] = 1;
            para2[147] = 1;

            para2[149] = 200;

            para2[151] = 6;
            para2[153] = 144;
            para2[154] = 1;
            para2[155] = 1;


            para3[1] = 13;

            para3[3] = 12;

            para3[7] = 144;
            para3[8] = 1;

            para3[11] = 88;
            para3[12] = 2;
            para3[13] = 200;

            para3[15] = 32;
            para3[16] = 3;
            para3[17] = 144;
            para3[18] = 1;
            para3[19] = 32;
            para3[20] = 3;
            para3[21] = 88;
            para3[22] = 2;
            para3[23] = 32;
            para3[24] = 3;
            para3[25] = 32;
            para3[26] = 3;
            para3[27] = 88;
            para3[28] = 2;
            para3[29] = 32;
            para3[30] = 3;
            para3[31] = 144;
            para3[32] = 1;
            para3[33] = 32;
            para3[34] = 3;
            para3[35] = 200;

            para3[37] = 88;
            para3[38] = 2;

            para3[41] = 144;
            para3[42] = 1;

            para3[45] = 200;

            para3[51] = 200;

            // Sends the entry report, the effect report and then the output report, in the same
            // order as SetRainbow.
            MsiHid.HID_Basic.SetFeature(io, para1, (ulong)para1.Length);
            MsiHid.HID_Basic.SetFeature(io, para2, (ulong)para2.Length);
            MsiHid.HID_Basic.WriteDeviceOutput(io, para4, (ulong)para4.Length);
        }
    }
}
