// Stand-in for WMI's RegistryValueChangeEvent, not the framework's System.Management: the watcher
// polls the registry value named by the query through Microsoft.Win32.Registry and raises
// EventArrived when it changes. As on 64-bit Windows, SOFTWARE\WOW6432Node\X is the 32-bit view of
// SOFTWARE\X, which is where Mono's registry keeps it.
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace System.Management
{
    public class EventArrivedEventArgs : EventArgs
    {
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher : IDisposable
    {
        private const int PollInterval = 500;

        private string sKeyName;
        private string sValueName;
        private string sLastValue;
        private Timer PollTimer;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(string sQuery)
        {
            string sHive = Condition(sQuery, "Hive");
            // WQL doubles the backslashes of a key path.
            string sKeyPath = Condition(sQuery, "KeyPath").Replace(@"\\", @"\");
            sKeyPath = Regex.Replace(sKeyPath, @"^SOFTWARE\\WOW6432Node\\", @"SOFTWARE\", RegexOptions.IgnoreCase);
            sKeyName = sHive + @"\" + sKeyPath;
            sValueName = Condition(sQuery, "ValueName");
        }

        private static string Condition(string sQuery, string sName)
        {
            Match Found = Regex.Match(sQuery, @"\b" + sName + @"\s*=\s*'([^']*)'", RegexOptions.IgnoreCase);
            if (!Found.Success || !Regex.IsMatch(sQuery, @"\bFROM\s+RegistryValueChangeEvent\b", RegexOptions.IgnoreCase))
                throw new ArgumentException("Only RegistryValueChangeEvent queries with " + sName + " are watched: " + sQuery);
            return Found.Groups[1].Value;
        }

        private string ReadValue()
        {
            return Convert.ToString(Registry.GetValue(sKeyName, sValueName, null));
        }

        public void Start()
        {
            sLastValue = ReadValue();
            PollTimer = new Timer(Poll, null, PollInterval, PollInterval);
        }

        private void Poll(object State)
        {
            string sValue = ReadValue();
            if (sValue != sLastValue)
            {
                sLastValue = sValue;
                EventArrived?.Invoke(this, new EventArrivedEventArgs());
            }
        }

        public void Stop()
        {
            if (PollTimer != null)
            {
                PollTimer.Dispose();
                PollTimer = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
