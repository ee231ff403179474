/*
 * Reads Support.cfg from a working folder and splits its lines into three string lists by section
 * header. ParseCfgFile keeps every non-empty line that has no semicolon. It then finds the first
 * "[Motherboard]", "[Graphics]" and "[GraphicsNumber]" lines and copies the lines between them
 * into the three public lists. The lists change only when it returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NORMEDEX
{
    class Class_ParseCfg
    {
        string CurrentWorkPath = "";

        public Class_ParseCfg(string Path)
        {
            CurrentWorkPath = Path;
        }

        public List<string> List_Motherboard = new List<string>();
        public List<string> List_Graphics = new List<string>();
        public List<string> List_GraphicsNumber = new List<string>();

        public bool ParseCfgFile()
        {
            // The path is plain concatenation, so the folder given to the constructor needs its
            // trailing separator; a folder "bin" would look for "binSupport.cfg".
            string FilePath = CurrentWorkPath + "Support.cfg";

            if (File.Exists(FilePath))
            {
                List<string> CfgOriginList = new List<string>();

                using (StreamReader sr = new StreamReader(FilePath))
                {
                    string tmp = "";
                    while ((tmp = sr.ReadLine()) != null)
                    {
                        // A semicolon anywhere drops the whole line, not just the text after it.
                        // Kept lines are not trimmed, so a header with a stray space will not
                        // match.
                        if (tmp.Length > 0 && tmp.IndexOf(";") == -1)
                            CfgOriginList.Add(tmp);
                    }
                }

                if (CfgOriginList.Count > 0)
                {
                    int Target_Motherboard = -1;
                    int Target_Graphics = -1;
                    int Target_GraphicsNumber = -1;

                    Target_Motherboard = CfgOriginList.FindIndex(Content => Content.Equals("[Motherboard]"));
                    Target_Graphics = CfgOriginList.FindIndex(Content => Content.Equals("[Graphics]"));
                    Target_GraphicsNumber = CfgOriginList.FindIndex(Content => Content.Equals("[GraphicsNumber]"));

                    // All three headers must exist and appear in this order. Example: lines
                    // [Motherboard], A, B, [Graphics], G1, [GraphicsNumber], 2 give indices 0, 3
                    // and 5, so the lists become {A, B}, {G1} and {2}.
                    if (Target_Motherboard != -1 && Target_Graphics != -1 && Target_GraphicsNumber != -1
                        && Target_Motherboard < Target_Graphics && Target_Graphics < Target_GraphicsNumber)
                    {
                        // The lists are cleared only here, so a failed parse leaves earlier
                        // results in place.
                        List_Motherboard.Clear();
                        List_Graphics.Clear();
                        List_GraphicsNumber.Clear();

                        for (int MB = (Target_Motherboard + 1); MB < Target_Graphics; MB++)
                        {
                            List_Motherboard.Add(CfgOriginList[MB]);
                        }

                        for (int GP = (Target_Graphics + 1); GP < Target_GraphicsNumber; GP++)
                        {
                            List_Graphics.Add(CfgOriginList[GP]);
                        }
                        
                        // The last section runs to the end of the file.
                        for (int GN = (Target_GraphicsNumber + 1); GN < CfgOriginList.Count; GN++)
                        {
                            List_GraphicsNumber.Add(CfgOriginList[GN]);
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
