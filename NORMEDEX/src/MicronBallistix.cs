/*
 * Drives memory-module LEDs through the MODAPI library. The constructor fetches the module list
 * from the motherboard instance once. SetStyle then maps a style number from 0 to 11 onto MODAPI
 * pattern calls for that list. Every library call sits inside an empty catch, so a failed lookup
 * or a failing call changes nothing visible and reports no error.
 */
using System;
using System.Collections.Generic;

namespace NORMEDEX
{
    public class MicronBallistix
    {
        /// <summary>
        /// Shared by every SetStyle call; it stays null if the lookup in the constructor threw.
        /// </summary>
        List<MODAPI.Module> Modules;
        public MicronBallistix()
        {
            // Any exception from the lookup is swallowed, so construction always completes.
            try
            {
                Modules = MODAPI.Motherboard.Instance.Modules;
            }
            catch { }

        }

        /// <summary>
        /// r, g and b are used only by styles 5, 10 and 11. The other styles run a built-in pattern
        /// and ignore them, and a number outside 0 to 11 matches no case and does nothing.
        /// </summary>
        public void SetStyle(int style, byte r, byte g, byte b)
        {
            try
            {
                switch (style)
                {
                    // Style 0 only switches the pattern mode to Off and selects no pattern.
                    case 0:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        break;
                    // Styles 1 to 4 and 6 to 9 all set the mode to Off before picking a standard
                    // pattern by name from StandardPatterns; if that lookup throws, the catch
                    // below swallows it.
                    case 1:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Shift"]);
                        break;
                    case 2:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Fill"]);
                        break;
                    case 3:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Stack"]);
                        break;
                    case 4:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Double Stack"]);
                        break;
                    // Styles 5, 10 and 11 switch to Default mode, pick a named user pattern and
                    // then apply the caller's colour, passing 255 as the second argument both
                    // times. Example: SetStyle(11, 0, 0, 255) selects "Static" and then sets
                    // colour (0, 0, 255).
                    case 5:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Default);
                        MODAPI.Leds.Ddr4EneGen2.SetUserPattern(Modules, 255, MODAPI.Leds.Ddr4EneGen2.UserPatterns["Breathing"]);
                        MODAPI.Leds.Ddr4EneGen2.SetColor(Modules, 255, r, g, b);
                        break;
                    case 6:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Motion Point"]);
                        break;
                    case 7:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Inside Out"]);
                        break;
                    case 8:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Color Step"]);
                        break;
                    case 9:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Off);
                        MODAPI.Leds.Ddr4EneGen2.SetStandardPattern(Modules, MODAPI.Leds.Ddr4EneGen2.StandardPatterns["Water Wave (Color Blending)"]);
                        break;
                    case 10:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Default);
                        MODAPI.Leds.Ddr4EneGen2.SetUserPattern(Modules, 255, MODAPI.Leds.Ddr4EneGen2.UserPatterns["Flashing"]);
                        MODAPI.Leds.Ddr4EneGen2.SetColor(Modules, 255, r, g, b);
                        break;
                    case 11:
                        MODAPI.Leds.Ddr4EneGen2.SetPatternMode(Modules, MODAPI.Leds.PatternMode.Default);
                        MODAPI.Leds.Ddr4EneGen2.SetUserPattern(Modules, 255, MODAPI.Leds.Ddr4EneGen2.UserPatterns["Static"]);
                        MODAPI.Leds.Ddr4EneGen2.SetColor(Modules, 255, r, g, b);
                        break;
                }
            }
            catch { }

        }
    }
}
