/*
 * Drives NVIDIA adapters through Class_NDA by filling in the library hooks that Class_VGA_FN uses
 * for start-up, modes, fans and shutdown, and adds readings, G-Sync and lighting. Init_NDA_Fn must
 * run before Monitor: the base class picks the supported adapters, and this class then sizes
 * Array_GraphicsInfo for Read_GraphicsInfo to fill. G-Sync and the brightness read go to
 * MainAdapterIndex, which Monitor moves to the adapter showing the main display. Writes take a
 * card selector (-1 for all, 0 or 1 for the first or second supported card), resolved through
 * Cards.
 */
namespace NORMEDEX
{
    /// <summary>
    /// NVIDIA back end of Class_Fun_VGA on the Class_NDA library: modes, fan and readings of the
    /// supported adapters, G-Sync, and the lighting of the cards (zone 0) and the SLI bridge (zone 1).
    /// </summary>
    public class Class_NDA_FN : Class_VGA_FN
    {
        /// <summary>
        /// Raw library readings for one adapter; VRAM_Clock_Current comes from the memory clock
        /// call.
        /// </summary>
        public struct GraphicsInfo
        {
            public int GPU_Clock_Current;
            public int GPU_Usage;
            public int VRAM_Clock_Current;
        }

        /// <summary>
        /// Readings by library index, refreshed by Monitor.
        /// </summary>
        public GraphicsInfo[] Array_GraphicsInfo = new GraphicsInfo[0];

        public Class_NDA_FN(Class_Fun_VGA Fun_VGA) : base(Fun_VGA)
        {
        }

        /// <summary>
        /// The array is sized after Init_Fn because Monitor indexes it by library index, so it
        /// spans every adapter counted, supported or not; the returned flag is Init_Fn's.
        /// </summary>
        public bool Init_NDA_Fn()
        {
            bool bInit = Init_Fn();
            Array_GraphicsInfo = new GraphicsInfo[Array_Settings.Length];
            return bInit;
        }

        public void Destroy_NDA_Fn()
        {
            Destroy_Fn();
        }

        protected override bool Lib_Initialize() { return Class_NDA.NDA_Initialize(); }
        protected override int Lib_AdapterCount() { return Class_NDA.NDA_GetAdapterCount(); }
        protected override string Lib_PNPString(int iAdapterIndex) { return Class_NDA.NDA_GetPNPString(iAdapterIndex); }
        protected override string Lib_BIOSVersion(int iAdapterIndex) { return Class_NDA.NDA_GetBIOSVersion(iAdapterIndex); }
        protected override string Lib_DisplayName(int iAdapterIndex) { return Class_NDA.NDA_GetDisplayName(iAdapterIndex); }
        protected override void Lib_SetZeroFan(int iAdapterIndex, bool bOn) { Class_NDA.NDA_SetZeroFan(iAdapterIndex, bOn); }
        protected override void Lib_Unload() { Class_NDA.NDA_Unload(); }

        /// <summary>
        /// Clock offset, then memory offset, as two library calls.
        /// </summary>
        protected override void Lib_SetOffsets(int iAdapterIndex, int iClock, int iMemory)
        {
            Class_NDA.NDA_SetClockOffset(iAdapterIndex, iClock);
            Class_NDA.NDA_SetMemoryOffset(iAdapterIndex, iMemory);
        }

        /// <summary>
        /// -1 is the base class's marker for a card-controlled fan, so it selects the automatic
        /// mode; any other value is a percentage.
        /// </summary>
        protected override void Lib_SetFan(int iAdapterIndex, int iPercent)
        {
            if (iPercent == -1)
                Class_NDA.NDA_SetFanAuto(iAdapterIndex);
            else
                Class_NDA.NDA_SetFanSpeed(iAdapterIndex, iPercent);
        }

        /// <summary>
        /// Monitor calls this with each supported library index in turn.
        /// </summary>
        protected override void Read_GraphicsInfo(int iAdapterIndex)
        {
            Array_GraphicsInfo[iAdapterIndex].GPU_Clock_Current = Class_NDA.NDA_GetGPUClock(iAdapterIndex);
            Array_GraphicsInfo[iAdapterIndex].GPU_Usage = Class_NDA.NDA_GetGPUUsage(iAdapterIndex);
            Array_GraphicsInfo[iAdapterIndex].VRAM_Clock_Current = Class_NDA.NDA_GetMemoryClock(iAdapterIndex);
        }

