// Stand-in for the peak meter of the default sound output, not the sound device itself: each reading
// is logged to NORMEDEX_DEVICE_LOG, and the levels (0-100) come from NORMEDEX_DEVICE_STATE under
// "Sound.Peak" (all channels), "Sound.PeakL" and "Sound.PeakR".
using DeviceStubs;

namespace NORMEDEX
{
    public static class SoundMeter
    {
        /// <summary>
        /// Current peak levels, 0 to 100: all channels, left and right.
        /// </summary>
        public static void GetPeaks(out int iPeak, out int iLeft, out int iRight)
        {
            DeviceLog.Write("GetPeaks");
            iPeak = DeviceLog.State("Sound.Peak", 0);
            iLeft = DeviceLog.State("Sound.PeakL", 0);
            iRight = DeviceLog.State("Sound.PeakR", 0);
        }
    }
}
