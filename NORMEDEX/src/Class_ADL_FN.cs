/*
 * Drives AMD adapters through Class_ADL by filling in the library hooks that Class_VGA_FN calls
 * for start-up, modes, fans and shutdown, and adds readings and lighting of its own. Init_ADL_Fn
 * must run first: it lets the base class pick the supported adapters and then sizes
 * Array_GraphicsInfo, which Monitor fills through Read_GraphicsInfo. The lighting methods take a
 * card selector (-1 for all supported cards, 0 or 1 for the first or second) and pass it through
 * Cards, so each call reaches the library once per chosen adapter. One-shot effects are started
 * with One set and polled with the CheckLEDOneShotOver methods.
 */
using System.Linq;

namespace NORMEDEX
{
    /// <summary>
    /// AMD back end of Class_Fun_VGA on the Class_ADL library: modes, fan and readings of the
    /// supported adapters and the lighting of the cards, with its one-shot effects.
    /// </summary>
    public class Class_ADL_FN : Class_VGA_FN
    {
        /// <summary>
        /// Latest clock and usage values for one adapter, as the library returns them;
        /// Read_GraphicsInfo writes them.
        /// </summary>
        public struct GraphicsInfo
        {
            public int GPU_Clock_Current;
            public int GPU_Usage;
            public int Memory_Clock;
        }

        /// <summary>
        /// Readings by library index, refreshed by Monitor.
        /// </summary>
        public GraphicsInfo[] Array_GraphicsInfo = new GraphicsInfo[0];

        public Class_ADL_FN(Class_Fun_VGA Fun_VGA) : base(Fun_VGA)
        {
        }

        /// <summary>
        /// The array is sized after Init_Fn because Monitor indexes it by library index, so it
        /// spans every adapter counted, supported or not. If the library fails to start,
        /// Array_Settings is left as it was (empty at first), and so is this array.
        /// </summary>
        public bool Init_ADL_Fn()
        {
            bool bInit = Init_Fn();
            Array_GraphicsInfo = new GraphicsInfo[Array_Settings.Length];
            return bInit;
        }

        /// <summary>
        /// Fans the program had set go back to automatic control before the library unloads.
        /// </summary>
        public void Destroy_ADL_Fn()
        {
            Destroy_Fn();
        }

        protected override bool Lib_Initialize() { return Class_ADL.ADL_Initialize(); }
        protected override int Lib_AdapterCount() { return Class_ADL.ADL_GetAdapterCount(); }
        protected override string Lib_PNPString(int iAdapterIndex) { return Class_ADL.ADL_GetPNPString(iAdapterIndex); }
        protected override string Lib_BIOSVersion(int iAdapterIndex) { return Class_ADL.ADL_GetBIOSVersion(iAdapterIndex); }
        protected override string Lib_DisplayName(int iAdapterIndex) { return Class_ADL.ADL_GetDisplayName(iAdapterIndex); }
        protected override void Lib_SetZeroFan(int iAdapterIndex, bool bOn) { Class_ADL.ADL_SetZeroFan(iAdapterIndex, bOn); }
        protected override void Lib_Unload() { Class_ADL.ADL_Unload(); }

        /// <summary>
        /// Two library calls, core clock offset first and memory offset second, with the values
        /// Set_Mode picked for the mode.
        /// </summary>
        protected override void Lib_SetOffsets(int iAdapterIndex, int iClock, int iMemory)
        {
            Class_ADL.ADL_SetClockOffset(iAdapterIndex, iClock);
            Class_ADL.ADL_SetMemoryOffset(iAdapterIndex, iMemory);
        }

        /// <summary>
        /// -1 is the base class's marker for a card-controlled fan, so it selects the automatic
        /// mode; any other value is a percentage, such as 100 while VeryCool runs.
        /// </summary>
        protected override void Lib_SetFan(int iAdapterIndex, int iPercent)
        {
            if (iPercent == -1)
                Class_ADL.ADL_SetFanAuto(iAdapterIndex);
            else
                Class_ADL.ADL_SetFanSpeed(iAdapterIndex, iPercent);
        }

