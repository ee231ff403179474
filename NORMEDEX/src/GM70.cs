/*
 * Declares the managed entry points into the native IcGM28Dll.dll library, together with the
 * integer codes that its calls take and return. Every method except RGBtoREF is an extern stub, so
 * the class holds no state of its own, and any device state lives on the native side between
 * calls. Many setters share an optional writeBack flag that defaults to false. Reads return an int
 * or a bool, and some take arrays or ref ints that the library can write into. GM70_Setting uses
 * readProfile and resetProfileToDefault with its 0xbf-byte profile buffer.
 */
namespace NORMEDEX
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// All members are static or const, so there is nothing to instantiate, and the internal
    /// modifier keeps these bindings inside this assembly.
    /// </summary>
    internal class GM70
    {
        /// <summary>
        /// The C_FUNC_ constants use each value from 0 to 0x1b exactly once. C_FUNC_DISABLE stands
        /// apart at 0xff, the largest value one byte holds.
        /// </summary>
        public const int C_FUNC_ADJCPI = 0x15;
        public const int C_FUNC_AIM = 0x10;
        public const int C_FUNC_BUTTON = 1;
        public const int C_FUNC_CDPI_DEC = 12;
        public const int C_FUNC_CDPI_INC = 11;
        public const int C_FUNC_CODE_CPF_DEC = 0x19;
        public const int C_FUNC_CODE_CPF_INC = 0x18;
        public const int C_FUNC_CODE_DEFAULT = 0x1b;
        public const int C_FUNC_CODE_DPICH = 0x16;
        public const int C_FUNC_CODE_PFCH = 0x17;
        public const int C_FUNC_CODE_SENSOR = 0x1a;
        public const int C_FUNC_DISABLE = 0xff;
        public const int C_FUNC_DOF = 14;
        public const int C_FUNC_DPI_DEC = 10;
        public const int C_FUNC_DPI_INC = 9;
        public const int C_FUNC_HID = 3;
        public const int C_FUNC_KEYBD = 2;
        public const int C_FUNC_KS_KEYBD = 5;
        public const int C_FUNC_KS_MOUSE = 4;
        public const int C_FUNC_LAUNCH = 15;
        public const int C_FUNC_LOCK = 0x12;
        public const int C_FUNC_MACRO = 6;
        public const int C_FUNC_PFSW = 13;
        public const int C_FUNC_RPS = 0x11;
        public const int C_FUNC_SCRIPT = 20;
        public const int C_FUNC_SW_WHEEL = 0x13;
        public const int C_FUNC_TILT_L = 7;
        public const int C_FUNC_TILT_R = 8;
        public const int C_FUNC_WHEEL = 0;
        /// <summary>
        /// Several of these codes are above 0xff (0x183, 0x18a, 0x192, 0x194 and 0x223), so any
        /// field that stores them needs at least two bytes; the rest fit in one.
        /// </summary>
        public const int C_HIDCODE_CALCULATOR = 0x192;
        public const int C_HIDCODE_EMAIL = 0x18a;
        public const int C_HIDCODE_MEDIA = 0x183;
        public const int C_HIDCODE_MUTE = 0xe2;
        public const int C_HIDCODE_MYCOMPUTER = 0x194;
        public const int C_HIDCODE_NEXT_TRACK = 0xb5;
        public const int C_HIDCODE_PLAY = 0xb0;
        public const int C_HIDCODE_PLAYPAUSE = 0xcd;
        public const int C_HIDCODE_PRE_TRACK = 0xb6;
        public const int C_HIDCODE_STOP = 0xb7;
        public const int C_HIDCODE_VOL_DEC = 0xea;
        public const int C_HIDCODE_VOL_INC = 0xe9;
        public const int C_HIDCODE_WWW = 0x223;
        /// <summary>
        /// Sizes GM70_Setting.Leds, so the valid LED indices there are 0 through 10.
        /// </summary>
        public const int C_MAX_RGB_LEDS = 11;
        /// <summary>
        /// C_METHOD_OFF and C_METHOD_ON take 0 and 1, and the C_MTHD_LED_ constants below start at
        /// 2, so the two groups together cover 0 through 12 with no shared value.
        /// </summary>
        public const int C_METHOD_OFF = 0;
        public const int C_METHOD_ON = 1;
        public const int C_MSGID_CMD_ENTER_BLD = 1;
        public const int C_MSGID_CMD_UPDATE_BLOCK = 2;
        public const int C_MSGID_CMD_WR_EEPROM_BLOCK = 3;
        public const int C_MSGID_DLL = 0x9101;
        /// <summary>
        /// The plain outcomes are -1, 0 and 1, while the update start and finish values are 0x7ffe
        /// and 0x7fff (32766 and 32767), so all five results stay distinct.
        /// </summary>
        public const int C_MSGID_RESULT_ERROR = -1;
        public const int C_MSGID_RESULT_FALSE = 0;
        public const int C_MSGID_RESULT_SUCCESS = 1;
        public const int C_MSGID_RESULT_UPDATE_FINISH = 0x7fff;
        public const int C_MSGID_RESULT_UPDATE_START = 0x7ffe;
        /// <summary>
        /// C_MTHD_LED_MARQUEE through C_MTHD_LED_MARQUEE_5 are consecutive, 7 to 12, so marquee
        /// variant n equals 7 + n for n from 1 to 5.
        /// </summary>
        public const int C_MTHD_LED_BREATH = 2;
        public const int C_MTHD_LED_CYCLIC = 4;
        public const int C_MTHD_LED_MARQUEE = 7;
        public const int C_MTHD_LED_MARQUEE_1 = 8;
        public const int C_MTHD_LED_MARQUEE_2 = 9;
        public const int C_MTHD_LED_MARQUEE_3 = 10;
        public const int C_MTHD_LED_MARQUEE_4 = 11;
        public const int C_MTHD_LED_MARQUEE_5 = 12;
        public const int C_MTHD_LED_RAINBOW = 6;
        public const int C_MTHD_LED_RANDOM = 5;
        public const int C_MTHD_LED_RAPIDFIRE = 3;
        /// <summary>
        /// The C_RPTCMD_ values run from 0xa1 to 0xab with no gap. C_RPTCMD_PFSW is written in
        /// decimal as 162, which is 0xa2.
        /// </summary>
        public const int C_RPTCMD_BATTERY_STATUS = 0xa7;
        public const int C_RPTCMD_CALI = 0xab;
        public const int C_RPTCMD_DPISW = 0xa3;
        public const int C_RPTCMD_LAUNCH = 0xa5;
        public const int C_RPTCMD_LOCK = 0xa1;
        public const int C_RPTCMD_PFSW = 162;
        public const int C_RPTCMD_RESET2DEFAULT = 0xaa;
        public const int C_RPTCMD_RPS = 0xa4;
        public const int C_RPTCMD_SMARTMACRO = 0xa8;
        public const int C_RPTCMD_TESTBTN = 0xa6;
        public const int C_RPTCMD_WEB_SHARE = 0xa9;

        /// <summary>
        /// Every import names IcGM28Dll.dll, which is loaded on the first call to any of them. If
        /// the file cannot be found, that first call throws DllNotFoundException; startup does not
        /// fail.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingDevice(int nDevicePos);
        /// <summary>
        /// MarshalAs(UnmanagedType.I1) reads the native return value as one byte, where zero means
        /// false and anything else means true. Without it, .NET would read a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM60();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM70();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM70Wireless();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingNewFeatures();
        /// <summary>
        /// The C# compiler fills in optional parameters of extern methods at each call site, so the
        /// native function always receives every argument. bool parameters carry no MarshalAs and
        /// so travel as 4-byte Win32 BOOL values.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool adjustCPI(int nDpiLevel, int nCpiX, int nCpiY, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool cleanLaunchpad();
        /// <summary>
        /// Packs the channels as 0x00BBGGRR, the Win32 COLORREF layout, with red in the low byte.
        /// For example, R=0xff, G=0x80, B=0 gives 0x80*0x100 + 0xff = 0x80FF.
        /// </summary>
        internal static uint RGBtoREF(byte R, byte G, byte B)
        {
            // The bytes promote to int, so even the maximum, 0xff*0x10000 + 0xff*0x100 + 0xff =
            // 0xFFFFFF, fits before the cast to uint, and the top byte is always 0.
            return (uint)(((B * 0x10000) + (G * 0x100)) + R);
        }

        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool enablingEnhancedPointer(bool bEnable);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getAcceleration();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getBatteryLife();
        /// <summary>
        /// nFunction is passed by reference, so the native side writes through it. nParms is a
        /// blittable int array, pinned for the call and passed as a pointer to its first element,
        /// so values written into it appear in the caller's array. The library gets no length for
        /// it except nBytes, which defaults to 5.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getButtonFunction(int nButton, ref int nFunction, int[] nParms, int nBytes = 5);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getCurrentAngleSnap();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getCurrentDPI();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getCurrentDoF();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getCurrentProfile();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getCurrentRPS(bool bRfMode = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getDeceleration();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int getFirmwareVersion();
        /// <summary>
        /// pLed goes over as a bare pointer, so nLeds is the only count the library sees and must
        /// not exceed pLed.Length.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBatteryLedConfig(int nTimeBaseOn2Seconds, int nLeds, int[] pLed, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBatteryLifeColoring(int nBatLowRaio, uint color, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBrightness(int nLed, int nBrightness, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledColoring(int nLed, uint color, bool writeBack = false);
        /// <summary>
        /// nLength defaults to 0 even when pLedList is non-null. The array is passed as a pointer,
        /// so the count must be given explicitly for the list to have a length on the native side.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledControl(int nMethod, int[] pLedList, int nLength = 0, bool writeBack = false);
        /// <summary>
        /// color is passed as a pointer with nColors as its count. RGBtoREF produces values of this
        /// uint type.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledRainbowColoring(uint[] color, int nColors, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledSpeed(int nMethod, int nSpeed, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool monitorDeviceConnectionStatus(IntPtr hWnd, bool bEnable = true);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool monitorInfoReport(IntPtr hWnd, bool bEnable = true);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool powerConfig(int nTimeBaseOnMinute, bool writeBack = false);
        /// <summary>
        /// The IntPtr result and hRawInput are pointer-sized, so they are 8 bytes in a 64-bit
        /// process, while nInputCode stays a 32-bit uint in both.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern IntPtr processInfoReport(uint nInputCode, IntPtr hRawInput);
        /// <summary>
        /// nEventType is pointer-sized, and dwData is a 32-bit uint that defaults to 0 when
        /// omitted.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool processDeviceConnectionChanged(IntPtr nEventType, uint dwData = 0);
        /// <summary>
        /// The name buffer is byte[] here and passed as raw bytes, whereas writeMacro takes char[],
        /// which is marshalled under CharSet.Auto.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int readMacro(int nMacro, byte[] buffer, int nBytes, byte[] szMacroName = null);
        /// <summary>
        /// Returns success as bool and hands the byte value back through the ref int, so nData is
        /// meaningful only after a true result.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool readMemoryByte(int nAddress, ref int nData);
        /// <summary>
        /// The buffer and name parameters default to null and 0, so readProfile(n) alone is a valid
        /// call. GM70_Setting passes ProfileData with 0xbf as nBytes, and because byte[] is
        /// blittable the library writes straight into that managed array.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int readProfile(int nProfile, byte[] buffer = null, int nBytes = 0, char[] szProfileName = null);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool readSensorByte(int nRegNo, ref int nData);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool rebootingDevice();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int resetMouseToDefault();
        /// <summary>
        /// Returns an int. GM70_Setting.readBIN calls this before readProfile and does not inspect
        /// the result.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int resetProfileToDefault(int nProfile);
        /// <summary>
        /// Returns void, so a caller gets no indication of what the scan found from this call
        /// itself.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern void scaningConnectedDevices();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setAcceleration(int nAccl, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setButtonFunction(int nButton, int nFunction, int[] nParms = null, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentAngleSnap(int nAngle, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentDoF(int nDoF, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentDPI(int nDpi, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentProfile(int nProfile, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentRPS(int nRPS, bool bRfMode = false, bool writeBack = false);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setDeceleration(int nDecl, bool writeBack = false);
        /// <summary>
        /// The path is a char[] marshalled under CharSet.Auto, which is UTF-16 on Windows NT-based
        /// systems, and no length goes with it.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern void setupLaunchpad(int nProfile, int nButton, char[] szPath);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool startSurfaceCalibration();
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool stopSurfaceCalibration();
        /// <summary>
        /// The parsed number comes back through the ref int; the bool reports whether the
        /// conversion succeeded.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool stringToInteger(ref int nVal, char[] str);
        /// <summary>
        /// Takes the firmware image as a byte[] with its size in nCodeSize, both defaulting to null
        /// and 0, plus a window handle. The result is an int, not a bool.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        public static extern int updateFirmware(IntPtr hWnd, byte[] buffer = null, int nCodeSize = 0);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeMacro(int nMacro, byte[] buffer = null, int nBytes = 0, char[] szMacroName = null);
        /// <summary>
        /// Unlike most setters here, writeMemoryByte and writeSensorByte have no writeBack
        /// parameter.
        /// </summary>
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeMemoryByte(int nAddress, int nData);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeProfile(int nProfile, byte[] buffer = null, int nBytes = 0, char[] szProfileName = null);
        [DllImport("IcGM28Dll.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeSensorByte(int nRegNo, int nData);
    }
}
