using SupportData;
using SupportModule;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NORMEDEX
{
    /// <summary>
    /// Drives the lighting of every zone in CLEDParser.List_PartItem: TimerControlMB writes the
    /// motherboard zones and TimerControlVGA the graphics zones, each on its own thread, one pass
    /// every Interval ms from Start until Stop. NVIDIA breathing and DFC styles run on timer
    /// threads that the graphics loop starts and interrupts.
    /// </summary>
    internal partial class CControl
    {
        /// <summary>
        /// Style argument that switches a motherboard LED part off.
        /// </summary>
        private const int CON_StyleBK = 0;

        /// <summary>
        /// Style argument that lights a motherboard LED part.
        /// </summary>
        private const int CON_StyleLD = 1;

        /// <summary>
        /// Both loops run while this holds; they test it between passes.
        /// </summary>
        public volatile bool IsRunning = false;

        /// <summary>
        /// Pause in milliseconds between passes, and so the unit of every style count.
        /// </summary>
        public int Interval = 100;

        private MB mb_control = new MB();

        /// <summary>
        /// Per zone: passes left until the zone is written again (0 now, -1 never).
        /// </summary>
        private int[] Array_DeviceEffectCounts = new int[0];

        /// <summary>
        /// Per zone: index of the preset colour a cycling graphics zone shows next.
        /// </summary>
        private int[] Array_DeviceColorCounts = new int[0];

        /// <summary>
        /// Per zone: music applications left before a cycling graphics zone takes the next colour.
        /// </summary>
        private int[] Array_DeviceRainbowCounts = new int[0];

        private bool bITE1_SetOtherPart = false;
        private bool bNoSingleType = false;
        private bool bMusicSet = false;

        /// <summary>
        /// Per card (ExtendParameter1[0]) the RGB_Type bits of the parts that its multi-part zones
        /// drive (LEDPart1 2, LEDPart2 1, LEDPart3 4); single-part zones of those parts are skipped.
        /// </summary>
        private int[] iGTXLEDSelect = new int[0];

        /// <summary>
        /// The seven preset colours in the colour grid's order: red, yellow, green, cyan, blue,
        /// magenta, white.
        /// </summary>
        private readonly int[] colorListR = { 255, 255, 0, 0, 0, 255, 255 };
        private readonly int[] colorListG = { 0, 255, 255, 255, 0, 0, 255 };
        private readonly int[] colorListB = { 0, 0, 0, 255, 255, 255, 255 };

        /// <summary>
        /// ITE8518 colour codes of the same presets; as on NCT6795D, blue and magenta swap codes 6
        /// and 5. Grid index 7 (cycling) starts at the first colour.
        /// </summary>
        private readonly int[] colorList = { 1, 2, 3, 4, 6, 5, 7, 1 };

        /// <summary>
        /// Per zone: temperature band last written ("Green", "Blue", "Red").
        /// </summary>
        private string[] Array_CurrentTempColor = new string[0];

        /// <summary>
        /// Style of the last graphics effect applied; a new NVIDIA timer thread runs it.
        /// </summary>
        private EnumStyle NV_Style;

        private Random crandom = new Random();

        /// <summary>
        /// A music style holds each preset colour for this many applications plus one.
        /// </summary>
        private int iMusicChangeCount = 4;

        /// <summary>
        /// Sound output levels, sampled every Interval while the loops run: iMusicVolume the peak
        /// of all channels (0-100), ValueL and ValueR the channel peaks (0-100), Value the peak on
        /// the 0-15 level scale of MB.SetColorMode.
        /// </summary>
        private int Value = 0;
        private int ValueL = 0;
        private int ValueR = 0;
        private int iMusicVolume = 0;

        private Thread Thread_TimerNV1_LED = null;
        private Thread Thread_TimerNV2_LED = null;
        private Thread Thread_TimerNVSLI_LED = null;
        private Thread Thread_MB = null;
        private Thread Thread_VGA = null;
        private Thread Thread_Sound = null;

        /// <summary>
        /// Sizes the per-zone counts and temperature bands to CLEDParser.List_PartItem, so every
        /// zone is written on the first pass, and starts the sound sampling and both loops on their own threads.
        /// </summary>
        public void Start()
        {
            int iCount = CLEDParser.List_PartItem.Count;
            Array_DeviceEffectCounts = new int[iCount];
            Array_DeviceColorCounts = new int[iCount];
            Array_DeviceRainbowCounts = new int[iCount];
            Array_CurrentTempColor = new string[iCount];
            iGTXLEDSelect = GetGTXLEDSelect();

            IsRunning = true;
            ReadSoundLevels();
            Thread_Sound = new Thread(SampleSound) { IsBackground = true };
            Thread_MB = new Thread(TimerControlMB) { IsBackground = true };
            Thread_VGA = new Thread(TimerControlVGA) { IsBackground = true };
            Thread_Sound.Start();
            Thread_MB.Start();
            Thread_VGA.Start();
        }

        /// <summary>
        /// Clears IsRunning and waits until both loops have finished their pass and its sleep,
        /// then interrupts the NVIDIA timer threads and waits for them too.
        /// </summary>
        public void Stop()
        {
            IsRunning = false;
            foreach (Thread Loop in new[] { Thread_MB, Thread_VGA, Thread_Sound })
                Loop?.Join();

            foreach (Thread Timer in new[] { Thread_TimerNV1_LED, Thread_TimerNV2_LED, Thread_TimerNVSLI_LED })
            {
                if (Timer != null)
                {
                    Timer.Interrupt();
                    Timer.Join();
                }
            }
        }

        /// <summary>
        /// A list of zeros with the rows and row lengths of Addrs, into which the loops add the
        /// address rows of the leading zones to build the ENE combined address.
        /// </summary>
        private List<List<int>> GetDefList(List<List<int>> Addrs)
        {
            return Addrs.Select(Row => new List<int>(new int[Row.Count])).ToList();
        }

        /// <summary>
        /// iGTXLEDSelect for the zones: one mask per card index that an NVMusic or AMDMusic zone
        /// names, holding the parts of that card's multi-part zones.
        /// </summary>
        private int[] GetGTXLEDSelect()
        {
            List<int> List_Mask = new List<int>();
            foreach (CPartItem Item in CLEDParser.List_PartItem)
            {
                if (Item.Chipest[0] != EnumChipest.NVMusic && Item.Chipest[0] != EnumChipest.AMDMusic)
                    continue;

                int iCard = (int)Item.ExtendParameter1[0];
                while (List_Mask.Count <= iCard)
                    List_Mask.Add(0);

                if (Item.DeviceName.Count > 1)
                {
                    foreach (EnumDeviceName Part in Item.DeviceName)
                        List_Mask[iCard] |= Part == EnumDeviceName.LEDPart1 ? 2 : Part == EnumDeviceName.LEDPart2 ? 1 : Part == EnumDeviceName.LEDPart3 ? 4 : 0;
                }
            }
            return List_Mask.ToArray();
        }

        /// <summary>
        /// Samples the sound levels every Interval while the loops run.
        /// </summary>
        private void SampleSound()
        {
            try
            {
                while (IsRunning)
                {
                    Thread.Sleep(Interval);
                    ReadSoundLevels();
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }

        private void ReadSoundLevels()
        {
            int iPeak, iLeft, iRight;
            SoundMeter.GetPeaks(out iPeak, out iLeft, out iRight);
            iMusicVolume = iPeak;
            ValueL = iLeft;
            ValueR = iRight;
            Value = iPeak * 15 / 100;
        }

        /// <summary>
        /// Timer thread of the first card's zone (ExtendParameter1[0] 0).
        /// </summary>
        private void ThreadStart_TimerNV1_LED()
        {
            TimerNV_LED(new[] { GetNVCard(true) }, 0);
        }

        /// <summary>
        /// Timer thread of the other card's zone (ExtendParameter1[0] not 0).
        /// </summary>
        private void ThreadStart_TimerNV2_LED()
        {
            TimerNV_LED(new[] { GetNVCard(false) }, 0);
        }

        /// <summary>
        /// Timer thread of the linked pair: the SLI bridge zone (1) of cards 0 and 1.
        /// </summary>
        private void ThreadStart_TimerNVSLI_LED()
        {
            TimerNV_LED(new[] { 0, 1 }, 1);
        }

        /// <summary>
        /// Card index (ExtendParameter1[1]) of the first or the other single-card NVIDIA zone.
        /// </summary>
        private int GetNVCard(bool bFirst)
        {
            foreach (CPartItem Item in CLEDParser.List_PartItem)
            {
                if (Item.Chipest[0] == EnumChipest.NVIDIA && Item.ItemType.IndexOf("V") >= 0 && ((int)Item.ExtendParameter1[0] == 0) == bFirst)
                    return (int)Item.ExtendParameter1[1];
            }
            return bFirst ? 0 : 1;
        }

        /// <summary>
        /// Runs NV_Style, as it is when the thread starts, on lighting zone iZone of each card in
        /// Cards until the thread is interrupted: DFCLounge flashes twice and rests, Breath fades
        /// the brightness up to 100 and back to 0 in a second, Breath_Slow in two.
        /// </summary>
        private void TimerNV_LED(int[] Cards, int iZone)
        {
            EnumStyle Style = NV_Style;
            int[] Array_Bright;
            int iStepTime = 50;

            if (Style == EnumStyle.DFCLounge)
            {
                Array_Bright = new[] { 100, 0, 100, 0, 0, 0, 0, 0, 0, 0 };
                iStepTime = 100;
            }
            else
            {
                Array_Bright = Enumerable.Range(0, 20).Select(ii => 10 * (ii <= 10 ? ii : 20 - ii)).ToArray();
                if (Style == EnumStyle.Breath_Slow)
                    iStepTime = 100;
            }

            try
            {
                while (true)
                {
                    foreach (int iBright in Array_Bright)
                    {
                        foreach (int iCard in Cards)
                            Class_NDA.NDA_SetIlluminationParm(iCard, iZone, iBright);
                        Thread.Sleep(iStepTime);
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }
    }
}
