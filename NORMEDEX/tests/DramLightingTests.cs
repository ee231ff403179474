using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace NORMEDEX.Tests
{
    [Collection("Device log")]
    public class DramLightingTests : DeviceLogTest
    {
        [Fact]
        public void PATRIOT_SetsOneShotStylesAndRunsAnimationsUntilTheNextStyle()
        {
            PATRIOT.Initial();
            PATRIOT.SetStyle(PATRIOT.Styles.Static, 10, 20, 30);
            PATRIOT.SetStyle(PATRIOT.Styles.Rainbow, 10, 20, 30);
            Assert.Equal(new[] { "InitializeSMB 0", "SetPattern 0 0", "SetRGB 5 10 20 30", "SetPattern 7 7", "SetPattern 0 0", "SetPattern 6 7" }, LogLines());

            // Flashing: the thread lights registers 48 to 52, then turns them off and sleeps 800 ms.
            PATRIOT.SetStyle(PATRIOT.Styles.Flashing, 1, 2, 3);
            WaitForLine("RGBI2CMode 1 4 0 0", 6);
            IEnumerable<string> Flash = Enumerable.Range(48, 5).Select(i => "RGBI2CMode " + i + " 1 2 3").Concat(new[] { "RGBI2CMode 53 1 0 0", "RGBI2CMode 1 4 0 0" });
            Assert.Equal(new[] { "SetPattern 0 0" }.Concat(Flash), LogLines().Skip(6));

            // Marquee sweeps channels 0 to 4 forward and back; the flashing thread must not come back
            // after its 800 ms sleep.
            PATRIOT.SetStyle(PATRIOT.Styles.Marquee, 4, 5, 6);
            Thread.Sleep(1000);
            PATRIOT.Release();
            Thread.Sleep(150);
            string[] Lines = LogLines().Skip(14).ToArray();
            List<string> Sweep = new List<string> { "SetRGB 0 4 5 6" };
            for (int i = 1; i <= 4; i++)
                Sweep.AddRange(new[] { "SetRGB " + i + " 4 5 6", "SetRGB " + (i - 1) + " 0 0 0" });
            Sweep.AddRange(new[] { "SetRGB 4 0 0 0", "SetRGB 4 4 5 6" });
            for (int i = 4; i >= 1; i--)
                Sweep.AddRange(new[] { "SetRGB " + (i - 1) + " 4 5 6", "SetRGB " + i + " 0 0 0" });
            Sweep.Add("SetRGB 0 0 0 0");

            Assert.Equal(new[] { "SetPattern 0 0", "SetPattern 7 0" }, Lines.Take(2));
            Assert.Equal("ShutdownSMB", Lines.Last());
            Assert.True(Lines.Length - 3 > Sweep.Count, "the marquee ran less than one sweep");
            Assert.Equal(Enumerable.Range(0, Lines.Length - 3).Select(i => Sweep[i % Sweep.Count]), Lines.Skip(2).Take(Lines.Length - 3));
        }

        /// <summary>
        /// Register writes of a custom mode (its extra registers given as offset, value pairs) and
        /// of default mode 4, through MB.SMBusControl or, on X299, the board's own DRAM call.
        /// </summary>
        [Theory]
        [InlineData(false, 2, new[] { 0xd1, 0, 0xd2, 0x60, 0xdd, 100 })]
        [InlineData(true, 2, new[] { 0xd1, 0, 0xd2, 0x60, 0xdd, 100 })]
        [InlineData(false, 1, new int[0])]
        public void HyperX_Pradator_WritesModeRegisterSequences(bool bX299, int iMode, int[] Extra)
        {
            App.bX299 = bX299;
            try
            {
                HyperX_Pradator HyperX = new HyperX_Pradator();
                HyperX.SetCustomMode(iMode, 10, 20, 30);
                HyperX.SetDefaultMode(4);
            }
            finally
            {
                App.bX299 = false;
            }

            List<int> Writes = new List<int> { 0xe1, 1, 0xe4, iMode };
            Writes.AddRange(Extra);
            Writes.AddRange(new[] { 0xec, 10, 0xed, 20, 0xee, 30, 0xe1, 2, 0xe1, 3 });
            Writes.AddRange(new[] { 0xe1, 1, 0xe2, 4, 0xe1, 2, 0xe1, 3 });
            string sPrefix = bX299 ? "ControlKingStonDRAMLED_X299 " : "SMBusControl 78 ";
            Assert.Equal(Enumerable.Range(0, Writes.Count / 2).Select(i => sPrefix + Writes[2 * i] + " " + Writes[2 * i + 1]), LogLines());
        }

        /// <summary>
        /// Pattern styles ignore the colour; colour styles set a user pattern and the colour; lines
        /// hold {0} for the module count.
        /// </summary>
        [Theory]
        [InlineData(0, new[] { "SetPatternMode {0} Off" })]
        [InlineData(4, new[] { "SetPatternMode {0} Off", "SetStandardPattern {0} Double Stack" })]
        [InlineData(5, new[] { "SetPatternMode {0} Default", "SetUserPattern {0} 255 Breathing", "SetColor {0} 255 10 20 30" })]
        [InlineData(12, new string[0])]
        public void MicronBallistix_SetsThePatternOfTheStyle(int iStyle, string[] Expected)
        {
            new MicronBallistix().SetStyle(iStyle, 10, 20, 30);

            int iModules = MODAPI.Motherboard.Instance.Modules.Count;
            Assert.Equal(Expected.Select(s => string.Format(s, iModules)), LogLines());
        }
    }
}
