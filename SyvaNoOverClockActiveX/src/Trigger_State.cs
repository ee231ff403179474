/*
 * JSON reply shape for the debug trigger_state query: four unsigned counters plus sys_pwr, which
 * arrives as a string. XDebug resets all five when support is switched off.
 */
using System;

namespace SyvaNo.OverClock.ActiveX
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Trigger_State
    {
        [DataMember(Name = "cpu_bclk")]
        public UInt32 cpu_bclk { get; set; }

        [DataMember(Name = "cpu_ratio")]
        public UInt32 cpu_ratio { get; set; }

        [DataMember(Name = "cpu_idle")]
        public UInt32 cpu_idle { get; set; }

        [DataMember(Name = "cpu_perf_boost")]
        public UInt32 cpu_perf_boost { get; set; }

        [DataMember(Name = "sys_pwr")]
        public string sys_pwr { get; set; }
    }
}
