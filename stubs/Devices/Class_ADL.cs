// Stand-in for the AMD driver access library, not the library itself: every call is logged to
// NORMEDEX_DEVICE_LOG; adapters and sensor values come from NORMEDEX_DEVICE_STATE ("ADL.Count",
// "ADL.<index>.PNP", ".BIOS", ".Display", ".Temperature", ...); offsets and fan speed written are
// kept and read back.
namespace NORMEDEX
{
    public static partial class Class_ADL
    {
        private static readonly VGA_Library Library = new VGA_Library("ADL");

        /// <summary>
        /// Starts a library session; false when the driver reports no adapter.
        /// </summary>
        public static bool ADL_Initialize()
        {
            return Library.Initialize("ADL_Initialize");
        }

        public static void ADL_Unload()
        {
            DeviceStubs.DeviceLog.Write("ADL_Unload");
        }

        public static int ADL_GetAdapterCount()
        {
            DeviceStubs.DeviceLog.Write("ADL_GetAdapterCount");
            return Library.Count;
        }

        public static string ADL_GetPNPString(int iAdapterIndex) { return Library.Text("PNP", "ADL_GetPNPString", iAdapterIndex); }
        public static string ADL_GetBIOSVersion(int iAdapterIndex) { return Library.Text("BIOS", "ADL_GetBIOSVersion", iAdapterIndex); }
        public static string ADL_GetDisplayName(int iAdapterIndex) { return Library.Text("Display", "ADL_GetDisplayName", iAdapterIndex); }

        public static bool ADL_SetClockOffset(int iAdapterIndex, int iOffset) { return Library.Set("ClockOffset", iOffset, "ADL_SetClockOffset", iAdapterIndex, iOffset); }
        public static bool ADL_SetMemoryOffset(int iAdapterIndex, int iOffset) { return Library.Set("MemoryOffset", iOffset, "ADL_SetMemoryOffset", iAdapterIndex, iOffset); }

        /// <summary>
        /// Fixed fan speed in percent, kept until ADL_SetFanAuto hands the fan back to the card.
        /// </summary>
        public static bool ADL_SetFanSpeed(int iAdapterIndex, int iPercent) { return Library.Set("FanSpeed", iPercent, "ADL_SetFanSpeed", iAdapterIndex, iPercent); }
        public static bool ADL_SetFanAuto(int iAdapterIndex) { return Library.Forget("FanSpeed", "ADL_SetFanAuto", iAdapterIndex); }
        public static bool ADL_SetZeroFan(int iAdapterIndex, bool bOn) { return Library.Set("ZeroFan", bOn ? 1 : 0, "ADL_SetZeroFan", iAdapterIndex, bOn ? 1 : 0); }
        public static int ADL_GetFanSpeed(int iAdapterIndex) { return Library.Get("FanSpeed", "ADL_GetFanSpeed", iAdapterIndex); }

        public static int ADL_GetTemperature(int iAdapterIndex) { return Library.Get("Temperature", "ADL_GetTemperature", iAdapterIndex); }
        public static int ADL_GetGPUClock(int iAdapterIndex) { return Library.Get("GPUClock", "ADL_GetGPUClock", iAdapterIndex); }
        public static int ADL_GetMemoryClock(int iAdapterIndex) { return Library.Get("MemoryClock", "ADL_GetMemoryClock", iAdapterIndex); }
        public static int ADL_GetGPUUsage(int iAdapterIndex) { return Library.Get("GPUUsage", "ADL_GetGPUUsage", iAdapterIndex); }
        public static int ADL_GetPerformance(int iAdapterIndex) { return Library.Get("Performance", "ADL_GetPerformance", iAdapterIndex); }
        public static int ADL_GetVRAMPerformance(int iAdapterIndex) { return Library.Get("VRAMPerformance", "ADL_GetVRAMPerformance", iAdapterIndex); }
        public static int ADL_GetNoiseLevel(int iAdapterIndex) { return Library.Get("NoiseLevel", "ADL_GetNoiseLevel", iAdapterIndex); }

        /// <summary>
        /// Core voltage in millivolts.
        /// </summary>
        public static int ADL_GetVoltage(int iAdapterIndex) { return Library.Get("Voltage", "ADL_GetVoltage", iAdapterIndex); }

        public static bool ADL_SetIlluminationParm(int iAdapterIndex, int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            return Library.Call("ADL_SetIlluminationParm", iAdapterIndex, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public static bool ADL_SetIlluminationParm_RGB(int iAdapterIndex, int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            return Library.Call("ADL_SetIlluminationParm_RGB", iAdapterIndex, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public static bool ADL_SetIlluminationParm_Music(int iAdapterIndex, int led, int bright, int r, int g, int b)
        {
            return Library.Call("ADL_SetIlluminationParm_Music", iAdapterIndex, led, bright, r, g, b);
        }

        /// <summary>
        /// True once the card has finished the one-shot lighting effect last started.
        /// </summary>
        public static bool ADL_GetIlluminationOneShotOver(int iAdapterIndex) { return Library.Get("OneShotOver", "ADL_GetIlluminationOneShotOver", iAdapterIndex) == 1; }
    }
}
