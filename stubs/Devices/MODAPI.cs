// Stand-in for the memory module API (MODAPI) that MicronBallistix drives, not device code: the
// modules on the board are counted from the state file (MODAPI.Modules, 2 when missing), and each
// lighting call is logged through DeviceLog with the number of modules it went to.
using System.Collections.Generic;
using System.Linq;
using DeviceStubs;

namespace MODAPI
{
    public class Module
    {
    }

    public class Motherboard
    {
        public static Motherboard Instance { get; } = new Motherboard();

        public List<Module> Modules { get; } = Enumerable.Range(0, DeviceLog.State("MODAPI.Modules", 2)).Select(i => new Module()).ToList();
    }
}

namespace MODAPI.Leds
{
    public enum PatternMode
    {
        Off,
        Default
    }

    /// <summary>
    /// Lighting of DDR4 modules with a second-generation ENE controller; patterns are known by name.
    /// </summary>
    public static class Ddr4EneGen2
    {
        public static Dictionary<string, string> StandardPatterns { get; } = new[] { "Shift", "Fill", "Stack", "Double Stack", "Motion Point", "Inside Out", "Color Step", "Water Wave (Color Blending)" }.ToDictionary(s => s);

        public static Dictionary<string, string> UserPatterns { get; } = new[] { "Breathing", "Flashing", "Static" }.ToDictionary(s => s);

        public static void SetPatternMode(List<Module> Modules, PatternMode Mode)
        {
            DeviceLog.Write("SetPatternMode", Modules.Count, Mode);
        }

        public static void SetStandardPattern(List<Module> Modules, string sPattern)
        {
            DeviceLog.Write("SetStandardPattern", Modules.Count, sPattern);
        }

        public static void SetUserPattern(List<Module> Modules, int iLed, string sPattern)
        {
            DeviceLog.Write("SetUserPattern", Modules.Count, iLed, sPattern);
        }

        public static void SetColor(List<Module> Modules, int iLed, byte r, byte g, byte b)
        {
            DeviceLog.Write("SetColor", Modules.Count, iLed, r, g, b);
        }
    }
}
