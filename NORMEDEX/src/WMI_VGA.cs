using System;

namespace NORMEDEX
{
    /// <summary>
    /// One graphics adapter from WMI: its name, PNP device ID and the IDs read out of that ID.
    /// </summary>
    public class WMI_VGA
    {
        public String Name;
        public String PNPDeviceID;
        public String VID;
        public String DID;
        public String SSID;
        public String SVID;
    }
}
