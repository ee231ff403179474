/*
 * Controls RGB lighting through native functions in MsIo32.dll, with a background thread that
 * animates styles 9 to 12 by repeated native writes. Initial opens the native session and prepares
 * the thread delegate. SetStyle stops any running effect and resets the pattern. It then either
 * sets a native pattern or stores the colour in static fields and starts a thread running
 * IlluminationMonitorLED. Release stops the thread and shuts the session down. All state is
 * static, so the process runs only one effect at a time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace NORMEDEX
{
    class PATRIOT
    {
        /// <summary>
        /// These are the style numbers passed to SetStyle. SetStyle's switch uses the same numbers
        /// literally, so the two must be kept in step when renumbering.
        /// </summary>
        public struct Styles
        {
            public static int Off = 0;
            public static int Breathing = 1;
            public static int Viper = 2;
            public static int Heartbeat = 3;
            public static int Stack = 4;
            public static int Star = 5;
            public static int Rainbow = 6;
            /// <summary>
            /// SetStyle also uses 7 as the base pattern for marquee and meteor.
            /// </summary>
            public static int Static = 7;
            public static int ColorCycle = 8;
            public static int Flashing = 9;
            public static int DoubleFlashing = 10;
            public static int Marquee = 11;
            public static int Meteor = 12;
        };

        /// <summary>
        /// These entry points are bound from MsIo32.dll on their first call; the meaning of the
        /// channel and register arguments comes from that library.
        /// </summary>
        [DllImport("MsIo32.dll")]
        public static extern bool InitializeSMB(System.IntPtr handle);
        [DllImport("MsIo32.dll")]
        public static extern void ShutdownSMB();
        [DllImport("MsIo32.dll")]
        public static extern void SetPattern(int style, int interval);
        [DllImport("MsIo32.dll")]
        public static extern void SetRGB(int channel, byte valueR, byte valueG, byte valueB);
        [DllImport("MsIo32.dll")]
        public static extern bool RGBI2CMode(byte para1, byte para2, byte para3, byte para4);

        /// <summary>
        /// Must run before SetStyle is used with styles 9 to 12. It creates ThreadStart_TimerLED,
        /// and without it new Thread(null) throws ArgumentNullException. The thread built here is
        /// never started; SetStyle replaces it.
        /// </summary>
        public static void Initial()
        {
            InitializeSMB(IntPtr.Zero);

            ThreadStart_TimerLED = new ThreadStart(IlluminationMonitorLED);
            Thread_TimerLED = new Thread(ThreadStart_TimerLED);
        }

        /// <summary>
        /// The effect thread is aborted before ShutdownSMB, so no animation write follows the
        /// shutdown. Exceptions from the shutdown call are swallowed.
        /// </summary>
        public static void Release()
        {
            if (Thread_TimerLED != null)
                Thread_TimerLED.Abort();

            try
            {
                ShutdownSMB();
            }
            catch
            {
            }
        }

        /// <summary>
        /// bRunning is cleared before the abort so that the effect loops also see the stop.
        /// SetPattern(0, 0) then clears the previous pattern. Style 0 and any unlisted number end
        /// after this reset, on pattern 0, which Styles names Off.
        /// </summary>
        public static void SetStyle(int style, byte valueR, byte valueG, byte valueB)
        {
            bRunning = false;
            if (Thread_TimerLED != null)
                Thread_TimerLED.Abort();

            SetPattern(0, 0);

            switch (style)
            {
                // Breathing, Stack and Static first get the caller's colour on channel 5 and then
                // their pattern at interval 7. Styles 2, 3, 5, 6 and 8 use only the pattern and
                // ignore valueR, valueG and valueB.
                case (1):
                case (4):
                case (7):
                    SetRGB(5, valueR, valueG, valueB);
                    SetPattern(style, 7);
                    break;
                case (2):
                case (3):
                case (5):
                case (6):
                case (8):
                    SetPattern(style, 7);
                    break;
                // Flashing and double flashing are driven in software. Style and colour are stored
                // before the thread starts, because IlluminationMonitorLED reads only these static
                // copies.
                case (9):
                case (10):
                    {
                        keep_style = style;
                        keep_R = valueR;
                        keep_G = valueG;
                        keep_B = valueB;

                        bRunning = true;
                        Thread_TimerLED = new Thread(ThreadStart_TimerLED);
                        Thread_TimerLED.Start();
                    }
                    break;
                case (11):
                case (12):
                    {
                        keep_style = style;
                        keep_R = valueR;
                        keep_G = valueG;
                        keep_B = valueB;
                        // Marquee and meteor first set pattern 7, which Styles names Static, at
                        // interval 0; the thread then recolours channels 0 to 4 one at a time.
                        SetPattern(7, 0);

                        bRunning = true;
                        Thread_TimerLED = new Thread(ThreadStart_TimerLED);
                        Thread_TimerLED.Start();
                    }
                    break;
            }
        }

        // private monitoring
        static int keep_style = 0;
        /// <summary>
        /// SetStyle writes these before starting the thread, and after that only the thread reads
        /// them.
        /// </summary>
        static byte keep_R = 0;
        static byte keep_G = 0;
        static byte keep_B = 0;
        static ThreadStart ThreadStart_TimerLED = null; // thread method content
        static Thread Thread_TimerLED = null;           // thread var
        /// <summary>
        /// This is the loop condition for the effect thread; SetStyle clears it before starting a
        /// new style.
        /// </summary>
        static bool bRunning = false;

        /// <summary>
        /// Runs on Thread_TimerLED and repeats the effect for the style in keep_style while
        /// bRunning holds. A saved style other than 9 to 12 matches no case, so the thread ends at
        /// once.
        /// </summary>
        private static void IlluminationMonitorLED()
        {
            switch (keep_style)
            {
                case (9): // flashing
                    {
                        while (bRunning)
                        {
                            // Writes the saved colour to registers 48 to 52 through
                            // Convert.ToByte(48 + i), then makes the two fixed writes. With the
                            // sleeps, one cycle takes about 900 ms (100 + 800).
                            for (int i = 0; i < 5; i++)
                            {
                                RGBI2CMode(Convert.ToByte(48 + i), keep_R, keep_G, keep_B);
                            }
                            RGBI2CMode(53, 1, 0, 0);
                            Thread.Sleep(100);

                            RGBI2CMode(1, 4, 0, 0);
                            Thread.Sleep(800);
                        }
                    }
                    break;
                // Two flashes per cycle, and the sleeps add up to 100 + 50 + 100 + 1000 = 1250 ms.
                // bRunning is checked only once per cycle here.
                case (10): // double flashing
                    {
                        while (bRunning)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                RGBI2CMode(Convert.ToByte(48 + i), keep_R, keep_G, keep_B);
                            }
                            RGBI2CMode(53, 1, 0, 0);                    
                            Thread.Sleep(100);

                            RGBI2CMode(1, 4, 0, 0);
                            Thread.Sleep(50);

                            for (int i = 0; i < 5; i++)
                            {
                                RGBI2CMode(Convert.ToByte(48 + i), keep_R, keep_G, keep_B);
                            }
                            RGBI2CMode(53, 1, 0, 0);
                            Thread.Sleep(100);

                            RGBI2CMode(1, 4, 0, 0);
                            Thread.Sleep(1000);
                        }
                    }
                    break;
                case (11): // marquee
                    {                        
                        while (bRunning)
                        {
                            // The extra bRunning test lets a stop end a pass part way through. In
                            // the forward pass, i = 0 lights channel 0; i = 1 to 4 light channel i
                            // and blank channel i - 1; i = 5 blanks channel 4. One lit channel
                            // thus runs from 0 to 4 over six 50 ms steps.
                            for (int i = 0; i <= 5 && true == bRunning; i++)
                            {
                                switch (i)
                                {
                                    case (0):
                                        SetRGB(i, keep_R, keep_G, keep_B);
                                        break;
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                        SetRGB(i, keep_R, keep_G, keep_B);
                                        SetRGB(i - 1, 0, 0, 0);
                                        break;
                                    case (5):
                                        SetRGB(i - 1, 0, 0, 0);
                                        break;
                                }
                                Thread.Sleep(50);
                            }

                            // The backward pass mirrors it. i = 5 lights channel 4, i = 4 down to
                            // 1 light channel i - 1 and blank channel i, and i = 0 blanks channel
                            // 0, so the light bounces back.
                            for (int i = 5; i >= 0 && true == bRunning; i--)
                            {
                                switch (i)
                                {                                    
                                    case (5):
                                        SetRGB(i - 1, keep_R, keep_G, keep_B);
                                        break;
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                        SetRGB(i - 1, keep_R, keep_G, keep_B);
                                        SetRGB(i, 0, 0, 0);
                                        break;
                                    case (0):
                                        SetRGB(i, 0, 0, 0);
                                        break;
                                }
                                Thread.Sleep(50);
                            }
                        }
                    }
                    break;
                case (12): // meteor
                    {
                        while (bRunning)
                        {
                            for (int i = 0; i <= 5 && true == bRunning; i++)
                            {
                                switch (i)
                                {
                                    case (0):
                                        SetRGB(i, keep_R, keep_G, keep_B);
                                        break;
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                        SetRGB(i, keep_R, keep_G, keep_B);
                                        SetRGB(i - 1, 0, 0, 0);
                                        break;
                                    case (5):
                                        SetRGB(i - 1, 0, 0, 0);
                                        break;
                                }
                                Thread.Sleep(50);
                            }

                            // Instead of bouncing back, meteor writes black to channels 0 to 4 at
                            // 50 ms each. The forward pass already ended dark, so this adds a 250
                            // ms gap before the next run, with no bRunning check inside.
                            for (int i = 0; i <= 4; i++)
                            {
                                SetRGB(i, 0, 0, 0);
                                Thread.Sleep(50);
                            }
                        }                       
                    }
                    break;
            }
        }
    }
}
