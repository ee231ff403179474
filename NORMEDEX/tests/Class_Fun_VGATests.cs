/*
 * Tests graphics card handling in Class_Fun_VGA: matching Support.cfg lines to adapters from WMI,
 * starting the vendor back end, mode offsets, fan control, readings and illumination. VGA_Bench
 * gives each test a new folder with three files: the WMI text the card list comes from, a state
 * file that the device calls read, and a log of the calls made. All three are named by environment
 * variables that Dispose clears. Cards are detected with Compare_Support_VGA before Init_VGA, and
 * most tests compare the log with the exact calls expected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace NORMEDEX.Tests
{
    /// <summary>
    /// WMI data, device state and device log of one test, in a fresh folder named by the
    /// environment variables the stand-ins read.
    /// </summary>
    internal sealed class VGA_Bench : IDisposable
    {
        /// <summary>
        /// NV_KEY repeats the IDs in NV_PNP joined by '|': the VEN_ value, the DEV_ value, then
        /// SUBSYS_ split into its two four-digit halves. NV_PNP2 differs only in the device path
        /// after the last backslash, giving a second slot.
        /// </summary>
        public const string NV_PNP = @"PCI\VEN_10DE&DEV_1B80&SUBSYS_33611462&REV_A1\4&2E1A5C1&0&0008";
        public const string NV_PNP2 = @"PCI\VEN_10DE&DEV_1B80&SUBSYS_33611462&REV_A1\4&2E1A5C1&0&0010";
        public const string NV_KEY = "10DE|1B80|3361|1462";
        public const string AMD_PNP = @"PCI\VEN_1002&DEV_67DF&SUBSYS_34161462&REV_E7\4&3A1B2C3&0&0019";
        public const string AMD_KEY = "1002|67DF|3416|1462";
        public const string BIOS = "86.04.17.00.6E";

        /// <summary>
        /// Clocks 100/50/-1, fan curve 30℃:20% 60℃:50% 80℃:100%, fan control on, LED 2, memory
        /// 200/100/0, new clock setting, Zero Frozr, power limit 90.5, new voltage read.
        /// </summary>
        public static string Support_Line(string sKey)
        {
            // After the key come the name, three clocks, the type, and a fan point count of 3 with
            // three temperature/percent pairs, followed by flags and values. The final field is
            // the voltage-read flag, which only Graphics lines carry.
            return sKey + "|GAMING X|100|50|-1|GTX|3|30|20|60|50|80|100|1|2|200|100|0|1|1|90.5|1";
        }

        public static string Number_Line(string sKey, string sBIOS, int iClock_OC)
        {
            // The GraphicsNumber layout puts the BIOS number after the key and ends at the power
            // limit. iClock_OC lets a test tell this line's OC clock apart from the Graphics
            // line's 100.
            return sKey + "|" + sBIOS + "|GAMING X|" + iClock_OC + "|50|-1|GTX|3|30|20|60|50|80|100|1|2|200|100|0|1|1|90.5";
        }

        public static string Card(string sName, string sPNP)
        {
            // One Win32_VideoController section of the WMI text.
            return "[Win32_VideoController]\nName=" + sName + "\nPNPDeviceID=" + sPNP + "\n";
        }

        private readonly string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public VGA_Bench(string sWMI, string sState)
        {
            Directory.CreateDirectory(sFolder);
            File.WriteAllText(Path.Combine(sFolder, "wmi.txt"), sWMI);
            State(sState);
            Environment.SetEnvironmentVariable("WMI_DATA", Path.Combine(sFolder, "wmi.txt"));
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", Path.Combine(sFolder, "state.txt"));
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", Path.Combine(sFolder, "log.txt"));
        }

        public void State(string sState)
        {
            File.WriteAllText(Path.Combine(sFolder, "state.txt"), sState);
        }

        public List<string> Log()
        {
            string sPath = Path.Combine(sFolder, "log.txt");
            return File.Exists(sPath) ? File.ReadAllLines(sPath).ToList() : new List<string>();
        }

        public void Clear_Log()
        {
            // Deleting the log lets a test check only the calls made after this point; Log returns
            // an empty list until the next write.
            File.Delete(Path.Combine(sFolder, "log.txt"));
        }

        /// <summary>
        /// Detects and starts the cards as the program does; the result of Init_VGA goes to bInit.
        /// </summary>
        public Class_Fun_VGA Start(out bool bInit, string[] List_Support, params string[] List_GraphicsNumber)
        {
            Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
            Fun_VGA.Compare_Support_VGA(List_Support.ToList(), List_GraphicsNumber.ToList());
            bInit = Fun_VGA.Init_VGA();
            return Fun_VGA;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WMI_DATA", null);
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", null);
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", null);
            // Deletes the folder recursively, including the state and log files.
            Directory.Delete(sFolder, true);
        }
    }

    [Collection("Device log")]
    public class Class_Fun_VGATests
    {
        /// <summary>
        /// One adapter each, listed with the same PNP ID that the WMI data gives, so the card
        /// matches its Support line; the NVIDIA state also reports the BIOS number.
        /// </summary>
        private const string NV_STATE = "NDA.Count=1\nNDA.0.PNP=" + VGA_Bench.NV_PNP + "\nNDA.0.BIOS=" + VGA_Bench.BIOS + "\n";
        private const string AMD_STATE = "ADL.Count=1\nADL.0.PNP=" + VGA_Bench.AMD_PNP + "\n";

        private static readonly string NV_CARD = VGA_Bench.Card("NVIDIA GeForce GTX 1080", VGA_Bench.NV_PNP);
        private static readonly string AMD_CARD = VGA_Bench.Card("Radeon RX 580", VGA_Bench.AMD_PNP);

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Compare_Support_VGA_ReadsEveryFieldOfBothLayouts(bool bGraphicsNumber)
        {
            CultureInfo Culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as decimal separator, so reading 90.5 correctly shows the power
            // limit is parsed independently of the current culture. The finally block restores the
            // culture for later tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (new VGA_Bench(NV_CARD, ""))
                {
                    Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
                    List<string> List_Line = new List<string> { bGraphicsNumber ? VGA_Bench.Number_Line(VGA_Bench.NV_KEY, VGA_Bench.BIOS, 100) : VGA_Bench.Support_Line(VGA_Bench.NV_KEY) };

                    // In the GraphicsNumber case the Graphics list holds only "x", which matches
                    // nothing, so the single entry must come from the BIOS line.
                    Assert.True(bGraphicsNumber ? Fun_VGA.Compare_Support_VGA(new List<string> { "x" }, List_Line) : Fun_VGA.Compare_Support_VGA(List_Line, new List<string>()));

                    VGA_AdapterSettings Settings = Assert.Single(Fun_VGA.List_VGA_AdapterSettings);
                    Assert.Equal(bGraphicsNumber ? VGA_Bench.BIOS : "", Settings.BIOSNumber);
                    Assert.Equal("GAMING X", Settings.AdapterName);
                    Assert.Equal(VGA_Bench.NV_PNP, Settings.PNPString);
                    Assert.Equal("GTX", Settings.AdapterType);
                    Assert.Equal(new[] { 100, 50, -1 }, new[] { Settings.Clock_OC, Settings.Clock_Gaming, Settings.Clock_Silent });
                    // Clock_Silent -1 makes Silent unsupported, while the nonzero OC and Gaming
                    // clocks stay supported.
                    Assert.Equal(new[] { true, true, false }, new[] { Settings.Support_OC, Settings.Support_Gaming, Settings.Support_Silent });
                    Assert.Equal(new[] { 30, 20, 60, 50, 80, 100 }, Settings.VGA_FanSetting.SelectMany(Point => new[] { Point.Temperature, Point.RPM_Percent }));
                    Assert.True(Settings.bControlFan);
                    Assert.True(Settings.bControlLED);
                    Assert.Equal(2, Settings.iControlColorLED);
                    Assert.Equal(new[] { 200, 100, 0 }, new[] { Settings.Memory_OC, Settings.Memory_Gaming, Settings.Memory_Silent });
                    Assert.True(Settings.bNewClockSetting);
                    Assert.True(Settings.bZero_Fan);
                    Assert.Equal(90.5f, Settings.iPower_Limit);
                    // Only the Graphics list carries the voltage-read flag.
                    Assert.Equal(!bGraphicsNumber, Settings.bNewVoltageGet);
                    // With clocks 100 and 50 neither default-mode flag is set; the next test turns
                    // them on with clocks 0.
                    Assert.False(Fun_VGA.Default_OCMode || Fun_VGA.Default_GamingMode);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = Culture;
            }
        }

        [Fact]
        public void Compare_Support_VGA_KeepsDefaultsWhereTrailingFieldsOrFanPointsAreMissing()
        {
            using (new VGA_Bench(NV_CARD, ""))
            {
                Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
                // Fan count 3 with only two points given, clocks 0 (default modes) and -1.
                Assert.True(Fun_VGA.Compare_Support_VGA(new List<string> { VGA_Bench.NV_KEY + "|GAMING X|0|0|-1|GTX|3|30|20|60|50" }, new List<string>()));

                // The line stops after two of three fan points. The whole curve is dropped rather
                // than partly read, and every later field keeps its default: flags false, memory
                // 0, power limit 100.
                VGA_AdapterSettings Settings = Assert.Single(Fun_VGA.List_VGA_AdapterSettings);
                Assert.Empty(Settings.VGA_FanSetting);
                Assert.False(Settings.bControlFan || Settings.bControlLED || Settings.bZero_Fan || Settings.bNewVoltageGet);
                Assert.Equal(new[] { 0, 0, 0 }, new[] { Settings.Memory_OC, Settings.Memory_Gaming, Settings.Memory_Silent });
                Assert.Equal(100f, Settings.iPower_Limit);
                Assert.True(Settings.Support_OC && Settings.Support_Gaming && !Settings.Support_Silent);
                // OC and Gaming clocks of 0 turn on both default-mode flags while those modes
                // remain supported.
                Assert.True(Fun_VGA.Default_OCMode && Fun_VGA.Default_GamingMode);
            }
        }

        /// <summary>
        /// The first two lines stop at fan count 0 with nothing after it; the readings test matches
        /// with one more field. The third line is long enough, but its key belongs to the AMD card,
        /// which this WMI data does not list.
        /// </summary>
        [Theory]
        [InlineData(VGA_Bench.NV_KEY + "|GAMING X|100|50|-1|GTX|0", "")]
        [InlineData("", VGA_Bench.NV_KEY + "|" + VGA_Bench.BIOS + "|GAMING X|100|50|-1|GTX|0")]
        [InlineData(VGA_Bench.AMD_KEY + "|RX 580|100|50|-1|GTX|0|0", "")]
        public void Compare_Support_VGA_FindsNothingInShortOrForeignLines(string sSupport, string sNumber)
        {
            using (new VGA_Bench(NV_CARD, ""))
            {
                Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
                // The empty line given to the other list matches nothing either.
                Assert.False(Fun_VGA.Compare_Support_VGA(new List<string> { sSupport }, new List<string> { sNumber }));
                Assert.Empty(Fun_VGA.List_VGA_AdapterSettings);
            }
        }

        [Fact]
        public void Compare_Support_VGA_PrunesByBIOSAndDevicePathAndDropsAMDBesideOthers()
        {
            // Two identical NVIDIA cards in two slots and an AMD card, a doubled Graphics line and
            // a GraphicsNumber line: one entry per BIOS number and device path is left, no AMD one.
            using (new VGA_Bench(NV_CARD + VGA_Bench.Card("NVIDIA GeForce GTX 1080", VGA_Bench.NV_PNP2) + AMD_CARD, ""))
            {
                Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
                Assert.True(Fun_VGA.Compare_Support_VGA(
                    new List<string> { VGA_Bench.Support_Line(VGA_Bench.NV_KEY), VGA_Bench.Support_Line(VGA_Bench.NV_KEY), VGA_Bench.Support_Line(VGA_Bench.AMD_KEY) },
                    new List<string> { VGA_Bench.Number_Line(VGA_Bench.NV_KEY, VGA_Bench.BIOS, 150) }));

                // The doubled Graphics line and the second slot leave one entry without a BIOS
                // number, and the GraphicsNumber line adds one with it. Both entries point at the
                // first slot's device path. The AMD Graphics line leaves no entry because NVIDIA
                // cards are present too.
                Assert.Equal(new[] { "", VGA_Bench.BIOS }, Fun_VGA.List_VGA_AdapterSettings.Select(Settings => Settings.BIOSNumber));
                Assert.All(Fun_VGA.List_VGA_AdapterSettings, Settings => Assert.Equal(VGA_Bench.NV_PNP, Settings.PNPString));
            }
        }

        /// <summary>
        /// The driver lists an unlisted card first and the card itself second; the line for the
        /// card's BIOS (OC 150) wins over its general line (OC 100).
        /// </summary>
        [Theory]
        [InlineData("NDA", "NVIDIA GeForce GTX 1080", VGA_Bench.NV_PNP, VGA_Bench.NV_KEY)]
        [InlineData("ADL", "Radeon RX 580", VGA_Bench.AMD_PNP, VGA_Bench.AMD_KEY)]
        public void Init_VGA_StartsTheVendorBackEndOnItsListedAdapter(string sLib, string sName, string sPNP, string sKey)
        {
            // The back end lists an unlisted adapter at index 0 and the card at index 1, so
            // indexes follow the back end's list, not the WMI order.
            string sState = sLib + ".Count=2\n" + sLib + ".0.PNP=PCI\\VEN_1234&DEV_0001&SUBSYS_00000000&REV_00\\1\n"
                          + sLib + ".1.PNP=" + sPNP + "\n" + sLib + ".1.BIOS=" + VGA_Bench.BIOS + "\n";
            using (VGA_Bench Bench = new VGA_Bench(VGA_Bench.Card(sName, sPNP), sState))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(sKey) }, VGA_Bench.Number_Line(sKey, VGA_Bench.BIOS, 150));
                Class_VGA_FN Back_End = sLib == "NDA" ? Fun_VGA.NDA_FN : Fun_VGA.ADL_FN;

                Assert.True(bInit);
                Assert.Equal(sLib == "NDA", Fun_VGA.Init_VGA_NVIDIA_Status);
                Assert.Equal(sLib == "ADL", Fun_VGA.Init_VGA_AMD_Status);
                // Only index 1 is a supported adapter, and it also becomes the main adapter.
                Assert.Equal(new[] { 1 }, Fun_VGA.List_Support_Index);
                Assert.Equal(1, Back_End.MainAdapterIndex);

                Bench.Clear_Log();
                Fun_VGA.Set_OC_Mode();
                // OC mode writes 150 from the BIOS line instead of 100 from the general line, plus
                // memory 200, both to adapter 1.
                Assert.Equal(new[] { sLib + "_SetClockOffset 1 150", sLib + "_SetMemoryOffset 1 200" }, Bench.Log());
            }
        }

        /// <summary>
        /// With Count 0 the start fails right after NDA_Initialize. With one adapter whose PNP ID
        /// is the AMD card's, no adapter matches, and the library is unloaded again.
        /// </summary>
        [Theory]
        [InlineData("NDA.Count=0\n", "NDA_Initialize")]
        [InlineData("NDA.Count=1\nNDA.0.PNP=" + VGA_Bench.AMD_PNP + "\n", "NDA_Unload")]
        public void Init_VGA_FailsWhenTheLibraryDoesNotStartOrHasNoListedAdapter(string sState, string sLastCall)
        {
            using (VGA_Bench Bench = new VGA_Bench(NV_CARD, sState))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(VGA_Bench.NV_KEY) });

                Assert.False(bInit);
                Assert.False(Fun_VGA.Init_VGA_NVIDIA_Status);
                Assert.Equal(sLastCall, Bench.Log().Last());
                // After a failed start, a mode change and Destroy add no calls; the log still ends
                // with the same line.
                Fun_VGA.Set_OC_Mode();
                Fun_VGA.Destroy();
                Assert.Equal(sLastCall, Bench.Log().Last());
            }
        }

        /// <summary>
        /// Silent writes nothing because Clock_Silent -1 marks it unsupported, and with
        /// Set_Mode_Restart set OC writes nothing either. The expected log after Clear_Log is the
        /// params list, which is empty in those two cases.
        /// </summary>
        [Theory]
        [InlineData("OC", false, "NDA_SetClockOffset 0 100", "NDA_SetMemoryOffset 0 200")]
        [InlineData("Gaming", false, "NDA_SetClockOffset 0 50", "NDA_SetMemoryOffset 0 100")]
        [InlineData("Silent", false)]
        [InlineData("OC", true)]
        public void Set_Mode_WritesTheModesOffsetsWhereSupportedAndNotRestarting(string sMode, bool bRestart, params string[] Expected)
        {
            using (VGA_Bench Bench = new VGA_Bench(NV_CARD, NV_STATE))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(VGA_Bench.NV_KEY) });
                Fun_VGA.Set_Mode_Restart = bRestart;
                Bench.Clear_Log();

                if (sMode == "OC") Fun_VGA.Set_OC_Mode();
                if (sMode == "Gaming") Fun_VGA.Set_Gaming_Mode();
                if (sMode == "Silent") Fun_VGA.Set_Silent_Mode();

                Assert.Equal(Expected, Bench.Log());
            }
        }

        [Fact]
        public void Monitor_DrivesTheFanByCurveVeryCoolAndZeroFrozrAndDestroyHandsItBack()
        {
            // 45℃ lies between the curve points 30℃:20% and 60℃:50%, so the fan goes to 20 + (45 -
            // 30) * (50 - 20) / (60 - 30) = 35%.
            using (VGA_Bench Bench = new VGA_Bench(NV_CARD, NV_STATE + "NDA.0.Temperature=45\nNDA.0.FanSpeed=33\n"))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(VGA_Bench.NV_KEY) });

                Fun_VGA.Monitor();
                Assert.Equal(35, Fun_VGA.Get_Current_Fan(0));

                // VeryCool holds the fan at 100% through 31 Monitor calls. The 32nd call ends it,
                // sets the wait-next flag and returns the fan to the curve's 35%.
                Fun_VGA.VeryCool();
                for (int i = 0; i < 31; i++)
                {
                    Fun_VGA.Monitor();
                    Assert.Equal(100, Fun_VGA.Get_Current_Fan(0));
                }
                Fun_VGA.Monitor();
                Assert.False(Fun_VGA.Fan_VeryCool_Status);
                Assert.True(Fun_VGA.Fan_VeryCool_WaitNext_Status);
                Assert.Equal(35, Fun_VGA.Get_Current_Fan(0));

                // Below the curve a card in Zero Frozr keeps its own fan.
                Fun_VGA.Set_ZeroFrozr(true);
                // 25℃ is below the first curve point at 30℃, so with Zero Frozr on the card is put
                // into zero-fan mode and its fan is handed back to automatic.
                Bench.State(NV_STATE + "NDA.0.Temperature=25\n");
                Fun_VGA.Monitor();
                Assert.Contains("NDA_SetZeroFan 0 1", Bench.Log());
                Assert.Contains("NDA_SetFanAuto 0", Bench.Log());

                // Even after VeryCool and another Monitor, Destroy ends by handing the fan back to
                // automatic and unloading the library.
                Fun_VGA.VeryCool();
                Fun_VGA.Monitor();
                Fun_VGA.Destroy();
                Assert.Equal(new[] { "NDA_SetFanAuto 0", "NDA_Unload" }, Bench.Log().Skip(Bench.Log().Count - 2));
            }
        }

        [Theory]
        [InlineData("NDA")]
        [InlineData("ADL")]
        public void Readings_FollowTheDeviceStateAndTheMainDisplay(string sLib)
        {
            string sPNP = sLib == "NDA" ? VGA_Bench.NV_PNP : VGA_Bench.AMD_PNP;
            string sKey = sLib == "NDA" ? VGA_Bench.NV_KEY : VGA_Bench.AMD_KEY;
            // WMI names DesktopMonitor2, and the state puts adapter i on DISPLAY(i+1), so adapter
            // 1 drives the main display.
            string sWMI = VGA_Bench.Card(sLib == "NDA" ? "NVIDIA GeForce GTX 1080" : "Radeon RX 580", sPNP) + "[Win32_DesktopMonitor]\nDeviceID=DesktopMonitor2\n";
            // Two cards of one model; the second shows the main display.
            Func<int, string> State = iBase => sLib + ".Count=2\n" + string.Concat(Enumerable.Range(0, 2).Select(i =>
                string.Format("{0}.{1}.PNP={2}\n{0}.{1}.Display=\\\\.\\DISPLAY{3}\n{0}.{1}.GPUClock={4}\n{0}.{1}.GPUUsage={5}\n{0}.{1}.MemoryClock={6}\n{0}.{1}.Temperature={7}\n{0}.{1}.FanSpeed={8}\n{0}.{1}.Voltage={9}\n{0}.{1}.NoiseLevel={10}\n{0}.{1}.Performance={11}\n{0}.{1}.VRAMPerformance={12}\n",
                    sLib, i, sPNP, i + 1, iBase + i, 40 + i, 2000 + i, 50 + i, 30 + i, 1000 + i, 20 + i, 70 + i, 60 + i)));
            // Each adapter's values are a base plus its index, so each reading traces back to
            // adapter 1, e.g. GPU usage 41 and temperature 51.
            using (VGA_Bench Bench = new VGA_Bench(sWMI, State(1500)))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { sKey + "|GAMING X|100|50|-1|GTX|0|0" });
                Class_VGA_FN Back_End = sLib == "NDA" ? Fun_VGA.NDA_FN : Fun_VGA.ADL_FN;
                // Right after start the main adapter is 0; the first Monitor call moves it to 1.
                Assert.Equal(0, Back_End.MainAdapterIndex);

                // Only the GPU clock base changes between the two passes, which shows each Monitor
                // call refreshes the readings.
                foreach (int iBase in new[] { 1500, 1700 })
                {
                    Bench.State(State(iBase));
                    Fun_VGA.Monitor();
                    Assert.Equal(1, Back_End.MainAdapterIndex);
                    Assert.Equal(new[] { iBase + 1, 41, 2001, 51, 31, 21, 71, 61 }, new[] { Fun_VGA.GetCurrentGPUClock(1), Fun_VGA.Get_GPU_Usage(1), Fun_VGA.GetCurrentVRAMClock(1),
                        Fun_VGA.Get_Temperature(1), Fun_VGA.Get_Current_Fan(1), Fun_VGA.Get_Noise_Level(), Fun_VGA.Get_Performance(1), Fun_VGA.Get_VRAM_Performance(1) });
                    // A voltage of 1001 in the state reads as 1.001, i.e. a thousandth per unit.
                    Assert.Equal(1.001f, Fun_VGA.Get_Current_Vol(1));
                }
                // The clock setting: AMD answers 999, NVIDIA the offset in force on its main adapter.
                Fun_VGA.Set_Gaming_Mode();
                // After Set_Gaming_Mode, NVIDIA reports the Gaming offset 50 in force on its main
                // adapter, while AMD answers 999.
                Assert.Equal(sLib == "NDA" ? 50 : 999, Fun_VGA.GetGPUClockSet());
            }
        }

        [Fact]
        public void Illumination_NVIDIA_ReachesTheCardZonesAndReadsBackItsBrightness()
        {
            using (VGA_Bench Bench = new VGA_Bench(NV_CARD, NV_STATE))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(VGA_Bench.NV_KEY) });
                Bench.Clear_Log();

                // Only the All brightness, SLI, GTX1 colour and All music calls reach the card.
                // GTX2 brightness, GTX2 colour and the three-argument All write nothing, although
                // GTX2 colour returns true.
                Fun_VGA.Set_IlluminationAll(80);
                Fun_VGA.Set_IlluminationSLI(60);
                Fun_VGA.Set_IlluminationGTX2(40);
                Fun_VGA.Set_IlluminationGTX1Color_RGB(21, 1, 0, r: 255, g: 0, b: 32);
                Fun_VGA.Set_IlluminationAllColor_Music(1, 5, 255, 0, 32);
                Assert.True(Fun_VGA.Set_IlluminationGTX2Color_RGB(21, 1, 0));
                Fun_VGA.Set_IlluminationAll(21, 1, 0);

                // Colours are scaled as value / 8 + 1, so r 255, g 0, b 32 appear as 32 1 5.
                Assert.Equal(new[] { "NDA_SetIlluminationParm 0 0 80", "NDA_SetIlluminationParm 0 1 60", "NDA_SetIlluminationParmColor_RGB 0 21 1 0 0 0 4 0 0 32 1 5 False",
                    "NDA_SetIlluminationParmColor_Music 0 1 5 32 1 5" }, Bench.Log());
                // The brightness read back is 80 from the All call, not SLI's 60.
                Assert.Equal(80, Fun_VGA.Get_Illumination());
            }
        }

        [Fact]
        public void Illumination_AMD_ReachesTheCardAndReportsItsOneShotEffect()
        {
            using (VGA_Bench Bench = new VGA_Bench(AMD_CARD, AMD_STATE))
            {
                bool bInit;
                Class_Fun_VGA Fun_VGA = Bench.Start(out bInit, new[] { VGA_Bench.Support_Line(VGA_Bench.AMD_KEY) });
                Bench.Clear_Log();

                // On AMD only GTX1 with One set and the All colour call reach the card. GTX2 music
                // and All(80) write nothing, and GTX2 colour returns false.
                Fun_VGA.Set_IlluminationGTX1(27, 1, 0, One: true);
                Fun_VGA.Set_IlluminationAllColor_RGB(24, 2, 0, r: 255, g: 0, b: 32);
                Fun_VGA.Set_IlluminationGTX2Color_Music(1, 5, 255, 0, 32);
                Fun_VGA.Set_IlluminationAll(80);
                Assert.False(Fun_VGA.Set_IlluminationGTX2Color_RGB(21, 1, 0));
                Assert.Equal(new[] { "ADL_SetIlluminationParm 0 27 1 0 0 0 4 0 0 True", "ADL_SetIlluminationParm_RGB 0 24 2 0 0 0 4 0 0 32 1 5 False" }, Bench.Log());

                // Both one-shot checks read OneShotOver from the state: unset reads false, and 1
                // reads true.
                Assert.False(Fun_VGA.CheckLEDOneShotOverVGA1());
                Bench.State(AMD_STATE + "ADL.0.OneShotOver=1\n");
                Assert.True(Fun_VGA.CheckLEDOneShotOverAll());
                // Brightness still reads 100 after All(80), since that call made no write.
                Assert.Equal(100, Fun_VGA.Get_Illumination());
            }
        }
    }
}
