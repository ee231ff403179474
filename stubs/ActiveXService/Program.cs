// Stand-in for the local ActiveX service that SyvaNoOverClockActiveX's clients query, not the
// real service: listens on http://localhost:<port>/, writes the port as PortNumber under
// HKEY_LOCAL_MACHINE\SOFTWARE\PELRAVEL\ActiveX_Service and answers the clients' POST queries.
// "?get key" and "?set key value" use state kept per path and reply "key=value" lines;
// /activex/version replies the version text (second argument, 1.0.0.0 by default); usage and
// storage lists are JSON computed from /proc/stat and /sys/block. Each query is printed as
// "path?query" after the port. Usage: mono ActiveXService.exe <port> [version]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace ActiveXService
{
    public static class Program
    {
        /// <summary>
        /// Values set through "?set key value", one table per path.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> Dict_State = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Total and idle jiffies of the previous usage query, so usage covers the time since it.
        /// </summary>
        private static long[] aLastCpu = ReadCpu();

        [DllImport("libc")]
        private static extern IntPtr realpath(string sPath, IntPtr pResolved);

        public static void Main(string[] args)
        {
            int iPortNumber = int.Parse(args[0]);
            string sVersion = args.Length > 1 ? args[1] : "1.0.0.0";

            HttpListener Listener = new HttpListener();
            Listener.Prefixes.Add(string.Format("http://localhost:{0}/", iPortNumber));
            Listener.Start();

            using (RegistryKey Key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PELRAVEL\ActiveX_Service"))
            {
                Key.SetValue("PortNumber", iPortNumber, RegistryValueKind.DWord);
                Key.Flush();
            }
            Console.WriteLine(iPortNumber);

            while (true)
            {
                HttpListenerContext Context = Listener.GetContext();
                string sPath = Context.Request.Url.AbsolutePath;
                string sQuery = Uri.UnescapeDataString(Context.Request.Url.Query.TrimStart('?'));
                Console.WriteLine("{0}?{1}", sPath, sQuery);

                byte[] aData = Encoding.UTF8.GetBytes(sPath == "/activex/version" ? sVersion : Answer(sPath, sQuery));
                try
                {
                    Context.Response.ContentLength64 = aData.Length;
                    Context.Response.OutputStream.Write(aData, 0, aData.Length);
                    Context.Response.Close();
                }
                catch (ObjectDisposedException)
                {
                    // The listener has already refused the request itself (e.g. POST with no length).
                }
            }
        }

        /// <summary>
        /// Answers "get|set key value" on one path. EyeRest sends the scene alone ("set Cinema"),
        /// run-when-Windows-starts entries are kept by their quoted name and answered "name=1" while present.
        /// </summary>
        private static string Answer(string sPath, string sQuery)
        {
            string[] aWord = sQuery.Split(new[] { ' ' }, 3);
            bool bSet = aWord[0] == "set";
            string sKey = aWord.Length > 1 ? aWord[1] : "";
            string sValue = aWord.Length > 2 ? aWord[2] : "";

            Dictionary<string, string> State;
            if (!Dict_State.TryGetValue(sPath, out State))
            {
                State = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                Dict_State[sPath] = State;
            }

            if (bSet && sPath == "/EyeRest/Scene")
            {
                sValue = sKey;
                sKey = "SceneMode";
            }

            if (sKey.EndsWith("rwws_x86"))
            {
                // The name comes first, quoted or up to a space: "name" "path" command line.
                int iEnd = sValue.StartsWith("\"") ? sValue.IndexOf('"', 1) + 1 : (sValue + " ").IndexOf(' ');
                string sName = sValue.Substring(0, iEnd).Trim('"');
                if (sKey == "add_rwws_x86")
                {
                    State["rwws_x86 " + sName] = sValue.Substring(iEnd).Trim();
                }
                else if (sKey == "remove_rwws_x86")
                {
                    State.Remove("rwws_x86 " + sName);
                }

                return string.Format("{0}={1}", sName, State.ContainsKey("rwws_x86 " + sName) ? 1 : 0);
            }

            if (bSet)
            {
                State[sKey] = sValue;
            }
            else if (sKey == "usage_info")
            {
                return "{\"cpu_usage\":" + CpuUsage().ToString("R", CultureInfo.InvariantCulture) + "}";
            }
            else if (sKey.StartsWith("storage_info"))
            {
                // storage_info_all lists every disk; storage_info only the USB ones on /activex/usb
                // and the others elsewhere.
                bool bAll = sKey == "storage_info_all";
                return "[" + string.Join(",", Storages().Where(s => bAll || s.Item1 == (sPath == "/activex/usb")).Select(s => s.Item2)) + "]";
            }

            return string.Join("\n", State.Where(k => sKey == "" || string.Equals(k.Key, sKey, StringComparison.OrdinalIgnoreCase)).Select(k => k.Key + "=" + k.Value));
        }

        private static long[] ReadCpu()
        {
            long[] aJiffies = File.ReadLines("/proc/stat").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(8).Select(long.Parse).ToArray();
            return new[] { aJiffies.Sum(), aJiffies[3] + aJiffies[4] };
        }

        /// <summary>
        /// Percentage of non-idle processor time since the previous usage query.
        /// </summary>
        private static double CpuUsage()
        {
            long[] aCpu = ReadCpu();
            long lTotal = aCpu[0] - aLastCpu[0];
            double dUsage = lTotal > 0 ? 100.0 * (lTotal - (aCpu[1] - aLastCpu[1])) / lTotal : 0;
            aLastCpu = aCpu;
            return dUsage;
        }

        /// <summary>
        /// This machine's disks (virtual block devices such as loop and zram left out), each as
        /// (is USB, Storage_info JSON). type is the Windows storage bus type: 7 USB, 17 NVMe, 11
        /// SATA, 14 virtual, 1 SCSI; read and write are bytes from the device's stat counters.
        /// </summary>
        private static List<Tuple<bool, string>> Storages()
        {
            List<Tuple<bool, string>> List_Storage = new List<Tuple<bool, string>>();
            foreach (string sDir in Directory.GetDirectories("/sys/block").OrderBy(s => s, StringComparer.Ordinal))
            {
                string sDevice = Marshal.PtrToStringAnsi(realpath(sDir, IntPtr.Zero));
                if (sDevice == null || sDevice.Contains("/virtual/"))
                {
                    continue;
                }

                uint iType = sDevice.Contains("/usb") ? 7u : sDevice.Contains("/nvme") ? 17u : sDevice.Contains("/ata") ? 11u : sDevice.Contains("/virtio") ? 14u : 1u;
                string[] aStat = File.ReadAllText(sDir + "/stat").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List_Storage.Add(Tuple.Create(iType == 7, string.Format("{{\"disk_index\":{0},\"name\":\"{1}\",\"type\":{2},\"read\":{3},\"write\":{4}}}",
                    List_Storage.Count, Path.GetFileName(sDir), iType, ulong.Parse(aStat[2]) * 512, ulong.Parse(aStat[6]) * 512)));
            }

            return List_Storage;
        }
    }
}
