// Stand-in for the NVIDIA driver access library, not the library itself: every call is logged to
// NORMEDEX_DEVICE_LOG; adapters and sensor values come from NORMEDEX_DEVICE_STATE ("NDA.Count",
// "NDA.<index>.PNP", ".BIOS", ".Display", ".Temperature", ...); offsets, fan speed, G-Sync and
// brightness written are kept and read back.
namespace NORMEDEX
{
    public static partial class Class_NDA
    {
        private static readonly VGA_Library Library = new VGA_Library("NDA");

        /// <summary>
        /// Starts a library session; false when the driver reports no adapter.
        /// </summary>
        public static bool NDA_Initialize()
        {
            return Library.Initialize("NDA_Initialize");
        }

        public static void NDA_Unload()
        {
            DeviceStubs.DeviceLog.Write("NDA_Unload");
        }

        public static int NDA_GetAdapterCount()
        {
            DeviceStubs.DeviceLog.Write("NDA_GetAdapterCount");
            return Library.Count;
        }

        public static string NDA_GetPNPString(int iAdapterIndex) { return Library.Text("PNP", "NDA_GetPNPString", iAdapterIndex); }
        public static string NDA_GetBIOSVersion(int iAdapterIndex) { return Library.Text("BIOS", "NDA_GetBIOSVersion", iAdapterIndex); }
        public static string NDA_GetDisplayName(int iAdapterIndex) { return Library.Text("Display", "NDA_GetDisplayName", iAdapterIndex); }

        public static bool NDA_SetClockOffset(int iAdapterIndex, int iOffset) { return Library.Set("ClockOffset", iOffset, "NDA_SetClockOffset", iAdapterIndex, iOffset); }
        public static int NDA_GetClockOffset(int iAdapterIndex) { return Library.Get("ClockOffset", "NDA_GetClockOffset", iAdapterIndex); }
        public static bool NDA_SetMemoryOffset(int iAdapterIndex, int iOffset) { return Library.Set("MemoryOffset", iOffset, "NDA_SetMemoryOffset", iAdapterIndex, iOffset); }

        /// <summary>
        /// Fixed fan speed in percent, kept until NDA_SetFanAuto hands the fan back to the card.
        /// </summary>
        public static bool NDA_SetFanSpeed(int iAdapterIndex, int iPercent) { return Library.Set("FanSpeed", iPercent, "NDA_SetFanSpeed", iAdapterIndex, iPercent); }
        public static bool NDA_SetFanAuto(int iAdapterIndex) { return Library.Forget("FanSpeed", "NDA_SetFanAuto", iAdapterIndex); }
        public static bool NDA_SetZeroFan(int iAdapterIndex, bool bOn) { return Library.Set("ZeroFan", bOn ? 1 : 0, "NDA_SetZeroFan", iAdapterIndex, bOn ? 1 : 0); }
        public static int NDA_GetFanSpeed(int iAdapterIndex) { return Library.Get("FanSpeed", "NDA_GetFanSpeed", iAdapterIndex); }

        public static int NDA_GetTemperature(int iAdapterIndex) { return Library.Get("Temperature", "NDA_GetTemperature", iAdapterIndex); }
        public static int NDA_GetGPUClock(int iAdapterIndex) { return Library.Get("GPUClock", "NDA_GetGPUClock", iAdapterIndex); }
        public static int NDA_GetMemoryClock(int iAdapterIndex) { return Library.Get("MemoryClock", "NDA_GetMemoryClock", iAdapterIndex); }
        public static int NDA_GetGPUUsage(int iAdapterIndex) { return Library.Get("GPUUsage", "NDA_GetGPUUsage", iAdapterIndex); }
        public static int NDA_GetPerformance(int iAdapterIndex) { return Library.Get("Performance", "NDA_GetPerformance", iAdapterIndex); }
        public static int NDA_GetVRAMPerformance(int iAdapterIndex) { return Library.Get("VRAMPerformance", "NDA_GetVRAMPerformance", iAdapterIndex); }
        public static int NDA_GetNoiseLevel(int iAdapterIndex) { return Library.Get("NoiseLevel", "NDA_GetNoiseLevel", iAdapterIndex); }

        /// <summary>
        /// Core voltage in millivolts.
        /// </summary>
        public static int NDA_GetVoltage(int iAdapterIndex) { return Library.Get("Voltage", "NDA_GetVoltage", iAdapterIndex); }

        public static bool NDA_SetGSync(int iAdapterIndex, bool bOn) { return Library.Set("GSync", bOn ? 1 : 0, "NDA_SetGSync", iAdapterIndex, bOn ? 1 : 0); }
        public static bool NDA_GetGSync(int iAdapterIndex) { return Library.Get("GSync", "NDA_GetGSync", iAdapterIndex) == 1; }

        /// <summary>
        /// Brightness (0-100) of a lighting zone: 0 is the card, 1 the SLI bridge.
        /// </summary>
        public static bool NDA_SetIlluminationParm(int iAdapterIndex, int iZone, int iBrightness)
        {
            return Library.Set("Illumination" + iZone, iBrightness, "NDA_SetIlluminationParm", iAdapterIndex, iZone, iBrightness);
        }

        /// <summary>
        /// Brightness of the card's own zone (0).
        /// </summary>
        public static int NDA_GetIlluminationParm(int iAdapterIndex) { return Library.Get("Illumination0", "NDA_GetIlluminationParm", iAdapterIndex); }

        public static bool NDA_SetIlluminationParmColor(int iAdapterIndex, int cmd, int led1, int led2, int ontime, int offtime, int chgtime, int darktime, int duty, bool One)
        {
            return Library.Call("NDA_SetIlluminationParmColor", iAdapterIndex, cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public static bool NDA_SetIlluminationParmColor_RGB(int iAdapterIndex, int cmd, int led1, int led2, int ontime, int offtime, int time, int darktime, int bright, int r, int g, int b, bool One)
        {
            return Library.Call("NDA_SetIlluminationParmColor_RGB", iAdapterIndex, cmd, led1, led2, ontime, offtime, time, darktime, bright, r, g, b, One);
        }

        public static bool NDA_SetIlluminationParmColor_Music(int iAdapterIndex, int led, int bright, int r, int g, int b)
        {
            return Library.Call("NDA_SetIlluminationParmColor_Music", iAdapterIndex, led, bright, r, g, b);
        }

        /// <summary>
        /// Writes one register of the lighting controller on the card's I2C bus.
        /// </summary>
        public static bool NDA_SetI2C(int iAdapterIndex, int iAddress, int iRegister, int iValue)
        {
            return Library.Call("NDA_SetI2C", iAdapterIndex, iAddress, iRegister, iValue);
        }
    }
}
