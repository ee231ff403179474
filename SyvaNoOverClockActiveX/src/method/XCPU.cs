/*
 * Client for /activex/cpu that reads and sets an optimize flag and fetches CPU usage as JSON.
 * Optimize and SetOptimize use key=value replies parsed by CheckResponse, while Update(CpuUsage)
 * deserializes the reply into CpuInfos. Turning bSpport off resets both cached values, to false
 * and to 0.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XCPU : SyvaNo.OverClock.method.WebClient
    {
        public enum UpdateType : uint
        {
            Unknown = 0,
            Option,
            Optimize,
            CpuUsage,
        }

        private bool optimize;

        public bool Optimize
        {
            get
            {
                Update(UpdateType.Optimize);
                return optimize;
            }

            private set { }
        }

        private bool spport;

        public bool bSpport
        {
            get
            {
                return spport;
            }

            set
            {
                // The reset happens only on false; turning support on leaves the values until the
                // next request refreshes them.
                if (value == false)
                {
                    optimize = false;
                    CpuInfos.cpu_usage = 0;
                }

                spport = value;
            }
        }

        /// <summary>
        /// Replaced by a new object on each successful usage query, so a reference taken earlier
        /// keeps the old reading.
        /// </summary>
        public SyvaNo.OverClock.ActiveX.CPU_info CpuInfos = new SyvaNo.OverClock.ActiveX.CPU_info();

        public XCPU(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/activex/cpu";
            optimize = false;
        }

        public void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            // Option and Optimize send the same query.
            if (_Type == UpdateType.Option)
            {
                Connection_WebServer("?get optimize");
                CheckResponse();
            }
            else if (_Type == UpdateType.Optimize)
            {
                Connection_WebServer("?get optimize");
                CheckResponse();
            }
            else if (_Type == UpdateType.CpuUsage)
            {
                Connection_WebServer("?get usage_info");
                try
                {
                    // Zeroed first, so a failed parse leaves 0 rather than the last reading. A
                    // reply {"cpu_usage":37.5} replaces CpuInfos with one whose cpu_usage is 37.5.
                    // Only SerializationException is caught.
                    CpuInfos.cpu_usage = 0;
                    CpuInfos = JsonDeserialize<SyvaNo.OverClock.ActiveX.CPU_info>(sResponseData);
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                }
            }
        }

        public bool SetOptimize(bool _Optimize)
        {
            if(spport == false)
            {
                return false;
            }

            if (_Optimize == true)
            {
                Connection_WebServer("?set optimize 1");
            }
            else
            {
                Connection_WebServer("?set optimize 0");
            }
            CheckResponse();
            return bAnswered;
        }

        private void CheckResponse()
        {
            string[] tokens = sResponseData.Split(new[] { '\n' });

            foreach (var token in tokens)
            {
                // Any value other than "1", for example "0" or text, sets optimize to false.
                if (token.IndexOf("optimize=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        optimize = true;
                    }
                    else
                    {
                        optimize = false;
                    }
                }
            }
        }
    }
}
