/*
 * Wraps a local service at /activex/system: a cached monitor flag read and written through ?get
 * and ?set monitor, and entries that launch a program when Windows starts, queried, added and
 * removed by name. CheckResponse both refreshes the monitor cache and returns whether the first
 * other reply line reports =1, which the run-at-start methods use as their result. Every request
 * is skipped while bSpport is false.
 */
using System;
using SyvaNo.OverClock.method;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XSystem : WebClient
    {
        private bool monitor = false;
        public bool Monitor { get { Update(UpdateType.Monitor); return monitor; } private set { } }

        private bool spport = false;
        /// <summary>
        /// Turning support off clears the cached monitor flag, so Monitor then reads false without
        /// any request.
        /// </summary>
        public bool bSpport { get { return spport; } set { if (value == false) { monitor = false; }; spport = value; } }

        private enum UpdateType : uint
        {
            Unknown = 0,
            Option = 1,
            Monitor = 2
        }

        public XSystem(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;

            sAbsolutePath = "/activex/system";

            monitor = false;
        }

        private void Update(UpdateType _Type)
        {
            if (spport)
            {
                // Option and Monitor send the same query.
                if (_Type == UpdateType.Option)
                {
                    Connection_WebServer("?get monitor");
                    CheckResponse();
                }
                else if (_Type == UpdateType.Monitor)
                {
                    Connection_WebServer("?get monitor");
                    CheckResponse();
                }
            }
        }

        public bool SetMonitor(bool _Monitor)
        {
            if (spport)
            {
                if (_Monitor) { Connection_WebServer("?set monitor 1"); }
                else { Connection_WebServer("?set monitor 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        /// <summary>
        /// Returns the parsed reply rather than bAnswered: true only when the first reply line
        /// without Monitor= contains =1. An empty name returns false without a request.
        /// </summary>
        public bool GetRunWhenWindowsStart(string sName)
        {
            if (spport && sName != string.Empty )
            {
                Connection_WebServer(string.Format("?get rwws_x86 \"{0}\"", sName));
    
                return CheckResponse(); 
            }
            else { return false; }
        }

        public bool AddRunWhenWindowsStart(string sName, string sExecutablePath, string sCmd)
        {
            if (spport && sName != string.Empty && sExecutablePath != string.Empty)
            {
                // The executable must exist on this machine before the request is sent; otherwise
                // false is returned with no request.
                if(System.IO.File.Exists(sExecutablePath))
                {
                    // The name and the path are quoted so spaces survive; sCmd is the rest of the line.
                    Connection_WebServer(string.Format("?set add_rwws_x86 \"{0}\" \"{1}\" {2}", sName, sExecutablePath ,sCmd));
    
                    return CheckResponse();    
                }
                else
                {
                    return false;
                }
            }
            else { return false; }
        }

        public bool RemoveRunWhenWindowsStart(string sName)
        {
            if (spport && sName != string.Empty)
            {
                Connection_WebServer(string.Format("?set remove_rwws_x86 \"{0}\"", sName));

                // Inverted because the service reports whether the entry still exists. A failed
                // request gives false; a reply with no result line reads here as success.
                return bAnswered && !CheckResponse();
            }
            else { return false; }
        }

        protected bool CheckResponse()
        {
            string[] responses;

            responses = sResponseData.Split('\n');

            foreach (string response in responses)
            {
                // A Monitor= line updates the cache and the loop moves on to the next line.
                if (response.IndexOf("Monitor=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { monitor = true; } else { monitor = false; }
                }
                else
                {
                    // Only the first line without Monitor= decides the result: a reply of
                    // rwws_x86=1 gives true, while a reply starting with a blank line gives false
                    // even if a later line holds =1.
                    if (response.IndexOf("=1", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return true;
                    }

                    return false;
                }
            }

            // Reached only when every line held Monitor=.
            return false;
        }
    }
}
