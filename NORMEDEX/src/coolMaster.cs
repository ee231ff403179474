using System.Runtime.InteropServices;

namespace NORMEDEX
{
    // Cooler Master
    /* From the Cooler Master SDK documentation
        * SetControlDevice：Specify devices that you wants to control.
        * EnableLedControl: Enable the device.
        * SwitchLedEffect: Switch the entire effect of the device.
        * SetFullLedColor: Set the device to the color specified by the user.
        * RefreshLed: Refresh the device. The LED will not change color without calling this function.
    */
    static class CoolMaster
    {
        /// <summary>
        /// Relative path, so it resolves against the DLL search path (normally the application
        /// directory), not the current working directory at call time.
        /// </summary>
        internal const string DLL_FileName = "Lib\\SDKDLL.dll";

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetControlDevice(DEVICE_INDEX devIndex);
        /// <summary>
        /// Return is explicitly one byte (I1); the other bool imports in this class fall back to
        /// the default 4-byte BOOL, so their native return types must match that.
        /// </summary>
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsDevicePlug();
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool EnableLedControl(bool bEnable);
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SwitchLedEffect(EFF_INDEX iEffectIndex);
        /// <summary>
        /// Per the SDK notes above, colour and effect changes show on the LEDs only after this is
        /// called, so it goes last.
        /// </summary>
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool RefreshLed(bool bAuto = false);
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetFullLedColor(int r, int g, int b);
    }

    /// <summary>
    /// Values are passed straight to SetControlDevice, so the order and the starting 0 must match
    /// the native SDK's indices; inserting a member shifts every later value.
    /// </summary>
    public enum DEVICE_INDEX
    {
        // Master Keys L series
        DEV_MKeys_L = 0,
        // Master Keys S series
        DEV_MKeys_S,
        // Master Keys L White series
        DEV_MKeys_L_White,
        // Master Keys M White series
        DEV_MKeys_M_White,
        // Master Mouse L series
        DEV_MMouse_L,
    }

    /// <summary>
    /// Effect indices passed straight to SwitchLedEffect; the native SDK defines their values.
    /// </summary>
    public enum EFF_INDEX
    {
    }
}
