// Stand-in for the motherboard LED controller access (the object behind CControl's mb_control and
// MB's static colour and music-volume calls), not the controller itself: every call is logged to
// NORMEDEX_DEVICE_LOG by its name and arguments; the board temperature comes from
// NORMEDEX_DEVICE_STATE under "MB.Temperature".
using DeviceStubs;

namespace NORMEDEX
{
    public partial class MB
    {
        /// <summary>
        /// Readings of the board; GetTemperature refreshes them.
        /// </summary>
        public class BoardInfo
        {
            /// <summary>
            /// Board temperature in degrees Celsius.
            /// </summary>
            public int Temperature;
        }

        public BoardInfo MotherBoard_Info = new BoardInfo();

        /// <summary>
        /// Reads the board temperature into MotherBoard_Info.
        /// </summary>
        public void GetTemperature()
        {
            DeviceLog.Write("GetTemperature");
            MotherBoard_Info.Temperature = DeviceLog.State("MB.Temperature", 0);
        }

        /// <summary>
        /// Level of each colour channel of the board LEDs (ColorMode, TempColor).
        /// </summary>
        public static void SetColorMode(int iR, int iG, int iB) { DeviceLog.Write("SetColorMode", iR, iG, iB); }

        /// <summary>
        /// Left and right sound levels for the ENE 5K48 music modes.
        /// </summary>
        public static void SetMusicVolumeV2(int iLeft, int iRight) { DeviceLog.Write("SetMusicVolumeV2", iLeft, iRight); }

        // NCT6795D effect code; NCT6687D/83D and ENE 6K88 LAN, fan and bottom LEDs.
        public void ControlBTLED(int iCode) { DeviceLog.Write("ControlBTLED", iCode); }
        public void ControlLANLED(int iOn) { DeviceLog.Write("ControlLANLED", iOn); }
        public void ControlFANLED(int iOn) { DeviceLog.Write("ControlFANLED", iOn); }
        public void LEDBOTControl(int iStyle) { DeviceLog.Write("LEDBOTControl", iStyle); }
        public void LEDControl(int iStyle) { DeviceLog.Write("LEDControl", iStyle); }
        public void SetBreathingMode() { DeviceLog.Write("SetBreathingMode"); }
        public void SetFlashingMode() { DeviceLog.Write("SetFlashingMode"); }
        public void SetDualBlinkingMode() { DeviceLog.Write("SetDualBlinkingMode"); }

        // ENE 6K77: the mystic (RGB) part and the audio part, with the chip's own colour and modes.
        public void LEDMysticControl(int iStyle) { DeviceLog.Write("LEDMysticControl", iStyle); }
        public void LEDAudioControl(int iStyle) { DeviceLog.Write("LEDAudioControl", iStyle); }
        public void SetMysticLEDColor(int iR, int iG, int iB) { DeviceLog.Write("SetMysticLEDColor", iR, iG, iB); }
        public void SetMusicLED(bool bMystic, bool bOn, int iMode) { DeviceLog.Write("SetMusicLED", bMystic, bOn, iMode); }
        public void SetMysticBreathingMode() { DeviceLog.Write("SetMysticBreathingMode"); }
        public void SetMysticFlashingMode() { DeviceLog.Write("SetMysticFlashingMode"); }
        public void SetMysticDualBlinkingMode() { DeviceLog.Write("SetMysticDualBlinkingMode"); }
        public void SetMysticMarqueeMode() { DeviceLog.Write("SetMysticMarqueeMode"); }
        public void SetMysticRainbowMode() { DeviceLog.Write("SetMysticRainbowMode"); }
        public void SetMysticMeteorMode() { DeviceLog.Write("SetMysticMeteorMode"); }
        public void SetMysticLightningMode() { DeviceLog.Write("SetMysticLightningMode"); }
        public void SetAudioBreathingMode() { DeviceLog.Write("SetAudioBreathingMode"); }
        public void SetAudioFlashingMode() { DeviceLog.Write("SetAudioFlashingMode"); }
        public void SetAudioDualBlinkingMode() { DeviceLog.Write("SetAudioDualBlinkingMode"); }

        // ENE 6K79/5K48: the mono part at address (iMono1, iMono2) and the mystic part at
        // (iMystic1, iMystic2, iMystic3); a summed address reaches several zones at once.
        public void LEDMonoControlV2(int iMono1, int iMono2, int iStyle) { DeviceLog.Write("LEDMonoControlV2", iMono1, iMono2, iStyle); }
        public void LEDMysticControlV2(int iMystic1, int iMystic2, int iMystic3, int iMode, int iStyle) { DeviceLog.Write("LEDMysticControlV2", iMystic1, iMystic2, iMystic3, iMode, iStyle); }
        public void LEDAllControlV2(int iMono1, int iMono2, int iMystic1, int iMystic2, int iMystic3, int iStyle) { DeviceLog.Write("LEDAllControlV2", iMono1, iMono2, iMystic1, iMystic2, iMystic3, iStyle); }
        public void SetMysticLEDColorV2(int iMystic1, int iMystic2, int iMystic3, int iR, int iG, int iB) { DeviceLog.Write("SetMysticLEDColorV2", iMystic1, iMystic2, iMystic3, iR, iG, iB); }
        public void SetMusicLEDV2(int iMode) { DeviceLog.Write("SetMusicLEDV2", iMode); }
        public void SetMonoBreathingModeV2(int iMono1, int iMono2, int iMode, int iSpeed) { DeviceLog.Write("SetMonoBreathingModeV2", iMono1, iMono2, iMode, iSpeed); }
        public void SetMonoFlashingModeV2(int iMono1, int iMono2, int iMode, int iOnTime, int iPeriod) { DeviceLog.Write("SetMonoFlashingModeV2", iMono1, iMono2, iMode, iOnTime, iPeriod); }
        public void SetMonoDualBlinkingModeV2(int iMono1, int iMono2, int iMode, int iOnTime, int iGap, int iPeriod) { DeviceLog.Write("SetMonoDualBlinkingModeV2", iMono1, iMono2, iMode, iOnTime, iGap, iPeriod); }
        public void SetMysticBreathingModeV2(int iMystic1, int iMystic2, int iMystic3, int iMode, int iSpeed) { DeviceLog.Write("SetMysticBreathingModeV2", iMystic1, iMystic2, iMystic3, iMode, iSpeed); }
        public void SetMysticFlashingModeV2(int iMystic1, int iMystic2, int iMystic3, int iMode, int iOnTime, int iPeriod) { DeviceLog.Write("SetMysticFlashingModeV2", iMystic1, iMystic2, iMystic3, iMode, iOnTime, iPeriod); }
        public void SetMysticDualBlinkingModeV2(int iMystic1, int iMystic2, int iMystic3, int iMode, int iOnTime, int iGap, int iPeriod) { DeviceLog.Write("SetMysticDualBlinkingModeV2", iMystic1, iMystic2, iMystic3, iMode, iOnTime, iGap, iPeriod); }
        public void SetMysticLightningModeV2(int iMystic1, int iMystic2, int iMystic3, int iMode) { DeviceLog.Write("SetMysticLightningModeV2", iMystic1, iMystic2, iMystic3, iMode); }
        public void SetMysticMarqueeModeV2() { DeviceLog.Write("SetMysticMarqueeModeV2"); }
        public void SetMysticRainbowModeV2() { DeviceLog.Write("SetMysticRainbowModeV2"); }
        public void SetMysticMeteorModeV2() { DeviceLog.Write("SetMysticMeteorModeV2"); }
        public void SetMysticStackV2() { DeviceLog.Write("SetMysticStackV2"); }
    }
}
