using System;
using System.Collections.Generic;

namespace NORMEDEX
{
    /// <summary>
    /// What the AMD and NVIDIA back ends share: which adapters of the vendor library have settings
    /// in Class_Fun_VGA.List_VGA_AdapterSettings, the main adapter, the modes, the fan and the
    /// shutdown. Each back end supplies its library's calls.
    /// </summary>
    public abstract class Class_VGA_FN
    {
        protected Class_Fun_VGA Fun_VGA;

        /// <summary>
        /// Library indexes of the adapters that have settings.
        /// </summary>
        public List<int> List_Support_Index = new List<int>();

        /// <summary>
        /// The supported adapter showing Class_Fun_VGA.Main_Display, else the first supported one;
        /// -1 before a successful start.
        /// </summary>
        public int MainAdapterIndex = -1;

        /// <summary>
        /// Settings by library index; null where the adapter is not supported.
        /// </summary>
        protected VGA_AdapterSettings[] Array_Settings = new VGA_AdapterSettings[0];

        /// <summary>
        /// Fan percentage last written by library index; -1 while the card controls its fan.
        /// </summary>
        private int[] Array_FanPercent = new int[0];

        private bool bZeroFrozr = false;

        protected Class_VGA_FN(Class_Fun_VGA Fun_VGA)
        {
            this.Fun_VGA = Fun_VGA;
        }

        protected abstract bool Lib_Initialize();
        protected abstract int Lib_AdapterCount();
        protected abstract string Lib_PNPString(int iAdapterIndex);
        protected abstract string Lib_BIOSVersion(int iAdapterIndex);
        protected abstract string Lib_DisplayName(int iAdapterIndex);
        protected abstract void Lib_SetOffsets(int iAdapterIndex, int iClock, int iMemory);
        /// <summary>
        /// A percentage of -1 hands the fan back to the card.
        /// </summary>
        protected abstract void Lib_SetFan(int iAdapterIndex, int iPercent);
        protected abstract void Lib_SetZeroFan(int iAdapterIndex, bool bOn);
        protected abstract void Read_GraphicsInfo(int iAdapterIndex);
        protected abstract void Lib_Unload();
        public abstract int Get_Temperature(int iAdapterIndex);

        /// <summary>
        /// Starts the library and takes each of its adapters whose device path (the PNP string up
        /// to its last backslash, as Compare_Support_VGA prunes them) is listed: a line for its
        /// BIOS number goes before a line without one. With no adapter taken the library is shut
        /// down again and false is returned.
        /// </summary>
        protected bool Init_Fn()
        {
            if (!Lib_Initialize())
                return false;
            int iCount = Lib_AdapterCount();
            Array_Settings = new VGA_AdapterSettings[iCount];
            Array_FanPercent = new int[iCount];
            for (int i = 0; i < iCount; i++)
            {
                Array_FanPercent[i] = -1;
                string sPath = Device_Path(Lib_PNPString(i));
                string sBIOS = Lib_BIOSVersion(i);
                Predicate<VGA_AdapterSettings> Same_Card = Settings => string.Equals(Device_Path(Settings.PNPString), sPath, StringComparison.OrdinalIgnoreCase);
                Array_Settings[i] = Fun_VGA.List_VGA_AdapterSettings.Find(Settings => Same_Card(Settings) && Settings.BIOSNumber == sBIOS)
                                    ?? Fun_VGA.List_VGA_AdapterSettings.Find(Settings => Same_Card(Settings) && Settings.BIOSNumber == "");
                if (Array_Settings[i] != null)
                    List_Support_Index.Add(i);
            }
            if (List_Support_Index.Count == 0)
            {
                Lib_Unload();
                return false;
            }
            MainAdapterIndex = List_Support_Index[0];
            return true;
        }

        private static string Device_Path(string sPNP)
        {
            return sPNP.Substring(0, Math.Max(0, sPNP.LastIndexOf('\\')));
        }

