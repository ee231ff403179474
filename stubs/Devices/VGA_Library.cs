// Stand-in support for the graphics-card driver libraries (Class_NDA, Class_ADL), not device code:
// one instance per vendor. Adapters and sensor values come from NORMEDEX_DEVICE_STATE under
// "<Prefix>.Count" and "<Prefix>.<index>.<Key>"; values the program writes are kept and read back.
using System.Collections.Generic;
using DeviceStubs;

namespace NORMEDEX
{
    internal class VGA_Library
    {
        private readonly string sPrefix;
        private readonly Dictionary<string, int> Dictionary_Written = new Dictionary<string, int>();

        public VGA_Library(string sPrefix)
        {
            this.sPrefix = sPrefix;
        }

        /// <summary>
        /// Number of adapters the driver reports.
        /// </summary>
        public int Count
        {
            get { return DeviceLog.State(sPrefix + ".Count", 0); }
        }

        /// <summary>
        /// Logs the start of a session, which begins with nothing written; true when the driver
        /// reports an adapter.
        /// </summary>
        public bool Initialize(string sName)
        {
            DeviceLog.Write(sName);
            lock (Dictionary_Written)
                Dictionary_Written.Clear();
            return Count > 0;
        }

        /// <summary>
        /// Logs the call; the first argument is the adapter index. True when that adapter exists.
        /// </summary>
        public bool Call(string sName, params object[] Args)
        {
            DeviceLog.Write(sName, Args);
            int iAdapterIndex = (int)Args[0];
            return iAdapterIndex >= 0 && iAdapterIndex < Count;
        }

        /// <summary>
        /// Logs the call and keeps iValue for the adapter under sKey.
        /// </summary>
        public bool Set(string sKey, int iValue, string sName, params object[] Args)
        {
            if (!Call(sName, Args))
                return false;
            lock (Dictionary_Written)
                Dictionary_Written[Args[0] + "." + sKey] = iValue;
            return true;
        }

        /// <summary>
        /// Logs the call and drops the kept value, so the reading comes from the hardware again.
        /// </summary>
        public bool Forget(string sKey, string sName, int iAdapterIndex)
        {
            lock (Dictionary_Written)
                Dictionary_Written.Remove(iAdapterIndex + "." + sKey);
            return Call(sName, iAdapterIndex);
        }

        /// <summary>
        /// Logs the call; the value last written under sKey, else the state file's value, else 0.
        /// </summary>
        public int Get(string sKey, string sName, int iAdapterIndex)
        {
            DeviceLog.Write(sName, iAdapterIndex);
            int iValue;
            lock (Dictionary_Written)
                if (Dictionary_Written.TryGetValue(iAdapterIndex + "." + sKey, out iValue))
                    return iValue;
            return DeviceLog.State(sPrefix + "." + iAdapterIndex + "." + sKey, 0);
        }

        /// <summary>
        /// Logs the call; the adapter's text under sKey in the state file, else "".
        /// </summary>
        public string Text(string sKey, string sName, int iAdapterIndex)
        {
            DeviceLog.Write(sName, iAdapterIndex);
            return DeviceLog.State(sPrefix + "." + iAdapterIndex + "." + sKey, "");
        }
    }
}
