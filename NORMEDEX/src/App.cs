using System;
using System.Globalization;
using System.Management;
using System.Threading;
using SupportModule;

namespace NORMEDEX
{
    /// <summary>
    /// Program-wide settings that the device and graphics classes read, and the start.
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

        /// <summary>
        /// Reads Support.cfg and the board, detects and starts the graphics cards, loads the LED
        /// settings and runs the lighting loops and the graphics polling tick until a line is
        /// entered or standard input ends.
        /// </summary>
        public static void Main(string[] args)
        {
            string sWorkPath = AppDomain.CurrentDomain.BaseDirectory;

            Class_ParseCfg ParseCfg = new Class_ParseCfg(sWorkPath);
            if (ParseCfg.ParseCfgFile())
                Console.WriteLine("Support.cfg parsed: {0} motherboard, {1} graphics, {2} graphics number lines", ParseCfg.List_Motherboard.Count, ParseCfg.List_Graphics.Count, ParseCfg.List_GraphicsNumber.Count);
            else
                Console.WriteLine("Support.cfg missing or invalid in " + sWorkPath);

            WMI_MB Board = new WMI_MB();
            foreach (ManagementObject manage in new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard").Get())
            {
                Board.Manufacturer = Convert.ToString(manage["Manufacturer"]);
                Board.Product = Convert.ToString(manage["Product"]);
                Board.Version = Convert.ToString(manage["Version"]);
            }
            bX299 = Board.Product != null && Board.Product.ToUpper().IndexOf("X299") > -1;
            Console.WriteLine("Board: {0} {1} {2}{3}", Board.Manufacturer, Board.Product, Board.Version, bX299 ? " (X299)" : "");

            Class_Fun_VGA Fun_VGA = new Class_Fun_VGA();
            bool bMatched = Fun_VGA.Compare_Support_VGA(ParseCfg.List_Graphics, ParseCfg.List_GraphicsNumber);
            bool bStarted = bMatched && Fun_VGA.Init_VGA();
            Console.WriteLine("Graphics: {0} card(s) matched, {1} (AMD {2}, NVIDIA {3})", Fun_VGA.List_Support_Index.Count, bStarted ? "started" : "not started", Fun_VGA.Init_VGA_AMD_Status, Fun_VGA.Init_VGA_NVIDIA_Status);

            CLEDParser LEDParser = new CLEDParser(sWorkPath);
            if (LEDParser.ParseLEDFile())
                Console.WriteLine("LED settings: {0} zone(s) loaded", CLEDParser.List_PartItem.Count);
            else
                Console.WriteLine("LED settings not loaded: " + LEDParser.ErrorMessage);

            CControl Control = new CControl();
            Control.Start();

            // The graphics polling tick, once a second while the program runs.
            ManualResetEvent StopEvent = new ManualResetEvent(false);
            Thread MonitorThread = new Thread(() =>
            {
                while (bStarted && !StopEvent.WaitOne(1000))
                    Fun_VGA.Monitor();
            });
            MonitorThread.Start();
            Console.WriteLine("Running; press Enter to stop");

            Console.ReadLine();
            StopEvent.Set();
            MonitorThread.Join();
            Control.Stop();
            Fun_VGA.Destroy();
            Console.WriteLine("Stopped");
        }
    }
}