        /// <summary>
        /// Supported adapters: all for iCard -1, else the iCard-th one if there is one.
        /// </summary>
        protected IEnumerable<int> Cards(int iCard)
        {
            for (int i = 0; i < List_Support_Index.Count; i++)
                if (iCard == -1 || iCard == i)
                    yield return List_Support_Index[i];
        }

        public void Set_OC_Mode()
        {
            Set_Mode(Settings => Settings.Support_OC, Offset => Offset.Clock_OC);
        }

        public void Set_Gaming_Mode()
        {
            Set_Mode(Settings => Settings.Support_Gaming, Offset => Offset.Clock_Gaming);
        }

        public void Set_Silent_Mode()
        {
            Set_Mode(Settings => Settings.Support_Silent, Offset => Offset.Clock_Silent);
        }

        /// <summary>
        /// Writes the mode's clock and memory offsets to every adapter that supports the mode.
        /// </summary>
        private void Set_Mode(Func<VGA_AdapterSettings, bool> Supported, Func<ClockSetting, int> Mode_Offset)
        {
            foreach (int i in List_Support_Index)
                if (Supported(Array_Settings[i]))
                    Lib_SetOffsets(i, Mode_Offset(Array_Settings[i].Clock), Mode_Offset(Array_Settings[i].Memory));
        }

        /// <summary>
        /// Switches the cards' own zero-fan mode, on the adapters whose line allows it.
        /// </summary>
        public void Set_ZeroFrozr(bool state)
        {
            bZeroFrozr = state;
            foreach (int i in List_Support_Index)
                if (Array_Settings[i].bZero_Fan)
                    Lib_SetZeroFan(i, state);
        }

        /// <summary>
        /// Follows the main display, reads each adapter's clocks and usage, and drives its fan:
        /// full speed while VeryCool runs, else the curve when bControlFan, else the card's own.
        /// </summary>
        public void Monitor()
        {
            foreach (int i in List_Support_Index)
            {
                if (string.Equals(Lib_DisplayName(i), Fun_VGA.Main_Display, StringComparison.OrdinalIgnoreCase))
                    MainAdapterIndex = i;
                Read_GraphicsInfo(i);

                int iPercent = -1;
                if (Fun_VGA.Fan_VeryCool_Status)
                    iPercent = 100;
                else if (Array_Settings[i].bControlFan && Array_Settings[i].VGA_FanSetting.Length > 0)
                    iPercent = Fan_Curve(Array_Settings[i], Get_Temperature(i));
                if (iPercent != Array_FanPercent[i])
                {
                    Lib_SetFan(i, iPercent);
                    Array_FanPercent[i] = iPercent;
                }
            }
        }

        /// <summary>
        /// Fan percentage for the temperature, linear between the curve's points. Below the first
        /// point a card in Zero Frozr keeps its own (stopped) fan.
        /// </summary>
        private int Fan_Curve(VGA_AdapterSettings Settings, int iTemperature)
        {
            VGA_FanSetting[] Curve = Settings.VGA_FanSetting;
            if (iTemperature < Curve[0].Temperature)
                return (bZeroFrozr && Settings.bZero_Fan) ? -1 : Curve[0].RPM_Percent;
            for (int k = 1; k < Curve.Length; k++)
                if (iTemperature < Curve[k].Temperature)
                    return Curve[k - 1].RPM_Percent + (Curve[k].RPM_Percent - Curve[k - 1].RPM_Percent) * (iTemperature - Curve[k - 1].Temperature) / (Curve[k].Temperature - Curve[k - 1].Temperature);
            return Curve[Curve.Length - 1].RPM_Percent;
        }

        /// <summary>
        /// Hands fans set by the program back to the cards and shuts the library down.
        /// </summary>
        protected void Destroy_Fn()
        {
            for (int i = 0; i < Array_FanPercent.Length; i++)
                if (Array_FanPercent[i] != -1)
                {
                    Lib_SetFan(i, -1);
                    Array_FanPercent[i] = -1;
                }
            Lib_Unload();
        }
    }
}
