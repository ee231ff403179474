/*
 * Declares P/Invoke entry points into the native MsiCueFX.dll for lighting effects; the class
 * keeps no state, so each call goes straight to the library, which is loaded on first use. Most
 * effect builders take a Device number first, then speed, mode or direction codes and one or two
 * RGB triples as plain ints, with no range check on this side. Only the first two imports return a
 * result; the rest return nothing, so their failures can't be seen from managed code.
 */
using System.Runtime.InteropServices;

namespace NORMEDEX
{
    static class CORSAIR
    {
        /// <summary>
        /// No CallingConvention is set, so the default platform convention applies, unlike the
        /// Cdecl imports below; the bool result is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("MsiCueFX.dll")]
        public static extern bool MSIPerformProtocolHandshake();

        [DllImport("MsiCueFX.dll")]
        public static extern bool MSIGetLedPositions();

        /// <summary>
        /// From here on every import uses Cdecl and passes only values, so no managed memory is
        /// shared with the library.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateSpiralRainbowEffect(int Device, int Speeds, int CircularDirections);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateRainbowWaveEffect(int Device, int Speeds, int LinearDirections);

        /// <summary>
        /// Visor, Rain, ColorShift and ColorPulse share this shape: Device, Speeds, ColorModes,
        /// then two triples in R1,G1,B1,R2,G2,B2 order; since all are ints, a swapped argument
        /// compiles and silently changes colours.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateVisorEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateRainEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateColorShiftEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateColorPulseEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2);

        /// <summary>
        /// LinearDirections sits before the colours, so each triple starts one argument later than
        /// in the effects above.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateColorWaveEffect(int Device, int Speeds, int ColorModes, int LinearDirections, int R1, int G1, int B1, int R2, int G2, int B2);

        /// <summary>
        /// The colour comes before TailLength, Speeds and Durations here, the reverse of the
        /// earlier order.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateRippleEffect(int Device, int R1, int G1, int B1, int TailLength, int Speeds, int Durations);

        /// <summary>
        /// Sided is marshaled as a 4-byte BOOL by default.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateWaveEffect(int Device, int R1, int G1, int B1, int TailLength, int Speeds, int Durations, int Angle, bool Sided);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateSolidColorEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateRainbowPulseEffect(int Device, int Speeds);

        /// <summary>
        /// The blink, heartbeat, off-beat and breathe variants take only Device and one triple,
        /// except AlternatingRapidBlink, which takes two.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateSingleBlinkEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateDoubleBlinkEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateRapidBlinkEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateAlternatingRapidBlinkEffect(int Device, int R1, int G1, int B1, int R2, int G2, int B2);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateHeartbeatEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateOffBeatEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateBreatheEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateSlowBreatheEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXCreateSlowLongBreatheEffect(int Device, int R1, int G1, int B1);

        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXPlayEffect(int Device);

        /// <summary>
        /// Control is marshaled as a 4-byte BOOL; with no return value, the outcome can't be
        /// checked.
        /// </summary>
        [DllImport("MsiCueFX.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MSILFXControlOnly(bool Control);

    }
}
