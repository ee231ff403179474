// Stand-in support, not device code: every device stand-in appends the calls it receives to the
// file named by NORMEDEX_DEVICE_LOG, and reads the values that only hardware produces from the
// key=value file named by NORMEDEX_DEVICE_STATE.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeviceStubs
{
    public static class DeviceLog
    {
        private static readonly object LogLock = new object();

        /// <summary>
        /// Appends "Name arg1 arg2 ..." to the log; byte arrays are written as hex.
        /// </summary>
        public static void Write(string sName, params object[] Args)
        {
            string sPath = Environment.GetEnvironmentVariable("NORMEDEX_DEVICE_LOG");
            if (string.IsNullOrEmpty(sPath))
                return;

            string sLine = string.Join(" ", new[] { sName }.Concat(Args.Select(Format)));
            lock (LogLock)
            {
                File.AppendAllText(sPath, sLine + Environment.NewLine);
            }
        }

        private static string Format(object Arg)
        {
            byte[] Buffer = Arg as byte[];
            if (Buffer != null)
                return BitConverter.ToString(Buffer).Replace("-", "");
            return Convert.ToString(Arg, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Value of sKey in the state file, or sDefault when the file or the key is missing.
        /// </summary>
        public static string State(string sKey, string sDefault)
        {
            string sPath = Environment.GetEnvironmentVariable("NORMEDEX_DEVICE_STATE");
            if (string.IsNullOrEmpty(sPath) || !File.Exists(sPath))
                return sDefault;

            foreach (string sLine in File.ReadAllLines(sPath))
            {
                int iEqual = sLine.IndexOf('=');
                if (iEqual > 0 && sLine.Substring(0, iEqual).Trim() == sKey)
                    return sLine.Substring(iEqual + 1).Trim();
            }
            return sDefault;
        }

        public static int State(string sKey, int iDefault)
        {
            int iValue;
            return int.TryParse(State(sKey, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : iDefault;
        }
    }
}
