using SupportData;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SupportModule
{
    /// <summary>
    /// Loads the LED settings file (LEDSetting.cfg in the folder given to the constructor) into
    /// List_PartItem, which the lighting loops read. The file is plain text: an optional
    /// SelectIndex=N line, then one [Zone] section per zone with Key=Value lines named after the
    /// CPartItem fields; lines starting with ';' are comments.
    /// </summary>
    public class CLEDParser
    {
        public const string CON_FileName = "LEDSetting.cfg";

        /// <summary>
        /// Every lighting zone, in file order.
        /// </summary>
        public static List<CPartItem> List_PartItem = new List<CPartItem>();

        /// <summary>
        /// Index in List_PartItem of the selected zone.
        /// </summary>
        public static int SelectIndex = 0;

        /// <summary>
        /// Why the last ParseLEDFile failed, with the file and line; empty after a success.
        /// </summary>
        public string ErrorMessage = "";

        string CurrentWorkPath = "";

        public CLEDParser(string Path)
        {
            CurrentWorkPath = Path;
        }

        /// <summary>
        /// Reads the file. On any malformed line or zone it returns false, names the line in
        /// ErrorMessage and leaves List_PartItem and SelectIndex as they were.
        /// </summary>
        public bool ParseLEDFile()
        {
            string FilePath = Path.Combine(CurrentWorkPath, CON_FileName);
            ErrorMessage = "";

            if (!File.Exists(FilePath))
            {
                ErrorMessage = FilePath + " not found";
                return false;
            }

            string[] Lines = File.ReadAllLines(FilePath);
            List<CPartItem> List_Zone = new List<CPartItem>();
            CPartItem Zone = null;
            int iSelectIndex = 0;
            int iSelectLine = 0;
            int iZoneLine = 0;
            // Line named in the error: the line being read, or the [Zone] line when a whole zone
            // is checked.
            int iErrorLine = 0;

            try
            {
                for (int iLine = 1; iLine <= Lines.Length; iLine++)
                {
                    string sLine = Lines[iLine - 1].Trim();
                    if (sLine.Length == 0 || sLine.StartsWith(";"))
                        continue;

                    if (sLine == "[Zone]")
                    {
                        iErrorLine = iZoneLine;
                        CheckZone(Zone);
                        Zone = new CPartItem();
                        List_Zone.Add(Zone);
                        iZoneLine = iLine;
                        continue;
                    }

                    iErrorLine = iLine;
                    int iEqual = sLine.IndexOf('=');
                    if (iEqual <= 0)
                        throw new FormatException("expected [Zone] or Key=Value");

                    string sKey = sLine.Substring(0, iEqual).Trim();
                    string sValue = sLine.Substring(iEqual + 1).Trim();

                    if (Zone != null)
                        SetField(Zone, sKey, sValue);
                    else if (sKey == "SelectIndex")
                    {
                        iSelectIndex = ParseInt(sValue);
                        iSelectLine = iLine;
                    }
                    else
                        throw new FormatException("unknown key " + sKey + " before the first [Zone]");
                }

                iErrorLine = iZoneLine;
                CheckZone(Zone);
                iErrorLine = iSelectLine;
                if (List_Zone.Count > 0 && (iSelectIndex < 0 || iSelectIndex >= List_Zone.Count))
                    throw new FormatException("SelectIndex " + iSelectIndex + " is not a zone");
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                ErrorMessage = string.Format("{0} line {1}: {2}", FilePath, iErrorLine, ex.Message);
                return false;
            }

            List_PartItem = List_Zone;
            SelectIndex = iSelectIndex;
            return true;
        }

        /// <summary>
        /// Sets one field of a zone. Lists are comma-separated; ExtendParameter1 holds address
        /// rows separated by ';' or else one list of ints.
        /// </summary>
        private static void SetField(CPartItem Zone, string sKey, string sValue)
        {
            switch (sKey)
            {
                case "ItemType": Zone.ItemType = sValue; break;
                case "LEDEffect": Zone.LEDEffect = bool.Parse(sValue); break;
                case "Chipest": Zone.Chipest = ParseList(sValue, ParseEnum<EnumChipest>); break;
                case "DeviceName": Zone.DeviceName = ParseList(sValue, ParseEnum<EnumDeviceName>); break;
                case "Style": Zone.Style.Style = ParseList(sValue, ParseEnum<EnumStyle>); break;
                case "Style.SelectIndex": Zone.Style.SelectIndex = ParseInt(sValue); break;
                case "MusicStyle": Zone.MusicStyle.Style = ParseList(sValue, ParseEnum<EnumStyle>); break;
                case "MusicStyle.SelectIndex": Zone.MusicStyle.SelectIndex = ParseInt(sValue); break;
                case "ExtendStyle": Zone.ExtendStyle.Style = ParseList(sValue, ParseEnum<EnumStyle>); break;
                case "ExtendStyle.SelectIndex": Zone.ExtendStyle.SelectIndex = ParseInt(sValue); break;
                case "ExtendParameter1":
                    if (sValue.IndexOf(';') >= 0)
                        Zone.ExtendParameter1 = sValue.Split(';').Select(sRow => ParseList(sRow, ParseInt)).ToList();
                    else
                        Zone.ExtendParameter1 = ParseList(sValue, ParseInt);
                    break;
                case "CurrentR": Zone.CurrentR = byte.Parse(sValue, CultureInfo.InvariantCulture); break;
                case "CurrentG": Zone.CurrentG = byte.Parse(sValue, CultureInfo.InvariantCulture); break;
                case "CurrentB": Zone.CurrentB = byte.Parse(sValue, CultureInfo.InvariantCulture); break;
                case "ColorRGBStatus": Zone.ColorRGBStatus = bool.Parse(sValue); break;
                case "MainDevice": Zone.MainDevice = sValue; break;
                case "GridViewSelectIndex": Zone.GridViewSelectIndex = ParseInt(sValue); break;
                default: throw new FormatException("unknown key " + sKey);
            }
        }

        /// <summary>
        /// A zone needs an ItemType and a chip, and each SelectIndex must be -1 or point into its
        /// list (0 is also taken for an empty list).
        /// </summary>
        private static void CheckZone(CPartItem Zone)
        {
            if (Zone == null)
                return;

            if (Zone.ItemType.Length == 0)
                throw new FormatException("zone has no ItemType");
            if (Zone.Chipest.Count == 0)
                throw new FormatException("zone has no Chipest");
            if (!IsIndexOf(Zone.Style) || !IsIndexOf(Zone.MusicStyle) || !IsIndexOf(Zone.ExtendStyle))
                throw new FormatException("zone has a SelectIndex outside its style list");
        }

        private static bool IsIndexOf(CStyleList List)
        {
            return List.SelectIndex >= -1 && (List.SelectIndex < List.Style.Count || List.SelectIndex == 0);
        }

        private static List<T> ParseList<T>(string sValue, Func<string, T> Parse)
        {
            if (sValue.Trim().Length == 0)
                return new List<T>();
            return sValue.Split(',').Select(sItem => Parse(sItem.Trim())).ToList();
        }

        private static int ParseInt(string sValue)
        {
            return int.Parse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static T ParseEnum<T>(string sValue)
        {
            if (!Enum.IsDefined(typeof(T), sValue))
                throw new FormatException("unknown " + typeof(T).Name + " " + sValue);
            return (T)Enum.Parse(typeof(T), sValue);
        }
    }
}
