using System;
using System.Collections.Generic;

namespace DalteVel
{
    /// <summary>
    /// State shared by the windows and pages: run status, recorder hotkeys, file locations, the
    /// script list and which item holds focus, and the graphics card found at start.
    /// </summary>
    public static class DataCenter
    {
        public enum StatusFlag { Iddle, Stop }

        /// <summary>
        /// The keys of one recorder hotkey, e.g. Ctrl, Alt and F5, each with its pressed flag.
        /// </summary>
        public class RecordKeys
        {
            public string[] HotKey = new string[0];
            public bool[] Press = new bool[0];
        }

        /// <summary>
        /// One .Q script of ScriptDirectory: its name without extension and its [General] Enable.
        /// </summary>
        public class ScriptInfo
        {
            public string FileName { get; set; }
            public bool IsSelected { get; set; }
        }

        public class DeviceInfo
        {
            public string Name;
            /// <summary>
            /// "VEN_DEV_SUBSYS first four_SUBSYS last four", as GraphicList lists them.
            /// </summary>
            public string PNPDeviceID;

            public DeviceInfo(string Name, string PNPDeviceID)
            {
                this.Name = Name;
                this.PNPDeviceID = PNPDeviceID;
            }
        }

        public static StatusFlag Status = StatusFlag.Iddle;

        /// <summary>
        /// The hotkey texts as the setting dialog shows them, e.g. "Ctrl + Alt + F5".
        /// </summary>
        public static string Recorder_StartKey = string.Empty;
        public static string Recorder_StopKey = string.Empty;
        public static RecordKeys RecStartKeys = new RecordKeys();
        public static RecordKeys RecStopKeys = new RecordKeys();

        /// <summary>
        /// The option INI file, written with [Record] StartKey/StopKey.
        /// </summary>
        public static string OptionFile = AppDomain.CurrentDomain.BaseDirectory + "Option.ini";
        /// <summary>
        /// The folder of the .Q scripts, ending in a separator so that a file name can follow.
        /// </summary>
        public static string ScriptDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Script\";
        public static List<ScriptInfo> List_Script = new List<ScriptInfo>();

        /// <summary>
        /// "ScriptList" while a script item was focused last, with its list index in FocusIndex.
        /// </summary>
        public static string FocusItem = string.Empty;
        public static string FocusIndex = string.Empty;
        /// <summary>
        /// Set while Edit or Delete is being pressed, so that the item losing focus to the button
        /// leaves both enabled.
        /// </summary>
        public static bool ClickEdit = false;
        public static bool ClickDelete = false;

        public static MainWindow _MainWindow;
        public static UC_Page_MacroGenie _UC_Page_MacroGenie;
        public static UC_Page_MacroEditor _UC_Page_MacroEditor;

        public static List<DeviceInfo> List_GraphicsDevicesInfo = new List<DeviceInfo>();
        /// <summary>
        /// The theme set name, empty until Get_GUI_Style finds a card of GraphicList.
        /// </summary>
        public static string Current_Style = string.Empty;
        public static string Current_LCID = string.Empty;

        private static readonly Dictionary<string, string> Dic_KeyText = new Dictionary<string, string>
        {
            { "Oemtilde", "`" }, { "Oem3", "`" }, { "OemMinus", "-" }, { "Oemplus", "=" },
            { "OemOpenBrackets", "[" }, { "Oem4", "[" }, { "OemCloseBrackets", "]" }, { "Oem6", "]" },
            { "OemPipe", "\\" }, { "Oem5", "\\" }, { "OemBackslash", "\\" }, { "Oem102", "\\" },
            { "OemSemicolon", ";" }, { "Oem1", ";" }, { "OemQuotes", "'" }, { "Oem7", "'" },
            { "Oemcomma", "," }, { "OemPeriod", "." }, { "OemQuestion", "/" }, { "Oem2", "/" },
            { "Next", "PageDown" }, { "Prior", "PageUp" }, { "Capital", "CapsLock" }, { "Scroll", "ScrollLock" }
        };

        /// <summary>
        /// Turns a System.Windows.Forms.Keys name into the text of a hotkey box: "D5" gives "5",
        /// "NumPad5" gives "Num5", "OemMinus" gives "-", "Next" gives "PageDown"; other names stay.
        /// The text holds no space or '+', which separate the keys of a hotkey.
        /// </summary>
        public static string GetHotKeyString(string sKey)
        {
            string sText;
            if (sKey.Length == 2 && sKey[0] == 'D' && char.IsDigit(sKey[1]))
                return sKey.Substring(1);
            if (sKey.StartsWith("NumPad"))
                return "Num" + sKey.Substring(6);
            return Dic_KeyText.TryGetValue(sKey, out sText) ? sText : sKey;
        }
    }
}
