/*
 * Tests the lighting loops of CControl. Each test builds zones, puts them in CLEDParser's static
 * list and starts the control. It then polls the device log file until the expected lines appear
 * or 20 seconds pass. Readings such as temperature and sound peaks come from a state file that a
 * test may rewrite while the loops run. Both files are named by environment variables, which the
 * constructor sets and Dispose clears. These tests therefore share the "Device log" collection
 * with the other classes that set the same variables and static lists, so they never run in
 * parallel with them.
 */
using SupportData;
using SupportModule;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace NORMEDEX.Tests
{
    /// <summary>
    /// Runs the lighting loops as the program does (zones in CLEDParser, CControl.Start, Stop) and
    /// reads what reached the devices from NORMEDEX_DEVICE_LOG.
    /// </summary>
    [Collection("Device log")]
    public class CControlTests : IDisposable
    {
        private readonly string sLogFile;
        private readonly string sStateFile;
        /// <summary>
        /// Interval 1 keeps each pass short so the waits below are met quickly; some tests raise it
        /// before starting.
        /// </summary>
        private readonly CControl Control = new CControl { Interval = 1 };

        /// <summary>
        /// A new random folder per test gives each test its own log, so lines written by an earlier
        /// test can never satisfy a later test's wait.
        /// </summary>
        public CControlTests()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sFolder);
            sLogFile = Path.Combine(sFolder, "device.log");
            sStateFile = Path.Combine(sFolder, "device.state");
            // An empty state file means no readings are set until a test calls SetState.
            File.WriteAllText(sStateFile, "");
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", sLogFile);
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", sStateFile);
        }

        /// <summary>
        /// Stop runs first so no loop keeps writing after the variables are cleared; it also runs
        /// after tests that already stopped the control themselves.
        /// </summary>
        public void Dispose()
        {
            Control.Stop();
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", null);
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_STATE", null);
        }

        /// <summary>
        /// Replaces the state file in one step, so the running stand-ins never read it half written.
        /// </summary>
        private void SetState(string sText)
        {
            File.WriteAllText(sStateFile + ".new", sText);
            // File.Replace needs the destination to exist, which the constructor's empty state
            // file ensures.
            File.Replace(sStateFile + ".new", sStateFile, null);
        }

        /// <summary>
        /// Builds an enabled zone with one chip, device LEDPart1 and a single style at index 0.
        /// Parameter becomes ExtendParameter1: a flat int list for card zones, address rows for
        /// motherboard V2 zones.
        /// </summary>
        private static CPartItem Zone(string sItemType, EnumChipest Chip, EnumStyle Style, IList Parameter)
        {
            CPartItem Item = new CPartItem { ItemType = sItemType, LEDEffect = true, ExtendParameter1 = Parameter };
            Item.Chipest.Add(Chip);
            Item.DeviceName.Add(EnumDeviceName.LEDPart1);
            Item.Style.Style.Add(Style);
            return Item;
        }

        /// <summary>
        /// A motherboard zone whose ExtendStyle ColorMode (count 0) writes SetColorMode on every pass.
        /// </summary>
        private static CPartItem ClockZone()
        {
            CPartItem Item = Zone("M", EnumChipest.NCT6795D, EnumStyle.Static, new List<int>());
            Item.ExtendStyle.Style.AddRange(new[] { EnumStyle.Static, EnumStyle.ColorMode });
            // Index 1 selects ColorMode rather than Static.
            Item.ExtendStyle.SelectIndex = 1;
            return Item;
        }

        /// <summary>
        /// Turns int arrays into the address rows that V2 motherboard zones take, e.g.
        /// Rows({1,2},{1,2,4}) gives [[1,2],[1,2,4]].
        /// </summary>
        private static List<List<int>> Rows(params int[][] Rows)
        {
            return Rows.Select(Row => Row.ToList()).ToList();
        }

        /// <summary>
        /// The zone list and SelectIndex are set before Start because the loops read them once they
        /// are running.
        /// </summary>
        private void Start(params CPartItem[] Zones)
        {
            CLEDParser.List_PartItem = Zones.ToList();
            CLEDParser.SelectIndex = 0;
            Control.Start();
        }

        private string[] Log()
        {
            if (!File.Exists(sLogFile))
                return new string[0];
            // The log is opened with FileShare.ReadWrite because the running loops may still hold
            // it open for writing, and a plain read could then fail with a sharing error.
            using (var Reader = new StreamReader(new FileStream(sLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return Reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static int Count(string[] Lines, string sLine)
        {
            // Counts exact matches only, so a line with extra fields is not counted.
            return Lines.Count(sItem => sItem == sLine);
        }

        /// <summary>
        /// The log once Done holds for it, or after 20 s.
        /// </summary>
        private string[] WaitFor(Func<string[], bool> Done)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            string[] Lines = Log();
            // WaitFor also returns on timeout, so each test asserts again afterwards instead of
            // trusting the wait alone.
            while (!Done(Lines) && Watch.ElapsedMilliseconds < 20000)
            {
                Thread.Sleep(20);
                Lines = Log();
            }
            return Lines;
        }

        [Fact]
        public void ShippedSample_ZonesReachTheirChipsWithColourAndStyle()
        {
            // Parses the sample shipped beside the test binaries. The expected lines are built
            // from the parsed values rather than from literals, so they follow the sample.
            Assert.True(new CLEDParser(AppDomain.CurrentDomain.BaseDirectory).ParseLEDFile());
            CPartItem Board = CLEDParser.List_PartItem[0];
            CPartItem Card = CLEDParser.List_PartItem[1];
            List<List<int>> Addrs = Board.ExtendParameter1 as List<List<int>>;
            // The board's colour goes to its second address row (three numbers); its on switch,
            // checked below, goes to the first row (two numbers).
            string sBoard = string.Format("SetMysticLEDColorV2 {0} {1} {2} {3} {4} {5}", Addrs[1][0], Addrs[1][1], Addrs[1][2], Board.CurrentR, Board.CurrentG, Board.CurrentB);
            // The card index is ExtendParameter1[1], and each colour channel is scaled to value /
            // 8 + 1, e.g. 255 gives 32 and 0 gives 1.
            string sCard = string.Format("NDA_SetIlluminationParmColor_RGB {0} 21 2 0 0 0 4 0 0 {1} {2} {3} True", (int)Card.ExtendParameter1[1], Card.CurrentR / 8 + 1, Card.CurrentG / 8 + 1, Card.CurrentB / 8 + 1);

            Control.Interval = 5;
            Control.Start();
            // Two matches of each line show that both zones are written again on later passes, not
            // only once.
            string[] Lines = WaitFor(Log => Count(Log, sBoard) >= 2 && Count(Log, sCard) >= 2);

            Assert.Equal(EnumStyle.Static, Board.Style.Style[Board.Style.SelectIndex]);
            Assert.True(Count(Lines, sBoard) >= 2, sBoard);
            Assert.Contains(string.Format("LEDMonoControlV2 {0} {1} 1", Addrs[0][0], Addrs[0][1]), Lines);
            Assert.True(Count(Lines, sCard) >= 2, sCard);
        }

        [Fact]
        public void Countdown_ZeroAppliesEveryPass_NRepeatsEveryNPlusOnePasses_MinusOneStays()
        {
            // Both zones carry GridViewSelectIndex 2. The Static zone's line is expected to
            // repeat, and the TimeCycle zone's line is expected exactly once.
            CPartItem Repeating = Zone("M", EnumChipest.NCT6795D, EnumStyle.Static, new List<int>());
            Repeating.GridViewSelectIndex = 2;
            CPartItem Once = Zone("M", EnumChipest.NCT6795D, EnumStyle.TimeCycle, new List<int>());
            Once.GridViewSelectIndex = 2;
            Start(ClockZone(), Repeating, Once);

            // Waits for the repeating line twice. The pass count between the two is measured with
            // the clock zone, which writes one SetColorMode per pass.
            string[] Lines = WaitFor(Log => Count(Log, "ControlBTLED 14003") >= 2);
            Control.Stop();

            int iFirst = Array.IndexOf(Lines, "ControlBTLED 14003");
            int iSecond = Array.IndexOf(Lines, "ControlBTLED 14003", iFirst + 1);
            Assert.True(iSecond > iFirst);
            // Skip(iFirst + 1).Take(iSecond - iFirst) covers the lines after the first match up to
            // and including the second, so each SetColorMode in that window is one pass.
            int iPasses = Lines.Skip(iFirst + 1).Take(iSecond - iFirst).Count(sLine => sLine.StartsWith("SetColorMode "));
            // The repeat period is EnumStyleCycle.Static + 1 passes, while the other zone's line
            // stays at a single write.
            Assert.Equal((int)EnumStyleCycle.Static + 1, iPasses);
            Assert.Equal(1, Count(Lines, "ControlBTLED 10003"));
        }

        [Fact]
        public void LEDEffectOff_TurnsEachZoneOffOnce()
        {
            // Board and Card have LEDEffect off. CardClock is an enabled music zone on card 0: its
            // lines count the card loop's passes, as ClockZone counts the board loop's.
            CPartItem Board = Zone("M", EnumChipest.NCT6795D, EnumStyle.Static, new List<int>());
            Board.LEDEffect = false;
            CPartItem Card = Zone("V", EnumChipest.NVIDIA, EnumStyle.VGA1_SLOW, new List<int> { 0, 1 });
            Card.LEDEffect = false;
            CPartItem CardClock = Zone("V", EnumChipest.NVMusic, EnumStyle.VGA1_SLOW, new List<int> { 0, 0 });
            CardClock.MusicStyle.Style.AddRange(new[] { EnumStyle.Static, EnumStyle.MUSIC_CLASSIC });
            CardClock.MusicStyle.SelectIndex = 1;
            Start(ClockZone(), Board, Card, CardClock);

            // Waiting for 20 board passes and 10 card passes gives both loops many chances to
            // repeat their writes. A count of one below therefore means each zone is switched off
            // once, not on every pass.
            string[] Lines = WaitFor(Log => Log.Count(sLine => sLine.StartsWith("SetColorMode ")) >= 20
                                            && Log.Count(sLine => sLine.StartsWith("NDA_SetIlluminationParmColor_Music ")) >= 10);

            Assert.Equal(1, Count(Lines, "ControlBTLED 17000"));
            Assert.DoesNotContain(Lines, sLine => sLine.StartsWith("ControlBTLED 14"));
            Assert.Equal(1, Count(Lines, "NDA_SetIlluminationParm 1 0 0"));
            // Card 1 is never set to level 100 while its effect is off.
            Assert.DoesNotContain("NDA_SetIlluminationParm 1 0 100", Lines);
        }

        [Fact]
        public void EneZones_CombinedAddressStyleIsResetBeforeTheNextSingleZoneWrite()
        {
            // With MainDevice 7A54GAMING zones 0 and 1 share the combined address [3,6], [9,18,36].
            CPartItem Marquee = Zone("M", EnumChipest.ENE_6K79, EnumStyle.MarqueeMode, Rows(new[] { 1, 2 }, new[] { 1, 2, 4 }));
            // The single zone has its own address [2,4], [8,16,32]. Both zones use the colour
            // 10,20,30, so colour lines show which address was written.
            CPartItem Single = Zone("M", EnumChipest.ENE_6K79, EnumStyle.Static, Rows(new[] { 2, 4 }, new[] { 8, 16, 32 }));
            foreach (CPartItem Item in new[] { Marquee, Single })
            {
                Item.MainDevice = "7A54GAMING";
                Item.CurrentR = 10;
                Item.CurrentG = 20;
                Item.CurrentB = 30;
            }
            Start(Marquee, Single);

            // Waits for the single zone's colour write, the last of the expected lines.
            string[] Lines = WaitFor(Log => Log.Contains("SetMysticLEDColorV2 8 16 32 10 20 30"));

            // The expected order runs in four steps. The marquee zone writes to the combined
            // address. The single zone is then set up. Next, the combined address is set back:
            // Mystic control 0 0, colour 255 0 0, then mono off and on. Only after that is the
            // single zone switched on and given its colour.
            string[] Expected =
            {
                "LEDMonoControlV2 3 6 0", "LEDAllControlV2 3 6 9 18 36 0", "SetMysticLEDColorV2 9 18 36 10 20 30", "SetMysticMarqueeModeV2",
                "LEDMonoControlV2 2 4 0", "LEDMysticControlV2 8 16 32 2 0",
                "LEDMysticControlV2 9 18 36 0 0", "SetMysticLEDColorV2 9 18 36 255 0 0", "LEDMonoControlV2 3 6 0", "LEDMonoControlV2 3 6 1",
                "LEDMonoControlV2 2 4 1", "SetMysticLEDColorV2 8 16 32 10 20 30"
            };
            // GetPeaks lines come from polling between the writes, so they are dropped and only
            // the order of the writes is compared.
            Assert.Equal(Expected, Lines.Where(sLine => sLine != "GetPeaks").Take(Expected.Length).ToArray());
        }

        [Fact]
        public void TempColor_WritesTheBandColourOnlyWhenTheBandChanges()
        {
            // 39 sits just under a band edge: with 39 the colour is 0 15 0, and with 40 (below) it
            // is 0 0 15.
            SetState("MB.Temperature=39\n");
            CPartItem Temperature = Zone("M", EnumChipest.NCT6795D, EnumStyle.Static, new List<int>());
            Temperature.ExtendStyle.Style.AddRange(new[] { EnumStyle.Static, EnumStyle.TempColor });
            Temperature.ExtendStyle.SelectIndex = 1;
            Start(Temperature);

            // Three temperature reads but only one SetColorMode show that the colour is not
            // rewritten while the band stays the same.
            string[] Lines = WaitFor(Log => Count(Log, "GetTemperature") >= 3);
            Assert.Equal(new[] { "SetColorMode 0 15 0" }, Lines.Where(sLine => sLine.StartsWith("SetColorMode ")).ToArray());

            // 60 and then 40 each move to another band, and each costs exactly one write; the
            // final list proves nothing was repeated in between.
            SetState("MB.Temperature=60\n");
            WaitFor(Log => Log.Contains("SetColorMode 15 0 0"));
            SetState("MB.Temperature=40\n");
            Lines = WaitFor(Log => Log.Contains("SetColorMode 0 0 15"));

            Assert.Equal(new[] { "SetColorMode 0 15 0", "SetColorMode 15 0 0", "SetColorMode 0 0 15" }, Lines.Where(sLine => sLine.StartsWith("SetColorMode ")).ToArray());
        }

        [Fact]
        public void TemperatureMode_EachV2ZoneGetsItsBandColour_AgainAfterARestart()
        {
            SetState("MB.Temperature=39\n");
            // Two V2 chips, each with its own colour address, both in TemperatureMode.
            Start(Zone("M", EnumChipest.ENE_6K79, EnumStyle.TemperatureMode, Rows(new[] { 1, 2 }, new[] { 1, 2, 4 })),
                  Zone("M", EnumChipest.ENE_5K48, EnumStyle.TemperatureMode, Rows(new[] { 2, 4 }, new[] { 8, 16, 32 })));

            string[] Lines = WaitFor(Log => Log.Contains("SetMysticLEDColorV2 1 2 4 0 255 0") && Log.Contains("SetMysticLEDColorV2 8 16 32 0 255 0"));
            Assert.Contains("SetMysticLEDColorV2 8 16 32 0 255 0", Lines);

            // After Stop and Start the first zone's band colour is written once more (two in all),
            // so a restart does not keep the band remembered from the first run.
            Control.Stop();
            Control.Start();
            Lines = WaitFor(Log => Count(Log, "SetMysticLEDColorV2 1 2 4 0 255 0") >= 2);
            Assert.Equal(2, Count(Lines, "SetMysticLEDColorV2 1 2 4 0 255 0"));
        }

        [Fact]
        public void MusicStyles_FollowTheSoundLevels()
        {
            // The board's volume line takes PeakL and PeakR unchanged, e.g. 70 30; the level zone
            // follows Peak.
            SetState("Sound.Peak=100\nSound.PeakL=70\nSound.PeakR=30\n");
            CPartItem Board = Zone("M", EnumChipest.ENE_5K48, EnumStyle.Static, Rows(new[] { 1, 2 }, new[] { 1, 2, 4 }));
            CPartItem Card = Zone("V", EnumChipest.NVMusic, EnumStyle.VGA1_SLOW, new List<int> { 0, 0 });
            // CurrentR 255 shows up in the card's music line as 32 (255 / 8 + 1).
            Card.CurrentR = 255;
            foreach (CPartItem Item in new[] { Board, Card })
            {
                Item.MusicStyle.Style.AddRange(new[] { EnumStyle.Static, EnumStyle.MUSIC_CLASSIC });
                Item.MusicStyle.SelectIndex = 1;
            }
            CPartItem Level = ClockZone();
            // GridViewSelectIndex 3 makes this the level zone. At Peak 100 it writes 0 15 15; at
            // Peak 50 it writes 0 7 7, since 15 * 50 / 100 = 7.5 is cut down to 7.
            Level.GridViewSelectIndex = 3;
            Start(Board, Card, Level);

            // Volume 100 gives 0 and 50 gives 16; the colour level of a full peak is 15.
            string[] Lines = WaitFor(Log => Log.Contains("SetMusicVolumeV2 70 30") && Log.Contains("NDA_SetIlluminationParmColor_Music 0 2 0 32 1 1") && Log.Contains("SetColorMode 0 15 15"));
            Assert.Contains("SetMusicVolumeV2 70 30", Lines);
            Assert.Contains("NDA_SetIlluminationParmColor_Music 0 2 0 32 1 1", Lines);
            Assert.Contains("SetColorMode 0 15 15", Lines);

            SetState("Sound.Peak=50\nSound.PeakL=20\nSound.PeakR=90\n");
            Lines = WaitFor(Log => Log.Contains("SetMusicVolumeV2 20 90") && Log.Contains("NDA_SetIlluminationParmColor_Music 0 2 16 32 1 1") && Log.Contains("SetColorMode 0 7 7"));

            Assert.Contains("SetMusicVolumeV2 20 90", Lines);
            Assert.Contains("NDA_SetIlluminationParmColor_Music 0 2 16 32 1 1", Lines);
            Assert.Contains("SetColorMode 0 7 7", Lines);
            // The music mode line is written once even though the peaks changed; only the volume
            // and level lines follow the sound.
            Assert.Equal(1, Count(Lines, "SetMusicLEDV2 3"));
        }

        [Fact]
        public void NvidiaTimerThread_RunsTheBreathingCycleUntilAStaticStyleInterruptsIt()
        {
            // Breath_Slow steps every 100 ms and is restarted every 51 passes of at least 10 ms.
            CPartItem Card = Zone("V", EnumChipest.NVIDIA, EnumStyle.Breath_Slow, new List<int> { 0, 1 });
            // Index 0 is Breath_Slow and index 1 is VGA1_SLOW, selected later. Interval 10 sets
            // the pass length that the restart count depends on.
            Card.Style.Style.Add(EnumStyle.VGA1_SLOW);
            Control.Interval = 10;
            Start(Card);

            string[] Lines = WaitFor(Log => Log.Contains("NDA_SetIlluminationParm 1 0 20"));
            // The first three card writes step the level through 0, 10 and 20.
            Assert.Equal(new[] { "NDA_SetIlluminationParm 1 0 0", "NDA_SetIlluminationParm 1 0 10", "NDA_SetIlluminationParm 1 0 20" },
                         Lines.Where(sLine => sLine.StartsWith("NDA_SetIlluminationParm ")).Take(3).ToArray());

            // Changing SelectIndex while running picks the static style, and the card should go to
            // level 100.
            Card.Style.SelectIndex = 1;
            Lines = WaitFor(Log => Log.Contains("NDA_SetIlluminationParm 1 0 100"));
            int iStatic = Array.IndexOf(Lines, "NDA_SetIlluminationParm 1 0 100");
            // 300 ms spans three breathing steps, so a timer thread still running would have
            // written another level in that time.
            Thread.Sleep(300);
            Lines = Log();

            Assert.True(iStatic >= 0);
            Assert.All(Lines.Skip(iStatic).Where(sLine => sLine.StartsWith("NDA_SetIlluminationParm ")), sLine => Assert.Equal("NDA_SetIlluminationParm 1 0 100", sLine));
        }

        [Fact]
        public void Stop_EndsBothLoopsAndTheTimerThreads()
        {
            // A board zone plus an NVIDIA DFCLounge zone keep both loops and the card's timer
            // thread busy before Stop.
            Start(ClockZone(), Zone("V", EnumChipest.NVIDIA, EnumStyle.DFCLounge, new List<int> { 0, 0 }));
            WaitFor(Log => Log.Contains("NDA_SetIlluminationParm 0 0 100") && Log.Count(sLine => sLine.StartsWith("SetColorMode ")) >= 3);

            Control.Stop();
            // The log length read right after Stop must stay the same for the next 300 ms, which
            // shows no loop or timer thread writes after Stop returns.
            int iStopped = Log().Length;
            Thread.Sleep(300);

            Assert.False(Control.IsRunning);
            Assert.Equal(iStopped, Log().Length);
        }

        [Fact]
        public void AmdDfcLounge_WritesTheZonesCardIndex()
        {
            // ExtendParameter1[1] = 1 selects card 1.
            Start(Zone("V", EnumChipest.AMD, EnumStyle.DFCLounge, new List<int> { 0, 1 }));

            string[] Lines = WaitFor(Log => Log.Any(sLine => sLine.StartsWith("ADL_SetIlluminationParm ")));
            // A short extra wait lets any late write to card 0 reach the log before the test
            // checks that there is none.
            Thread.Sleep(100);
            Lines = Log();

            Assert.Contains("ADL_SetIlluminationParm 1 27 1 0 0 0 6 0 0 True", Lines);
            Assert.DoesNotContain(Lines, sLine => sLine.StartsWith("ADL_SetIlluminationParm 0 "));
        }
    }
}
