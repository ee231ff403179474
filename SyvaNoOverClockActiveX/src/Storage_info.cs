/*
 * One entry of the JSON array the storage queries return. DataMember names map each JSON key, so
 * renaming a property leaves the wire format unchanged.
 */
using System;

namespace SyvaNo.OverClock.ActiveX
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Storage_info
    {
        [DataMember(Name = "disk_index")]
        public UInt32 disk_index { get; set; }

        [DataMember(Name = "name")]
        public string name { get; set; }

        [DataMember(Name = "type")]
        public UInt32 type { get; set; }

        [DataMember(Name = "read")]
        public UInt64 read { get; set; }

        [DataMember(Name = "write")]
        public UInt64 write { get; set; }
    }
}