        /// <summary>
        /// Get_Temperature is the reading the base fan curve uses in Monitor; the other getters are
        /// plain reads for the caller.
        /// </summary>
        public override int Get_Temperature(int AdapterIndex) { return Class_NDA.NDA_GetTemperature(AdapterIndex); }
        public int Get_GetFanSpeed(int AdapterIndex) { return Class_NDA.NDA_GetFanSpeed(AdapterIndex); }
        public int Get_Performance(int AdapterIndex) { return Class_NDA.NDA_GetPerformance(AdapterIndex); }
        public int Get_VRAM_Performance(int AdapterIndex) { return Class_NDA.NDA_GetVRAMPerformance(AdapterIndex); }
        public int Get_Noise_Level(int AdapterIndex) { return Class_NDA.NDA_GetNoiseLevel(AdapterIndex); }

        /// <summary>
        /// The clock offset in force on the adapter.
        /// </summary>
        public int Get_GPUClock(int AdapterIndex) { return Class_NDA.NDA_GetClockOffset(AdapterIndex); }

        /// <summary>
        /// Core voltage in volts.
        /// </summary>
        public float Get_GetVoltage(int AdapterIndex) { return Class_NDA.NDA_GetVoltage(AdapterIndex) / 1000f; }

        /// <summary>
        /// G-Sync belongs to the display, so it is read and set on the main adapter.
        /// </summary>
        public bool Get_G_Sync_State() { return Class_NDA.NDA_GetGSync(MainAdapterIndex); }
        /// <summary>
        /// Before a successful start MainAdapterIndex is -1, so this and the getter then pass -1 to
        /// the library.
        /// </summary>
        public void Set_G_Sync_State(bool state) { Class_NDA.NDA_SetGSync(MainAdapterIndex, state); }

        /// <summary>
        /// Brightness of the main adapter's lighting.
        /// </summary>
        public int Get_Illumination() { return Class_NDA.NDA_GetIlluminationParm(MainAdapterIndex); }

        /// <summary>
        /// Zone 0 is the card's own lighting and zone 1 the SLI bridge. SLI writes zone 1 on every
        /// supported card, and GTX1/GTX2 pick the first or second supported card, so GTX2 does
        /// nothing with one card.
        /// </summary>
        public void Set_IlluminationAll(int value) { Set_Brightness(-1, 0, value); }
        public void Set_IlluminationSLI(int value) { Set_Brightness(-1, 1, value); }
        public void Set_IlluminationGTX1(int value) { Set_Brightness(0, 0, value); }
        public void Set_IlluminationGTX2(int value) { Set_Brightness(1, 0, value); }

        /// <summary>
        /// The same value goes to the given zone of each chosen adapter; with supported adapters at
        /// library indexes 1 and 3, selector 0 writes adapter 1.
        /// </summary>
        private void Set_Brightness(int iCard, int iZone, int value)
        {
            foreach (int i in Cards(iCard))
                Class_NDA.NDA_SetIlluminationParm(i, iZone, value);
        }

        public void Set_IlluminationAllColor_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            Set_Color_RGB(-1, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public void Set_IlluminationGTX1Color_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            Set_Color_RGB(0, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public void Set_IlluminationGTX2Color_RGB(int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            Set_Color_RGB(1, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        /// <summary>
        /// Unlike the AMD side, this returns nothing, so a missing second card goes unreported.
        /// </summary>
        private void Set_Color_RGB(int iCard, int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            foreach (int i in Cards(iCard))
                Class_NDA.NDA_SetIlluminationParmColor_RGB(i, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public void Set_IlluminationAllColor_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(-1, led, bright, r, g, b); }
        public void Set_IlluminationGTX1Color_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(0, led, bright, r, g, b); }
        public void Set_IlluminationGTX2Color_Music(int led, int bright, int r, int g, int b) { Set_Color_Music(1, led, bright, r, g, b); }

        /// <summary>
        /// Music colours carry an LED selector, brightness and RGB, but no timing, and are sent
        /// once per chosen card.
        /// </summary>
        private void Set_Color_Music(int iCard, int led, int bright, int r, int g, int b)
        {
            foreach (int i in Cards(iCard))
                Class_NDA.NDA_SetIlluminationParmColor_Music(i, led, bright, r, g, b);
        }
    }
}
