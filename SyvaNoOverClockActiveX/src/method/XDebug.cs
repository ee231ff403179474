/*
 * Client for /activex/debug whose only query, "?get trigger_state", deserializes a Trigger_State
 * into TiggerStates. Switching bSpport off zeroes every field of the current TiggerStates, with
 * sys_pwr set to the string "0".
 */
using SyvaNo.OverClock.ActiveX;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XDebug : SyvaNo.OverClock.method.WebClient
    {
        private enum UpdateType : uint
        {
            Unknown = 0,
            Option,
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
                if(value == false)
                {
                    TiggerStates.cpu_bclk = 0;
                    TiggerStates.cpu_ratio = 0;
                    TiggerStates.cpu_idle = 0;
                    TiggerStates.cpu_perf_boost = 0;
                    TiggerStates.sys_pwr = "0";
                }

                spport = value;
            }
        }

        /// <summary>
        /// Replaced by a new object after each successful parse; a failed parse keeps the previous
        /// object and its values.
        /// </summary>
        public Trigger_State TiggerStates = new Trigger_State();

        public XDebug(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/activex/debug";
        }

        /// <summary>
        /// Unlike XCPU and XDisk, nothing is cleared before the request, so a failed query leaves
        /// the last state in place.
        /// </summary>
        private void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            if (_Type == UpdateType.Option)
            {
                Connection_WebServer("?get trigger_state");
                try
                {
                    TiggerStates = JsonDeserialize<Trigger_State>(sResponseData);
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                }
            }
        }
    }
}