        protected override void Read_GraphicsInfo(int iAdapterIndex)
        {
            Array_GraphicsInfo[iAdapterIndex].GPU_Clock_Current = Class_ADL.ADL_GetGPUClock(iAdapterIndex);
            Array_GraphicsInfo[iAdapterIndex].GPU_Usage = Class_ADL.ADL_GetGPUUsage(iAdapterIndex);
            Array_GraphicsInfo[iAdapterIndex].Memory_Clock = Class_ADL.ADL_GetMemoryClock(iAdapterIndex);
        }

        public override int Get_Temperature(int AdapterIndex) { return Class_ADL.ADL_GetTemperature(AdapterIndex); }
        public int Get_GetFanSpeed(int AdapterIndex) { return Class_ADL.ADL_GetFanSpeed(AdapterIndex); }
        public int Get_Performance(int AdapterIndex) { return Class_ADL.ADL_GetPerformance(AdapterIndex); }
        public int Get_VRAM_Performance(int AdapterIndex) { return Class_ADL.ADL_GetVRAMPerformance(AdapterIndex); }
        public int Get_Noise_Level(int AdapterIndex) { return Class_ADL.ADL_GetNoiseLevel(AdapterIndex); }

        /// <summary>
        /// Core voltage in volts.
        /// </summary>
        public float Get_Current_Vol(int AdapterIndex) { return Class_ADL.ADL_GetVoltage(AdapterIndex) / 1000f; }

        /// <summary>
        /// All, GTX1 and GTX2 differ only in the card selector -1, 0 and 1, which counts positions
        /// in List_Support_Index. With supported adapters at library indexes 0 and 2, GTX2 writes
        /// adapter 2; with one card, GTX2 writes nothing.
        /// </summary>
        public void Set_IlluminationAll(int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            Set_Illumination(-1, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public void Set_IlluminationGTX1(int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            Set_Illumination(0, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public void Set_IlluminationGTX2(int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            Set_Illumination(1, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        /// <summary>
        /// Each chosen adapter gets the same parameters in one call; no result is kept.
        /// </summary>
        private void Set_Illumination(int iCard, int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            foreach (int i in Cards(iCard))
                Class_ADL.ADL_SetIlluminationParm(i, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public void Set_IlluminationAllColor_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            Set_Color_RGB(-1, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public void Set_IlluminationGTX1Color_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            Set_Color_RGB(0, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        /// <summary>
        /// False when there is no second card to take the colour.
        /// </summary>
        public bool Set_IlluminationGTX2Color_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            return Set_Color_RGB(1, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        /// <summary>
        /// Returns the last library call's result: with one selected card, that card's; with all
        /// cards, only the last one's; and false when no card matches and the loop never runs.
        /// </summary>
        private bool Set_Color_RGB(int iCard, int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            bool bSent = false;
            foreach (int i in Cards(iCard))
                bSent = Class_ADL.ADL_SetIlluminationParm_RGB(i, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
            return bSent;
        }

        public void Set_IlluminationAllColor_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(-1, led, bright, r, g, b); }
        public void Set_IlluminationGTX1Color_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(0, led, bright, r, g, b); }
        public void Set_IlluminationGTX2Color_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(1, led, bright, r, g, b); }

        /// <summary>
        /// Music colours carry an LED selector, brightness and RGB, but no timing.
        /// </summary>
        private void Set_Color_Music(int iCard, int led, int bright, int r, int g, int b)
        {
            foreach (int i in Cards(iCard))
                Class_ADL.ADL_SetIlluminationParm_Music(i, led, bright, r, g, b);
        }

        /// <summary>
        /// True when the cards have finished the one-shot effect (One) last started; a card that
        /// is not there has nothing running.
        /// </summary>
        public bool CheckLEDOneShotOverAll() { return Cards(-1).All(Class_ADL.ADL_GetIlluminationOneShotOver); }
        /// <summary>
        /// Enumerable.All stops at the first selected adapter whose effect is still running.
        /// </summary>
        public bool CheckLEDOneShotOverVGA1() { return Cards(0).All(Class_ADL.ADL_GetIlluminationOneShotOver); }
        public bool CheckLEDOneShotOverVGA2() { return Cards(1).All(Class_ADL.ADL_GetIlluminationOneShotOver); }
    }
}
