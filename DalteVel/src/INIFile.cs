using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalteVel
{
    /// <summary>
    /// Reads and writes "key=value" entries under "[section]" headers of one INI file. Section and
    /// key names match without regard to case, as the Windows profile functions do; lines that are
    /// not written stay as they are.
    /// </summary>
    public class INIFile
    {
        private string sPath;

        public INIFile(string sPath)
        {
            this.sPath = sPath;
        }

        /// <summary>
        /// Sets key to value in section: the key's line is replaced where it is found, else the key
        /// is added after the section's last entry, else the section is added at the end. A missing
        /// file is created.
        /// </summary>
        public void Write(string sSection, string sKey, string sValue)
        {
            List<string> List_Line = File.Exists(sPath) ? new List<string>(File.ReadAllLines(sPath, Encoding.Default)) : new List<string>();
            int iInsert;
            int iKey = FindKey(List_Line, sSection, sKey, out iInsert);

            if (iKey >= 0)
                List_Line[iKey] = sKey + "=" + sValue;
            else if (iInsert >= 0)
                List_Line.Insert(iInsert, sKey + "=" + sValue);
            else
            {
                List_Line.Add("[" + sSection + "]");
                List_Line.Add(sKey + "=" + sValue);
            }
            File.WriteAllLines(sPath, List_Line, Encoding.Default);
        }

        /// <summary>
        /// Returns the value of key in section, or an empty string when the file, section or key
        /// is missing.
        /// </summary>
        public string Read(string sSection, string sKey)
        {
            if (File.Exists(sPath) == false)
                return string.Empty;

            string[] Lines = File.ReadAllLines(sPath, Encoding.Default);
            int iInsert;
            int iKey = FindKey(Lines, sSection, sKey, out iInsert);
            return iKey < 0 ? string.Empty : Lines[iKey].Substring(Lines[iKey].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Returns the line index of key in the first section of that name, or -1. iInsert is the
        /// line after the section's last entry, or -1 when there is no such section.
        /// </summary>
        private static int FindKey(IList<string> Lines, string sSection, string sKey, out int iInsert)
        {
            bool bInSection = false;
            iInsert = -1;

            for (int i = 0; i < Lines.Count; i++)
            {
                string sLine = Lines[i].Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    if (bInSection)
                        break;
                    bInSection = string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase);
                    if (bInSection)
                        iInsert = i + 1;
                }
                else if (bInSection && sLine.Length > 0 && sLine.StartsWith(";") == false)
                {
                    iInsert = i + 1;
                    int iEqual = sLine.IndexOf('=');
                    if (iEqual > 0 && string.Equals(sLine.Substring(0, iEqual).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
