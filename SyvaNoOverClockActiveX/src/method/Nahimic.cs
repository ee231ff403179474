/*
 * Client for the /Nahimic/Setting endpoint that reads and sets one VR on/off flag, keyed VRState
 * in requests and replies. Reading NahimicVR sends "?get VRState" and parses the reply;
 * SetNahimicVR sends "?set VRState 1" or "0". Without support no request is sent, and the cached
 * flag, false at start, is returned.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Management;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class Nahimic : SyvaNo.OverClock.method.WebClient
    {
        public enum UpdateType : uint
        {
            Unknown = 0,
            Nahimic,
            NahimicVR,
        }

        private bool nahimicvr;

        /// <summary>
        /// One blocking request per read.
        /// </summary>
        public bool NahimicVR
        {
            get
            {
                Update(UpdateType.NahimicVR);
                return nahimicvr;
            }

            private set { }
        }

        private bool spport;

        /// <summary>
        /// Switching support off leaves nahimicvr unchanged.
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

        public Nahimic(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/Nahimic/Setting";
        }

        public void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            if (_Type == UpdateType.Nahimic)
            {
            }
            else if (_Type == UpdateType.NahimicVR)
            {
                Connection_WebServer("?get VRState");
                CheckResponse();
            }
        }

        /// <summary>
        /// State comes from the reply's VRState line; returns true when support is on and the
        /// service answered.
        /// </summary>
        public bool SetNahimicVR(bool _NahimicVR)
        {
            if(spport == false)
            {
                return false;
            }

            if (_NahimicVR == true)
            {
                Connection_WebServer("?set VRState 1");
            }
            else
            {
                Connection_WebServer("?set VRState 0");
            }
            CheckResponse();
            return bAnswered;
        }

        private void CheckResponse()
        {
            string[] tokens = sResponseData.Split(new[] { '\n' });

            foreach (var token in tokens)
            {
                // The value is the text after the first '=' with spaces and '=' removed; only "1"
                // gives true, and a reply without a VRState line leaves the flag as it was.
                if (token.IndexOf("VRState=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        nahimicvr = true;
                    }
                    else
                    {
                        nahimicvr = false;
                    }
                }
            }
        }
    }
}
