/*
 * Client for the /GamingApp/Setting endpoint, exposing four on/off flags and a memory size
 * reported by the service, plus a setter for VRMode. Each property getter sends its own "?get"
 * query, then parses the reply for every known key, so one reply can refresh several cached
 * fields. SetVRMode sends "?set VRMode 1" or "0" and parses the reply the same way. With bSpport
 * false nothing is sent, and getters return the cached values, which are false and 0 at start.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class GamingApp : SyvaNo.OverClock.method.WebClient
    {
        public enum UpdateType : uint
        {
            Unknown = 0,
            VRMode,
            CPUVRSupport,
            VGAVRSupport,
            MBOCSupport,
            MemorySize
        }

        /// <summary>
        /// Filled only by CheckResponse; each starts false or 0 and keeps its last value when a
        /// reply lacks its key.
        /// </summary>
        private bool vrmode;
        private bool cpuvrsupport;
        private bool vgavrsupport;
        private bool mbocsupport;
        private int memorysize;

        /// <summary>
        /// Each getter is one blocking request, so reading all five properties costs five round
        /// trips.
        /// </summary>
        public bool VRMode
        {
            get
            {
                Update(UpdateType.VRMode);
                return vrmode;
            }

            private set { }
        }

        public bool CPUVRSupport
        {
            get
            {
                Update(UpdateType.CPUVRSupport);
                return cpuvrsupport;
            }

            private set { }
        }

        public bool VGAVRSupport
        {
            get
            {
                Update(UpdateType.VGAVRSupport);
                return vgavrsupport;
            }

            private set { }
        }

        public bool MBOCSupport
        {
            get
            {
                Update(UpdateType.MBOCSupport);
                return mbocsupport;
            }

            private set { }
        }

        public int MemorySize
        {
            get
            {
                Update(UpdateType.MemorySize);
                return memorysize;
            }

            private set { }
        }

        private bool spport;

        /// <summary>
        /// Turning support off does not clear the cached flags or the memory size.
        /// </summary>
        public bool bSpport
        {
            get
            {
                return spport;
            }

            set
            {
                spport = value;
            }
        }

        public GamingApp(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/GamingApp/Setting";
        }

        /// <summary>
        /// Three query keys differ from the property names (cpuvr, vgavr and mboc), and
        /// CheckResponse looks for the same keys; changing one side alone breaks parsing.
        /// </summary>
        public void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            if (_Type == UpdateType.VRMode)
            {
                Connection_WebServer("?get VRMode");
                CheckResponse();
            }
            else if (_Type == UpdateType.CPUVRSupport)
            {
                Connection_WebServer("?get cpuvr");
                CheckResponse();
            }
            else if (_Type == UpdateType.VGAVRSupport)
            {
                Connection_WebServer("?get vgavr");
                CheckResponse();
            }
            else if (_Type == UpdateType.MBOCSupport)
            {
                Connection_WebServer("?get mboc");
                CheckResponse();
            }
            else if (_Type == UpdateType.MemorySize)
            {
                Connection_WebServer("?get MemorySize");
                CheckResponse();
            }
        }

        /// <summary>
        /// Reply is parsed afterwards so vrmode reflects what the service reports, not the
        /// argument. Returns true when support is on and the service answered.
        /// </summary>
        public bool SetVRMode(bool _VRMode)
        {
            if(spport == false)
            {
                return false;
            }

            if (_VRMode == true)
            {
                Connection_WebServer("?set VRMode 1");
            }
            else
            {
                Connection_WebServer("?set VRMode 0");
            }
            CheckResponse();
            return bAnswered;
        }

        private void CheckResponse()
        {
            // An empty reply from a failed request gives one empty line, so no field changes.
            string[] tokens = sResponseData.Split(new[] { '\n' });

            foreach (var token in tokens)
            {
                // Only the exact text "1", after spaces and '=' are removed, counts as true:
                // "VRMode= 1" gives true, while "VRMode=true" or "VRMode=0" gives false.
                if (token.IndexOf("VRMode=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        vrmode = true;
                    }
                    else
                    {
                        vrmode = false;
                    }
                }
                else if (token.IndexOf("cpuvr=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        cpuvrsupport = true;
                    }
                    else
                    {
                        cpuvrsupport = false;
                    }
                }
                else if (token.IndexOf("vgavr=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        vgavrsupport = true;
                    }
                    else
                    {
                        vgavrsupport = false;
                    }
                }
                else if (token.IndexOf("mboc=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        mbocsupport = true;
                    }
                    else
                    {
                        mbocsupport = false;
                    }
                }
                else if (token.IndexOf("MemorySize=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    // "MemorySize= 8192" gives 8192. An empty value, text such as "8GB" or a
                    // number beyond Int32 makes Convert.ToInt32 throw; the catch swallows it and
                    // memorysize keeps its previous value.
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    try
                    {
                        memorysize = Convert.ToInt32(sValue);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
    }
}
