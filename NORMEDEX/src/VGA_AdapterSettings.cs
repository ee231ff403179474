using System;

namespace NORMEDEX
{
    /// <summary>
    /// Settings of one supported graphics card from a Support.cfg line, matched to an installed
    /// adapter by its PNP string (and BIOS number for lines of the GraphicsNumber list).
    /// </summary>
    public class VGA_AdapterSettings
    {
        public String BIOSNumber = "";
        public String AdapterName;
        public String PNPString;
        public String AdapterType;

        /// <summary>
        /// Core clock and memory clock offsets per mode.
        /// </summary>
        public ClockSetting Clock;
        public ClockSetting Memory;
        public int Voltage_OC, Voltage_Gaming, Voltage_Silent;

        public bool Support_OC;
        public bool Support_Gaming;
        public bool Support_Silent;

        /// <summary>
        /// Fan curve, driven by the program when bControlFan is set.
        /// </summary>
        public VGA_FanSetting[] VGA_FanSetting = new VGA_FanSetting[0];
        public bool bControlFan;
        public bool bZero_Fan;

        public bool bControlLED;
        public int iControlColorLED;
        public bool bNewClockSetting;
        public bool bNewVoltageGet;
        public float iPower_Limit;

        public int Clock_OC { get { return Clock.Clock_OC; } set { Clock.Clock_OC = value; } }
        public int Clock_Gaming { get { return Clock.Clock_Gaming; } set { Clock.Clock_Gaming = value; } }
        public int Clock_Silent { get { return Clock.Clock_Silent; } set { Clock.Clock_Silent = value; } }
        public int Memory_OC { get { return Memory.Clock_OC; } set { Memory.Clock_OC = value; } }
        public int Memory_Gaming { get { return Memory.Clock_Gaming; } set { Memory.Clock_Gaming = value; } }
        public int Memory_Silent { get { return Memory.Clock_Silent; } set { Memory.Clock_Silent = value; } }
    }
}
