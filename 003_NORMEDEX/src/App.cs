using System.Globalization;

namespace NORMEDEX
{
    /// <summary>
    /// Program-wide settings that the device and graphics classes read.
    /// </summary>
    public class App
    {
        /// <summary>
        /// True on an X299 board, whose DRAM lighting is reached through its own SMBus call.
        /// </summary>
        public static bool bX299 = false;

        /// <summary>
        /// Culture for numbers in Support.cfg, which are written with a '.' decimal point.
        /// </summary>
        public static CultureInfo CultureInfoUS = new CultureInfo("en-US");
    }
}
