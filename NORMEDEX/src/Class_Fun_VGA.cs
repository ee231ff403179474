/*
 * Finds graphics adapters through WMI and matches them against two pipe-separated support tables
 * to build per-adapter settings. It then routes clock, fan, LED and monitoring requests to one of
 * two wrapper objects, ADL_FN or NDA_FN. Data flows from Compare_Support_VGA, which fills
 * List_VGA_AdapterSettings, to Init_VGA, which reads that list to create and initialize the
 * wrappers. After that, Monitor is polled and Destroy releases the wrappers. Most forwarding
 * methods first check the matching Init_VGA_*_Status flag and a non-null wrapper, so calls made
 * before a successful Init_VGA return defaults such as 0, false or 100. Monitor also steps a timed
 * VeryCool fan state machine, which the mode setters reset.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace NORMEDEX
{
    /// <summary>
    /// Every field is public, and both wrappers receive this instance in their constructors. State
    /// is shared by direct field access, not through method parameters.
    /// </summary>
    public class Class_Fun_VGA
    {
        public string VGAName;
        public string VGAName2;

        /// <summary>
        /// GetWMI clears and refills this list and returns this same instance, so any list a caller
        /// got from an earlier GetWMI call is emptied and refilled by the next one.
        /// </summary>
        public List<WMI_VGA> List_WMI_VGA = new List<WMI_VGA>();
        /// <summary>
        /// Replaced by Init_VGA with the List_Support_Index of whichever wrapper it initialized
        /// last, so it holds indexes from one wrapper only. Init_VGA fails when it is empty.
        /// </summary>
        public List<int> List_Support_Index = new List<int>();

        /// <summary>
        /// Both are null until Init_VGA sees an adapter whose PNP string starts with the matching
        /// vendor prefix. A non-null wrapper alone does not mean it is usable; the status flags
        /// below must also be true.
        /// </summary>
        public Class_ADL_FN ADL_FN = null;
        public Class_NDA_FN NDA_FN = null;

        /// <summary>
        /// Set from the return of Init_ADL_Fn or Init_NDA_Fn. Nearly every forwarding method tests
        /// these before calling a wrapper, and Destroy only tears down a wrapper whose flag is
        /// true.
        /// </summary>
        public bool Init_VGA_AMD_Status = false;
        public bool Init_VGA_NVIDIA_Status = false;

        public bool Init_AMD_Illumination = false;
        public bool Init_NVIDIA_Illumination = false;

        public bool Init_NVIDIA_SLI_Illumination = false;
        public bool Init_NVIDIA_RGB_Illumination = false;
        public bool Init_Control_Illumination_All = false;

        public bool Init_Control_Illumination_SLI = false;
        public bool Init_Control_Illumination_GTX1 = false;
        public bool Init_Control_Illumination_GTX1_Back = false;
        public bool Init_Control_Illumination_GTX1_Side = false;
        public bool Init_Control_Illumination_GTX1_Front = false;

        public bool Init_Control_Illumination_GTX2 = false;
        public bool Init_Control_Illumination_GTX2_Back = false;
        public bool Init_Control_Illumination_GTX2_Side = false;
        public bool Init_Control_Illumination_GTX2_Front = false;

        public bool Init_Control_Illumination_MB = false;
        public bool Init_Control_Illumination_Mystic = false;
        public bool Init_Control_Illumination_LOGO = false;
        public bool Init_Control_Illumination_MOS = false;
        public bool Init_Control_Illumination_Audio = false;
        public bool Init_Control_Illumination_PCIE = false;
        public bool Init_Control_Illumination_Extend = false;

        public illuminationmode illuminationmode_all = illuminationmode.NoAnimation;

        public illuminationmode illuminationmode_sli = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx1 = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx1_all = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx1_back = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx1_side = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx1_front = illuminationmode.NoAnimation;

        public illuminationmode illuminationmode_gtx2 = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx2_all = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx2_back = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx2_side = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_gtx2_front = illuminationmode.NoAnimation;

        public illuminationmode illuminationmode_mb = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_mystic = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_logo = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_mos = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_audio = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_pcie = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_extend = illuminationmode.NoAnimation;

        public illuminationmode illuminationmode_gaming = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_function = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_iocover = illuminationmode.NoAnimation;

        public illuminationmode illuminationmode_righttrack = illuminationmode.NoAnimation;
        public illuminationmode illuminationmode_lefttrack = illuminationmode.NoAnimation;

        /// <summary>
        /// Starts as ON. The enum behind it uses explicit, non-contiguous numeric values, so only
        /// those listed values map to a named member.
        /// </summary>
        public LEDMode ledmode = LEDMode.ON;

        /// <summary>
        /// The numbers are explicit and must stay as written. Any code that casts an int to this
        /// type or stores the raw value depends on them.
        /// </summary>
        public enum LEDMode
        {
            OFF = 19,
            ON = 21,
            Play = 33,
            POP = 34,
            Movie = 35,
            RAP = 36,
        }

        /// <summary>
        /// Values are explicit and fall into two separate blocks: 0 and 24 to 31, then 64 to 71.
        /// Reordering members would not change them, but editing a number changes what gets stored
        /// or sent.
        /// </summary>
        public enum illuminationmode
        {
            NoAnimation = 0,
            BlinkOff = 24,
            Breathing = 27,
            Flashing = 28,
            DoubleFlashing = 30,
            Marquee = 29,
            Random = 31,

            Gaming = 64,
            Stack = 65,
            Wave = 66,
            Rainbow = 67,
            Meteor = 68,
            Lightning = 69,
            CPUTemp = 70,
            Music = 71


        }

        /// <summary>
        /// Members run contiguously from 0 to 8, so an int in that range casts to a named member.
        /// </summary>
        public enum ColorMode
        {
            Rotation = 0,
            Red = 1,
            Orange = 2,
            Yellow = 3,
            Green = 4,
            Blue = 5,
            Indigo = 6,
            Purple = 7,
            White = 8
        }

        public int Breathing_Illumination_Run_All_Counts = 0;
        public int Breathing_Illumination_Run_All_Value = 10;

        public int Breathing_Illumination_Run_SLI_Counts = 0;
        public int Breathing_Illumination_Run_SLI_Value = 10;

        public int Breathing_Illumination_Run_GTX1_Counts = 0;
        public int Breathing_Illumination_Run_GTX1_Value = 10;

        public int Breathing_Illumination_Run_GTX2_Counts = 0;
        public int Breathing_Illumination_Run_GTX2_Value = 10;

        /// <summary>
        /// The VeryCool state machine stepped by Monitor uses these four fields. The run phase
        /// lasts while Fan_VeryCool_Status is true, then the wait phase lasts while
        /// Fan_VeryCool_WaitNext_Status is true. VeryCool starts the run phase and VeryCool_Reset
        /// clears both phases.
        /// </summary>
        public int Fan_VeryCool_Run_Counts = 0;
        public int Fan_VeryCool_WaitNext_Counts = 0;

        public bool Fan_VeryCool_Status = false;
        public bool Fan_VeryCool_WaitNext_Status = false;
        public bool Fan_Snow = false;

        /// <summary>
        /// Compare_Support_VGA sets these to true when any matched table line gives a Gaming or OC
        /// clock of 0. Nothing in this class sets them back to false, so they stay true across
        /// later scans.
        /// </summary>
        public bool Default_GamingMode = false;
        public bool Default_OCMode = false;

        public bool Color_VGA_Mode = false;

        public bool VR_VGA_Support = false;

        /// <summary>
        /// While true, the three Set_*_Mode methods still reset VeryCool when not called with
        /// bAuto, but send nothing to either wrapper.
        /// </summary>
        public bool Set_Mode_Restart = false;

        /// <summary>
        /// Monitor overwrites this with each desktop monitor's DeviceID, reshaped from the
        /// DesktopMonitor form into the \\.\DISPLAY form.
        /// </summary>
        public string Main_Display = @"\\\\.\\DISPLAYxx";
        /// <summary>
        /// Filled by Compare_Support_VGA and read by Init_VGA. After de-duplication the field may
        /// be pointed at a new list instance, so a reference taken earlier can end up holding the
        /// old, cleared list.
        /// </summary>
        public List<VGA_AdapterSettings> List_VGA_AdapterSettings = new List<VGA_AdapterSettings>();

        /// <summary>
        /// Only Monitor takes this lock, so it serializes overlapping Monitor calls but does not
        /// guard the other methods that touch the same fields.
        /// </summary>
        object locker = new object();

        public Class_Fun_VGA()
        {
        }

        /// <summary>
        /// Returns only adapters that have both a Name and a PNPDeviceID and whose name passes the
        /// vendor-name filter. The result is the shared List_WMI_VGA field, not a copy.
        /// </summary>
        public List<WMI_VGA> GetWMI()
        {
            // Clearing first means a scan that fails partway leaves only the adapters found before
            // the failure, never entries from an earlier call.
            List_WMI_VGA.Clear();
            try
            {
                // The whole scan sits in one try block. An adapter without a name or device ID is
                // skipped; any other exception on an adapter, such as an ID too short for the
                // expected markers, stops the scan there. Adapters already added stay in the list
                // and no error reaches the caller.
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_VideoController");
                foreach (ManagementObject manage in query.Get())
                {
                    if (manage["Name"] == null || manage["PNPDeviceID"] == null) continue;
                    WMI_VGA Temp_VGA = new WMI_VGA();
                    Temp_VGA.Name = manage["Name"].ToString();
                    Temp_VGA.PNPDeviceID = manage["PNPDeviceID"].ToString();

                    // Each ID is a fixed-width slice taken right after its marker. For
                    // "PCI\VEN_1234&DEV_5678&SUBSYS_9ABCDEF0&REV_00", VID is 1234 and DID is 5678.
                    // The eight SUBSYS characters 9ABCDEF0 split into SSID 9ABC and SVID DEF0.
                    Temp_VGA.VID = Temp_VGA.PNPDeviceID.Substring(Temp_VGA.PNPDeviceID.IndexOf("VEN_") + 4, 4);
                    Temp_VGA.DID = Temp_VGA.PNPDeviceID.Substring(Temp_VGA.PNPDeviceID.IndexOf("DEV_") + 4, 4);
                    Temp_VGA.SSID = Temp_VGA.PNPDeviceID.Substring(Temp_VGA.PNPDeviceID.IndexOf("SUBSYS_") + 7, 8).Substring(0, 4);
                    Temp_VGA.SVID = Temp_VGA.PNPDeviceID.Substring(Temp_VGA.PNPDeviceID.IndexOf("SUBSYS_") + 7, 8).Substring(4, 4);

                    // The match is a case-insensitive substring test on the upper-cased name. An
                    // adapter whose name contains none of the four words is parsed but never
                    // added.
                    if (Temp_VGA.Name.ToUpper().IndexOf("ATI") > -1 || Temp_VGA.Name.ToUpper().IndexOf("AMD") > -1 || Temp_VGA.Name.ToUpper().IndexOf("RADEON") > -1 || Temp_VGA.Name.ToUpper().IndexOf("NVIDIA") > -1)
                        List_WMI_VGA.Add(Temp_VGA);
                }
            }
            catch { }
            // The list is returned even when WMI failed or found nothing; an empty list, not null,
            // signals no adapters.
            return List_WMI_VGA;
        }

        /// <summary>
        /// For every WMI adapter, reads each line of both tables that starts with the adapter's
        /// "VID|DID|SSID|SVID" key and turns it into a VGA_AdapterSettings entry. It then
        /// de-duplicates the collected entries. Returns true when at least one entry was built, and
        /// false when WMI found nothing or List_Support is null or empty. In that case
        /// List_GraphicsNumber is never scanned.
        /// </summary>
        public bool Compare_Support_VGA(List<string> List_Support, List<string> List_GraphicsNumber)
        {
            // This local shadows the field of the same name, but GetWMI returns that field, so
            // both refer to one list.
            List<WMI_VGA> List_WMI_VGA = GetWMI();
            // List_GraphicsNumber is not part of this test. An empty List_Support returns false
            // even if List_GraphicsNumber would have matched.
            if ((List_WMI_VGA != null) && (List_WMI_VGA.Count > 0) && (List_Support != null) && (List_Support.Count > 0))
            {
                // Settings are rebuilt from scratch on each call. When the guard above fails, the
                // previous contents are left in place.
                List_VGA_AdapterSettings.Clear();
                int temp_Fan_Count = 0;
                for (int i = 0; i < List_WMI_VGA.Count; i++)
                {
                    temp_Fan_Count = 0;
                    for (int j = 0; j < List_Support.Count; j++)
                    {
                        // IndexOf(...) == 0 means the line must begin with the key. Every matching
                        // line adds its own entry, so two lines sharing a key give two entries
                        // that only the de-duplication step below can merge.
                        if (List_Support[j].IndexOf(List_WMI_VGA[i].VID + "|" + List_WMI_VGA[i].DID + "|" + List_WMI_VGA[i].SSID + "|" + List_WMI_VGA[i].SVID) == 0)
                        {
                            string[] Temp_String = List_Support[j].Split('|');
                            string Temp_Summary = "";
                            // List_Support layout: fields 0-3 are the key, 4 is the name, 5-7 are
                            // the OC, Gaming and Silent clocks, 8 is the type, 9 is the fan point
                            // count, and fan pairs start at 10. Lines with 10 fields or fewer are
                            // ignored.
                            if (Temp_String.Length > 10)
                            {
                                VGA_AdapterSettings Temp_Adapter = new VGA_AdapterSettings();
                                Temp_Adapter.BIOSNumber = "";
                                Temp_Adapter.AdapterName = Temp_String[4];
                                Temp_Adapter.PNPString = List_WMI_VGA[i].PNPDeviceID;

                                // These int.Parse calls are outside any try block, so a
                                // non-numeric field throws a FormatException out of
                                // Compare_Support_VGA, leaving the list partly rebuilt.
                                Temp_Adapter.Clock_OC = int.Parse(Temp_String[5]);
                                Temp_Adapter.Clock_Gaming = int.Parse(Temp_String[6]);
                                Temp_Adapter.Clock_Silent = int.Parse(Temp_String[7]);
                                Temp_Adapter.AdapterType = Temp_String[8];
                                Temp_Adapter.Memory_OC = 0;
                                Temp_Adapter.Memory_Gaming = 0;
                                Temp_Adapter.Memory_Silent = 0;
                                Temp_Adapter.bZero_Fan = false;
                                Temp_Adapter.iControlColorLED = 0;

                                Temp_Adapter.Support_OC = true;
                                Temp_Adapter.Support_Gaming = true;
                                Temp_Adapter.Support_Silent = true;

                                Temp_Adapter.iPower_Limit = 100;

                                Temp_Adapter.bControlLED = false;
                                // A clock of -1 marks that mode as unsupported for this adapter. A
                                // clock of 0 keeps the mode supported but sets the matching
                                // class-wide Default_* flag.
                                if (Temp_Adapter.Clock_OC == -1) Temp_Adapter.Support_OC = false;
                                if (Temp_Adapter.Clock_Gaming == -1) Temp_Adapter.Support_Gaming = false;
                                if (Temp_Adapter.Clock_Silent == -1) Temp_Adapter.Support_Silent = false;
                                if (Temp_Adapter.Clock_Gaming == 0) Default_GamingMode = true;
                                if (Temp_Adapter.Clock_OC == 0) Default_OCMode = true;


                                Temp_Summary = String.Format("({0} {1} {2})", Temp_String[5], Temp_String[6], Temp_String[7]);
                                // Field 9 gives n, the number of temperature and RPM pairs that
                                // start at field 10.
                                temp_Fan_Count = int.Parse(Temp_String[9]);

                                bool Temp_Fan_Fields_Complete = true;
                                if (temp_Fan_Count > 0)
                                {
                                    // The line must hold at least 10 + 2n fields. For n = 3 it
                                    // needs 16 fields and reads pairs (10,11), (12,13) and
                                    // (14,15). A shorter line keeps the adapter but leaves
                                    // VGA_FanSetting unassigned and sets Temp_Fan_Fields_Complete
                                    // to false.
                                    if (Temp_String.Length >= (10 + temp_Fan_Count * 2))
                                    {
                                        VGA_FanSetting[] Temp_Array = new VGA_FanSetting[temp_Fan_Count];
                                        for (int k = 0; k < temp_Fan_Count; k++)
                                        {
                                            Temp_Array[k] = new VGA_FanSetting();
                                            Temp_Array[k].Temperature = int.Parse(Temp_String[10 + 2 * k]);
                                            Temp_Array[k].RPM_Percent = int.Parse(Temp_String[10 + 2 * k + 1]);
                                        }
                                        Temp_Adapter.VGA_FanSetting = Temp_Array;
                                    }
                                    else Temp_Fan_Fields_Complete = false;
                                }

                                // Fields 16 onward sit at fixed positions whatever n is. With
                                // three fan points, the pairs end at field 15, just before them.
                                // Each optional group is read only when the line is long enough to
                                // contain its last field.
                                if (Temp_String.Length > 17)
                                {
                                    Temp_Adapter.bControlFan = int.Parse(Temp_String[16]) == 1;
                                    // The same field feeds both values: "2" makes bControlLED true
                                    // and stores 2 in iControlColorLED, while "0" leaves LED
                                    // control off.
                                    Temp_Adapter.bControlLED = int.Parse(Temp_String[17]) >= 1;
                                    Temp_Adapter.iControlColorLED = int.Parse(Temp_String[17]);
                                }
                                if (Temp_String.Length > 20)
                                {
                                    Temp_Adapter.Memory_OC = int.Parse(Temp_String[18]);
                                    Temp_Adapter.Memory_Gaming = int.Parse(Temp_String[19]);
                                    Temp_Adapter.Memory_Silent = int.Parse(Temp_String[20]);
                                }
                                if (Temp_String.Length > 21)
                                {
                                    Temp_Adapter.bNewClockSetting = int.Parse(Temp_String[21]) == 1;
                                }
                                if (Temp_String.Length > 22)
                                {
                                    Temp_Adapter.bZero_Fan = int.Parse(Temp_String[22]) == 1;
                                }
                                if (Temp_String.Length > 23)
                                {
                                    // Parsing with App.CultureInfoUS makes a value such as "97.5"
                                    // read the same on systems whose culture uses a comma as the
                                    // decimal separator. Without field 23 the limit stays at 100.
                                    Temp_Adapter.iPower_Limit = float.Parse(Temp_String[23], App.CultureInfoUS);
                                }
                                if (Temp_String.Length > 24)
                                {
                                    Temp_Adapter.bNewVoltageGet = int.Parse(Temp_String[24]) == 1;
                                }
                                // The entry is added before the fan summary is built, so every
                                // line that parsed this far produces an adapter regardless of its
                                // fan fields.
                                List_VGA_AdapterSettings.Add(Temp_Adapter);
                                if (Temp_Fan_Fields_Complete)
                                {
                                    for (int k = 0; k < Temp_Adapter.VGA_FanSetting.Length; k++)
                                    {
                                        if (k == 0)
                                            Temp_Summary += " (" + Temp_Adapter.VGA_FanSetting[k].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[k].RPM_Percent + "%, ";
                                        else if (k == Temp_Adapter.VGA_FanSetting.Length - 1)
                                            Temp_Summary += Temp_Adapter.VGA_FanSetting[k].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[k].RPM_Percent + "%";
                                        else
                                            Temp_Summary += Temp_Adapter.VGA_FanSetting[k].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[k].RPM_Percent + "%, ";
                                    }
                                }
                            }
                        }
                    }

                    // The second table uses the same key, but every field after it is shifted one
                    // place right to make room for BIOSNumber at field 4. Matching lines here add
                    // entries alongside, not instead of, those from List_Support.
                    for (int k = 0; k < List_GraphicsNumber.Count; k++)
                    {
                        if (List_GraphicsNumber[k].IndexOf(List_WMI_VGA[i].VID + "|" + List_WMI_VGA[i].DID + "|" + List_WMI_VGA[i].SSID + "|" + List_WMI_VGA[i].SVID) == 0)
                        {
                            string[] Temp_String = List_GraphicsNumber[k].Split('|');
                            string Temp_Summary = "";
                            // The threshold is 11 here, one more than in the first table, because
                            // of the extra leading field.
                            if (Temp_String.Length > 11)
                            {
                                VGA_AdapterSettings Temp_Adapter = new VGA_AdapterSettings();
                                // First-table entries get an empty BIOSNumber, so de-duplication
                                // compares them only with other empty-BIOSNumber entries.
                                Temp_Adapter.BIOSNumber = Temp_String[4];
                                Temp_Adapter.AdapterName = Temp_String[5];
                                Temp_Adapter.PNPString = List_WMI_VGA[i].PNPDeviceID;

                                Temp_Adapter.Clock_OC = int.Parse(Temp_String[6]);
                                Temp_Adapter.Clock_Gaming = int.Parse(Temp_String[7]);
                                Temp_Adapter.Clock_Silent = int.Parse(Temp_String[8]);
                                Temp_Adapter.AdapterType = Temp_String[9];
                                Temp_Adapter.Voltage_OC = 0;
                                Temp_Adapter.Voltage_Gaming = 0;
                                Temp_Adapter.Voltage_Silent = 0;

                                Temp_Adapter.Memory_OC = 0;
                                Temp_Adapter.Memory_Gaming = 0;
                                Temp_Adapter.Memory_Silent = 0;

                                Temp_Adapter.bZero_Fan = false;
                                Temp_Adapter.iControlColorLED = 0;

                                Temp_Adapter.Support_OC = true;
                                Temp_Adapter.Support_Gaming = true;
                                Temp_Adapter.Support_Silent = true;

                                Temp_Adapter.iPower_Limit = 100;

                                Temp_Adapter.bControlLED = false;

                                if (Temp_Adapter.Clock_OC == -1) Temp_Adapter.Support_OC = false;
                                if (Temp_Adapter.Clock_Gaming == -1) Temp_Adapter.Support_Gaming = false;
                                if (Temp_Adapter.Clock_Silent == -1) Temp_Adapter.Support_Silent = false;
                                if (Temp_Adapter.Clock_Gaming == 0) Default_GamingMode = true;
                                if (Temp_Adapter.Clock_OC == 0) Default_OCMode = true;

                                Temp_Summary = String.Format("({0} {1} {2})", Temp_String[6], Temp_String[7], Temp_String[8]);
                                temp_Fan_Count = int.Parse(Temp_String[10]);

                                bool Temp_Fan_Fields_Complete = true;
                                if (temp_Fan_Count > 0)
                                {
                                    // Same rule as the first table, moved by one: n fan pairs need
                                    // at least 11 + 2n fields and start at field 11. For n = 2
                                    // that is fields 11 to 14 in a line of at least 15 fields.
                                    if (Temp_String.Length >= (11 + temp_Fan_Count * 2))
                                    {
                                        VGA_FanSetting[] Temp_Array = new VGA_FanSetting[temp_Fan_Count];
                                        for (int l = 0; l < temp_Fan_Count; l++)
                                        {
                                            Temp_Array[l] = new VGA_FanSetting();
                                            Temp_Array[l].Temperature = int.Parse(Temp_String[11 + 2 * l]);
                                            Temp_Array[l].RPM_Percent = int.Parse(Temp_String[11 + 2 * l + 1]);
                                        }
                                        Temp_Adapter.VGA_FanSetting = Temp_Array;
                                    }
                                    else Temp_Fan_Fields_Complete = false;
                                }
                                // The optional fields run from 17 to 24 and mirror the first
                                // table's 16 to 23. This table has no counterpart of the first
                                // table's field 24, so bNewVoltageGet is never set from it.
                                if (Temp_String.Length > 18)
                                {
                                    Temp_Adapter.bControlFan = int.Parse(Temp_String[17]) == 1;
                                    Temp_Adapter.bControlLED = int.Parse(Temp_String[18]) >= 1;
                                    Temp_Adapter.iControlColorLED = int.Parse(Temp_String[18]);
                                }
                                if (Temp_String.Length > 21)
                                {
                                    Temp_Adapter.Memory_OC = int.Parse(Temp_String[19]);
                                    Temp_Adapter.Memory_Gaming = int.Parse(Temp_String[20]);
                                    Temp_Adapter.Memory_Silent = int.Parse(Temp_String[21]);
                                }
                                if (Temp_String.Length > 22)
                                {
                                    Temp_Adapter.bNewClockSetting = int.Parse(Temp_String[22]) == 1;
                                }
                                if (Temp_String.Length > 23)
                                {
                                    Temp_Adapter.bZero_Fan = int.Parse(Temp_String[23]) == 1;
                                }
                                if (Temp_String.Length > 24)
                                {
                                    Temp_Adapter.iPower_Limit = float.Parse(Temp_String[24], App.CultureInfoUS);
                                }
                                List_VGA_AdapterSettings.Add(Temp_Adapter);
                                if (Temp_Fan_Fields_Complete)
                                {
                                    for (int l = 0; l < Temp_Adapter.VGA_FanSetting.Length; l++)
                                    {
                                        if (l == 0)
                                            Temp_Summary += " (" + Temp_Adapter.VGA_FanSetting[l].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[l].RPM_Percent + "%, ";
                                        else if (l == Temp_Adapter.VGA_FanSetting.Length - 1)
                                            Temp_Summary += Temp_Adapter.VGA_FanSetting[l].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[l].RPM_Percent + "%";
                                        else
                                            Temp_Summary += Temp_Adapter.VGA_FanSetting[l].Temperature + "℃ : " + Temp_Adapter.VGA_FanSetting[l].RPM_Percent + "%, ";
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when the earlier guard passed. Builds temp by skipping entries
                // whose PNP string contains VEN_1002 and keeping the first of any entries that are
                // duplicates.
                if ((List_VGA_AdapterSettings != null) && (List_VGA_AdapterSettings.Count > 0))
                {
                    //找到那些顯卡 將殘留在系統中的AMD顯卡 從偵測出來的清單中移除。
                    List<VGA_AdapterSettings> temp = new List<VGA_AdapterSettings>();
                    bool exist;
                    for (int i = 0; i < List_VGA_AdapterSettings.Count; i++)
                    {
                        // Entries matching this vendor string are left out of temp entirely. They
                        // survive only through the fallback below, when temp ends up empty.
                        if (List_VGA_AdapterSettings[i].PNPString.IndexOf("VEN_1002") > -1)
                        {
                            //Do nothing
                        }
                        else
                        {
                            exist = false;
                            for (int j = 0; j < temp.Count; j++)
                            {
                                if (temp[j].BIOSNumber == List_VGA_AdapterSettings[i].BIOSNumber)
                                {
                                    // Two entries count as the same device when their BIOSNumber
                                    // matches and their PNP strings agree up to the last
                                    // backslash. For example, "PCI\VEN_x&DEV_y\4&AB&0&0008"
                                    // compares only "PCI\VEN_x&DEV_y", so the instance suffix is
                                    // ignored.
                                    if (temp[j].PNPString.Substring(0, temp[j].PNPString.LastIndexOf('\\')) == List_VGA_AdapterSettings[i].PNPString.Substring(0, List_VGA_AdapterSettings[i].PNPString.LastIndexOf('\\')))
                                        exist = true;
                                }
                            }
                            if (!exist)
                                temp.Add(List_VGA_AdapterSettings[i]);
                        }
                    }
                    // If every entry was skipped, for instance because all contained VEN_1002, the
                    // original list is kept as it is, duplicates included. Otherwise the field is
                    // pointed at temp.
                    if (temp.Count > 0)
                    {
                        List_VGA_AdapterSettings.Clear();
                        List_VGA_AdapterSettings = temp;
                    }
                    // True is returned whether or not the filtered list replaced the original, as
                    // long as some entry was built.
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Creates and initializes a wrapper for each vendor prefix found at the start of an
        /// adapter's PNP string. Returns false if a vendor that is present failed to initialize or
        /// if no supported index was reported. An empty settings list leaves List_Support_Index
        /// unchanged, so the result then depends on an earlier call.
        /// </summary>
        public bool Init_VGA()
        {
            if (List_VGA_AdapterSettings != null)
            {
                bool AMD_Support = false;
                bool NVIDIA_Support = false;
                for (int i = 0; i < List_VGA_AdapterSettings.Count; i++)
                {
                    if (List_VGA_AdapterSettings[i].PNPString.IndexOf("PCI\\VEN_1002") == 0)
                    {
                        AMD_Support = true;
                        // A wrapper is rebuilt only when it is missing or its last initialization
                        // failed. After one success, further adapters of the same vendor in this
                        // loop, and later Init_VGA calls, reuse it.
                        if (ADL_FN == null || (ADL_FN != null && !Init_VGA_AMD_Status))
                        {
                            ADL_FN = new Class_ADL_FN(this);
                            Init_VGA_AMD_Status = ADL_FN.Init_ADL_Fn();
                            // Each new wrapper replaces List_Support_Index even if its
                            // initialization failed. With both vendors present, whichever was
                            // initialized last decides the final list.
                            List_Support_Index = ADL_FN.List_Support_Index;
                        }
                    }
                    else if (List_VGA_AdapterSettings[i].PNPString.IndexOf("PCI\\VEN_10DE") == 0)
                    {
                        NVIDIA_Support = true;
                        if (NDA_FN == null || (NDA_FN != null && !Init_VGA_NVIDIA_Status))
                        {
                            NDA_FN = new Class_NDA_FN(this);
                            Init_VGA_NVIDIA_Status = NDA_FN.Init_NDA_Fn();
                            List_Support_Index = NDA_FN.List_Support_Index;
                        }
                    }
                }
                // The checks run only after the loop, so both vendors get a chance to initialize
                // before either failure is reported.
                if (AMD_Support && !Init_VGA_AMD_Status)
                    return false;
                if (NVIDIA_Support && !Init_VGA_NVIDIA_Status)
                    return false;
                if (List_Support_Index.Count == 0)
                    return false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// A polling step run under locker. It refreshes Main_Display from WMI, lets each ready
        /// wrapper run its own Monitor, and advances the VeryCool counters by one tick per call.
        /// </summary>
        public void Monitor()
        {
            lock (locker)
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DesktopMonitor");

                // Every monitor that has a DeviceID overwrites Main_Display, so the last one WMI
                // returns wins. "DesktopMonitor1" becomes "\\.\DISPLAY1". Unlike in GetWMI, a WMI
                // failure here is not caught and leaves Monitor.
                foreach (ManagementObject manage in query.Get())
                    if (manage["DeviceID"] != null)
                    {
                        Main_Display = manage["DeviceID"].ToString();
                        Main_Display = Main_Display.Replace(@"DesktopMonitor", @"\\.\DISPLAY");
                    }
                query.Dispose();

                // Both wrappers are polled when both are ready. Neither call depends on the other.
                if (ADL_FN != null && Init_VGA_AMD_Status)
                {
                    ADL_FN.Monitor();
                }
                if (NDA_FN != null && Init_VGA_NVIDIA_Status)
                {
                    NDA_FN.Monitor();
                }
                // Trace after VeryCool(): calls 1 to 30 raise Run_Counts to 30, and on call 31 the
                // count reaches 31 and the run phase ends. The same call enters the wait block
                // below, so WaitNext_Counts is already 1. The wait phase then ends 300 calls
                // later, when the count first exceeds 300.
                if (Fan_VeryCool_Status)
                {
                    Fan_VeryCool_Run_Counts++;
                    if (Fan_VeryCool_Run_Counts > 30)
                    {
                        Fan_VeryCool_Status = false;
                        Fan_VeryCool_Run_Counts = 0;
                        Fan_VeryCool_WaitNext_Status = true;
                    }
                }
                if (Fan_VeryCool_WaitNext_Status)
                {
                    Fan_VeryCool_WaitNext_Counts++;
                    if (Fan_VeryCool_WaitNext_Counts > 300)
                    {
                        Fan_VeryCool_WaitNext_Counts = 0;
                        Fan_VeryCool_WaitNext_Status = false;
                    }
                }
            }
        }

        /// <summary>
        /// Restarts only the run phase. A wait phase still in progress keeps its counter and flag
        /// and goes on counting alongside.
        /// </summary>
        public void VeryCool()
        {
            Fan_VeryCool_Run_Counts = 0;
            Fan_VeryCool_Status = true;
        }

        /// <summary>
        /// Clears both phases and both counters. The three Set_*_Mode methods call this when
        /// invoked with bAuto false.
        /// </summary>
        public void VeryCool_Reset()
        {
            Fan_VeryCool_Run_Counts = 0;
            Fan_VeryCool_WaitNext_Counts = 0;
            Fan_VeryCool_Status = false;
            Fan_VeryCool_WaitNext_Status = false;
        }

        /// <summary>
        /// Forwards the same state to every wrapper that is initialized, so a system with both
        /// vendors updates both.
        /// </summary>
        public void Set_ZeroFrozr(bool state)
        {
            if (NDA_FN != null && Init_VGA_NVIDIA_Status)
                NDA_FN.Set_ZeroFrozr(state);
            if (ADL_FN != null && Init_VGA_AMD_Status)
                ADL_FN.Set_ZeroFrozr(state);
        }

        /// <summary>
        /// bAuto = true keeps any VeryCool phase running. The reset happens before the
        /// Set_Mode_Restart check, so it still occurs when the mode change itself is blocked.
        /// Set_Gaming_Mode and Set_Silent_Mode follow the same steps.
        /// </summary>
        public void Set_OC_Mode(bool bAuto = false)
        {
            if (!bAuto)
                VeryCool_Reset();
            if (!Set_Mode_Restart)
            {
                if (Init_VGA_AMD_Status && ADL_FN != null) ADL_FN.Set_OC_Mode();
                if (Init_VGA_NVIDIA_Status && NDA_FN != null) NDA_FN.Set_OC_Mode();
            }
        }

        public void Set_Gaming_Mode(bool bAuto = false)
        {
            if (!bAuto)
                VeryCool_Reset();
            if (!Set_Mode_Restart)
            {
                if (Init_VGA_AMD_Status && ADL_FN != null) ADL_FN.Set_Gaming_Mode();
                if (Init_VGA_NVIDIA_Status && NDA_FN != null) NDA_FN.Set_Gaming_Mode();
            }
        }

        public void Set_Silent_Mode(bool bAuto = false)
        {
            if (!bAuto)
                VeryCool_Reset();
            if (!Set_Mode_Restart)
            {
                if (Init_VGA_AMD_Status && ADL_FN != null) ADL_FN.Set_Silent_Mode();
                if (Init_VGA_NVIDIA_Status && NDA_FN != null) NDA_FN.Set_Silent_Mode();
            }
        }

        public bool Get_G_Sync_State()
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
            {
                return NDA_FN.Get_G_Sync_State();
            }
            return false;
        }

        public void Set_G_Sync_State(bool state)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_G_Sync_State(state);
        }

        /// <summary>
        /// The single-int overload of each zone reaches NDA_FN only, and the cmd-based overload
        /// below reaches ADL_FN only, so the overload a caller picks decides which wrapper can
        /// respond.
        /// </summary>
        public void Set_IlluminationAll(int value)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationAll(value);
        }

        /// <summary>
        /// Parameters pass through unchanged. Unlike the color variants, no channel rescaling
        /// happens here.
        /// </summary>
        public void Set_IlluminationAll(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int chgtime = 4, int darktime = 0, int duty = 0, bool One = false)
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationAll(cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        /// <summary>
        /// Each color channel is reduced with r / 8 + 1 before forwarding, using integer division.
        /// The default 32 becomes 5, 255 becomes 32 and 0 becomes 1, so the wrappers receive 1 to
        /// 32 for inputs 0 to 255.
        /// </summary>
        public void Set_IlluminationAllColor_RGB(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int time = 4, int darktime = 0, int bright = 0, int r = 32, int g = 32, int b = 32, bool One = false)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationAllColor_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One);
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationAllColor_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One);
        }

        /// <summary>
        /// Same channel rescaling as the RGB variants, applied identically for both wrappers.
        /// </summary>
        public void Set_IlluminationAllColor_Music(int led, int bright, int r, int g, int b)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationAllColor_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationAllColor_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
        }

        public void Set_IlluminationSLI(int value)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationSLI(value);
        }

        public void Set_IlluminationGTX1(int value)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationGTX1(value);
        }

        public void Set_IlluminationGTX1(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int chgtime = 4, int darktime = 0, int duty = 0, bool One = false)
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationGTX1(cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        public void Set_IlluminationGTX1Color_RGB(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int time = 4, int darktime = 0, int bright = 0, int r = 32, int g = 32, int b = 32, bool One = false)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationGTX1Color_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One);
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationGTX1Color_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One);
        }

        public void Set_IlluminationGTX1Color_Music(int led, int bright, int r, int g, int b)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationGTX1Color_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationGTX1Color_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
        }

        public void Set_IlluminationGTX2(int value)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationGTX2(value);
        }

        public void Set_IlluminationGTX2(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int chgtime = 4, int darktime = 0, int duty = 0, bool One = false)
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationGTX2(cmd, led1, led2, ontime, offtime, chgtime, darktime, duty, One);
        }

        /// <summary>
        /// Returns true as soon as NDA_FN is used, without also calling ADL_FN. Otherwise it
        /// returns ADL_FN's own result, and this ADL path requires only a non-null ADL_FN, not
        /// Init_VGA_AMD_Status.
        /// </summary>
        public bool Set_IlluminationGTX2Color_RGB(int cmd, int led1, int led2, int ontime = 0, int offtime = 0, int time = 4, int darktime = 0, int bright = 0, int r = 32, int g = 32, int b = 32, bool One = false)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
            {
                NDA_FN.Set_IlluminationGTX2Color_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One);
                return true;
            }
            return (ADL_FN != null && ADL_FN.Set_IlluminationGTX2Color_RGB(cmd, led1, led2, ontime, offtime, time, darktime, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1, One));
        }

        public void Set_IlluminationGTX2Color_Music(int led, int bright, int r, int g, int b)
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                NDA_FN.Set_IlluminationGTX2Color_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
            if (Init_VGA_AMD_Status && ADL_FN != null)
                ADL_FN.Set_IlluminationGTX2Color_Music(led, bright, r / 8 + 1, g / 8 + 1, b / 8 + 1);
        }

        /// <summary>
        /// 100 is what the caller sees whenever NDA_FN is not ready, including on systems that have
        /// only ADL_FN.
        /// </summary>
        public int Get_Illumination()
        {
            if (Init_VGA_NVIDIA_Status && NDA_FN != null)
                return NDA_FN.Get_Illumination();
            return 100;
        }

        /// <summary>
        /// The three one-shot checks query ADL_FN only. Without a ready ADL_FN they report false.
        /// </summary>
        public bool CheckLEDOneShotOverAll()
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                return ADL_FN.CheckLEDOneShotOverAll();
            return false;
        }

        public bool CheckLEDOneShotOverVGA1()
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                return ADL_FN.CheckLEDOneShotOverVGA1();
            return false;
        }

        public bool CheckLEDOneShotOverVGA2()
        {
            if (Init_VGA_AMD_Status && ADL_FN != null)
                return ADL_FN.CheckLEDOneShotOverVGA2();
            return false;
        }

        /// <summary>
        /// ADL_FN is tried first. When it is ready with MainAdapterIndex above -1, NDA_FN is never
        /// consulted. AdapterIndex is used as-is to index Array_GraphicsInfo, so the caller must
        /// pass an index valid for that wrapper's array.
        /// </summary>
        public int GetCurrentGPUClock(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Array_GraphicsInfo[AdapterIndex].GPU_Clock_Current;
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Array_GraphicsInfo[AdapterIndex].GPU_Clock_Current;
            else
                return 0;
        }

        /// <summary>
        /// Takes no adapter index. The ADL path returns the constant 999 without querying the
        /// wrapper, and the NDA path asks for the clock of NDA_FN.MainAdapterIndex.
        /// </summary>
        public int GetGPUClockSet()
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return 999;
            if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_GPUClock(NDA_FN.MainAdapterIndex);
            return 0;
        }

        public int Get_GPU_Usage(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Array_GraphicsInfo[AdapterIndex].GPU_Usage;
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Array_GraphicsInfo[AdapterIndex].GPU_Usage;
            else
                return 0;
        }

        public int Get_Performance(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_Performance(AdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_Performance(AdapterIndex);
            return 0;
        }

        public int Get_Temperature(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_Temperature(AdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_Temperature(AdapterIndex);
            return 0;
        }

        public int Get_Current_Fan(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_GetFanSpeed(AdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_GetFanSpeed(AdapterIndex);
            return 0;
        }

        /// <summary>
        /// The two wrappers are queried through differently named methods, Get_Current_Vol and
        /// Get_GetVoltage, but both results come back as float.
        /// </summary>
        public float Get_Current_Vol(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_Current_Vol(AdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_GetVoltage(AdapterIndex);
            return 0;
        }

        /// <summary>
        /// Always reports the ready wrapper's MainAdapterIndex, since the caller cannot choose an
        /// adapter.
        /// </summary>
        public int Get_Noise_Level()
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_Noise_Level(ADL_FN.MainAdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_Noise_Level(NDA_FN.MainAdapterIndex);
            return 0;
        }

        /// <summary>
        /// The wrappers expose this value under different member names, Memory_Clock and
        /// VRAM_Clock_Current, read from the same AdapterIndex slot.
        /// </summary>
        public int GetCurrentVRAMClock(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Array_GraphicsInfo[AdapterIndex].Memory_Clock;
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Array_GraphicsInfo[AdapterIndex].VRAM_Clock_Current;
            else
                return 0;
        }

        public int Get_VRAM_Performance(int AdapterIndex)
        {
            if (ADL_FN != null && Init_VGA_AMD_Status && ADL_FN.MainAdapterIndex > -1)
                return ADL_FN.Get_VRAM_Performance(AdapterIndex);
            else if (NDA_FN != null && Init_VGA_NVIDIA_Status && NDA_FN.MainAdapterIndex > -1)
                return NDA_FN.Get_VRAM_Performance(AdapterIndex);
            return 0;
        }

        /// <summary>
        /// Tears down only wrappers whose initialization succeeded. The references and status flags
        /// are not cleared here, so methods called afterwards still pass their readiness checks.
        /// </summary>
        public void Destroy()
        {
            if (ADL_FN != null && Init_VGA_AMD_Status)
            {
                ADL_FN.Destroy_ADL_Fn();
            }
            if (NDA_FN != null && Init_VGA_NVIDIA_Status)
                NDA_FN.Destroy_NDA_Fn();
        }
    }
}
