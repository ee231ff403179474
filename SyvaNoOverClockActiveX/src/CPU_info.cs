/*
 * JSON reply shape for the CPU usage query, holding one cpu_usage number.
 */
namespace SyvaNo.OverClock.ActiveX
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CPU_info
    {
        [DataMember(Name = "cpu_usage")]
        public double cpu_usage { get; set; }
    }
}
