/*
 * Builds one client per feature area of a local HTTP service and keeps them all pointed at the
 * port the service publishes in the registry. The constructor reads the PortNumber value. When it
 * is a valid port, the constructor subscribes a WMI registry-change watcher and asks an XVersion
 * instance whether the service is supported. Every feature client receives the same port and the
 * same bSpport flag, and a false flag makes their getters and setters skip all requests. When the
 * watcher fires, PortNumberWatcher_EventArrived rereads the port, pushes it to every client and
 * recomputes support; Release stops and disposes the watcher.
 */
using System;
using SyvaNo.OverClock.ActiveX.method;
using System.Management;
using System.Net;
using System.Threading;

namespace SyvaNo.OverClock.ActiveX
{
    public class ActiveXObject
    {
        /// <summary>
        /// The constructor creates the feature clients and nothing replaces them afterwards; the
        /// event handler writes their iPortNumber and bSpport values in place.
        /// </summary>
        public method.XCPU CPU = null;
        public method.XUSB USB = null;
        public method.XDisk DISK = null;
        public method.XTriggerMode TriggerMode = null;
        public method.EyeRest EYEREST = null;
        public method.GamingApp GAMINGAPP = null;
        public method.Nahimic NAHIMIC = null;
        public method.XStaticBoost STATICBOOST = null;
        public method.XSystem SYSTEM = null;
        public method.XDebug Debug = null;
        /// <summary>
        /// Created only when the constructor finds a valid port; the event handler reuses it to
        /// recompute support after a port change.
        /// </summary>
        private method.XVersion ver = null;

        /// <summary>
        /// Set to Not_Find when no valid port is registered, otherwise to what ver.bSupport
        /// reports; this value alone decides the bSpport flag given to every client.
        /// </summary>
        public XVersion.SupportType IsSupport { get; private set; }
        /// <summary>
        /// Stays null when no valid port was found or every subscription attempt failed, which is
        /// why Release checks it.
        /// </summary>
        private ManagementEventWatcher PortNumberWatcher = null;

        public ActiveXObject()
        {
            // A missing PortNumber value yields the default -1, which falls outside
            // IPEndPoint.MinPort..MaxPort (0..65535) and takes the Not_Find branch.
            int iPortNumber = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PELRAVEL\ActiveX_Service", "PortNumber", -1));
            if(iPortNumber >= IPEndPoint.MinPort && iPortNumber <= IPEndPoint.MaxPort)
            {
                // Up to 31 attempts (i = 0 through 30), each failure followed by a one-second
                // sleep, so the constructor can block for about half a minute before it gives up.
                for (int i = 0; PortNumberWatcher == null && i <= 30; i++)
                {
                    try
                    {
                        // On a 64-bit OS the WMI query watches the WOW6432Node path, where the
                        // registry keeps the 32-bit view of the key; otherwise it watches the
                        // plain SOFTWARE path.
                        if (Environment.Is64BitOperatingSystem)
                        {
                            PortNumberWatcher = new ManagementEventWatcher(@"SELECT * FROM RegistryValueChangeEvent WHERE Hive='HKEY_LOCAL_MACHINE' AND KeyPath='SOFTWARE\\WOW6432Node\\PELRAVEL\\ActiveX_Service' AND ValueName='PortNumber'");
                        }
                        else
                        {
                            PortNumberWatcher = new ManagementEventWatcher(@"SELECT * FROM RegistryValueChangeEvent WHERE Hive='HKEY_LOCAL_MACHINE' AND KeyPath='SOFTWARE\\PELRAVEL\\ActiveX_Service' AND ValueName='PortNumber'");
                        }

                        if (PortNumberWatcher != null)
                        {
                            bool bSuccess = false;
                            // A refused Start goes to the outer catch, so it counts as one of the
                            // attempts above and the next one subscribes a new watcher once.
                            while (!bSuccess)
                            {
                                try
                                {
                                    // The handler is attached before Start, so every change event
                                    // delivered after Start is handled.
                                    PortNumberWatcher.EventArrived += new EventArrivedEventHandler(PortNumberWatcher_EventArrived);
                                    PortNumberWatcher.Start();
                                    bSuccess = true;
                                }
                                catch (Exception ex)
                                {
                                    throw;
                                }
                            }

                            break;
                        }
                    }
                    catch
                    {
                        // Clearing the field is what keeps the for loop retrying.
                        PortNumberWatcher = null;
                        Thread.Sleep(1000);
                    }
                }

                // Support is checked even when every watcher attempt failed; the watcher only
                // matters for later port changes, not for this first result.
                ver = new XVersion(iPortNumber);
                IsSupport = ver.bSupport;
            }
            else
            {
                IsSupport = XVersion.SupportType.Not_Find;
            }

            // Clients are built even without a valid port and receive the out-of-range value read
            // above; the false bSpport set below keeps them from sending requests.
            CPU = new XCPU(iPortNumber);
            USB = new XUSB(iPortNumber);
            DISK = new XDisk(iPortNumber);
            TriggerMode = new XTriggerMode(iPortNumber);
            EYEREST = new EyeRest(iPortNumber);
            GAMINGAPP = new GamingApp(iPortNumber);
            NAHIMIC = new Nahimic(iPortNumber);
            STATICBOOST = new XStaticBoost(iPortNumber);
            SYSTEM = new XSystem(iPortNumber);
            Debug = new XDebug(iPortNumber);

            // Support is all-or-nothing. Each client gets the same flag, and setting false on
            // XCPU, XDisk and XDebug also resets their cached data.
            if (IsSupport == XVersion.SupportType.Supported)
            {
                CPU.bSpport = true;
                USB.bSpport = true;
                DISK.bSpport = true;
                TriggerMode.bSpport = true;
                EYEREST.bSpport = true;
                GAMINGAPP.bSpport = true;
                NAHIMIC.bSpport = true;
                STATICBOOST.bSpport = true;
                SYSTEM.bSpport = true;
                Debug.bSpport = true;
            }
            else
            {
                CPU.bSpport = false;
                USB.bSpport = false;
                DISK.bSpport = false;
                TriggerMode.bSpport = false;
                EYEREST.bSpport = false;
                GAMINGAPP.bSpport = false;
                NAHIMIC.bSpport = false;
                STATICBOOST.bSpport = false;
                SYSTEM.bSpport = false;
                Debug.bSpport = false;
            }
        }

        /// <summary>
        /// Stops registry notifications; until this runs, each change of the watched value keeps
        /// calling PortNumberWatcher_EventArrived.
        /// </summary>
        public void Release()
        {
            if (PortNumberWatcher != null)
            {
                PortNumberWatcher.Stop();
                PortNumberWatcher.Dispose();
            }
        }

        /// <summary>
        /// Runs when the watched PortNumber value changes. Ports outside 0..65535 and port 8080 are
        /// ignored: clients keep their old port and IsSupport keeps its previous value, but the
        /// bSpport flags are still reapplied from that value.
        /// </summary>
        private void PortNumberWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            int iPortNumber = 0;
            // The default -1 for a deleted value is rejected by the range check below.
            iPortNumber = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PELRAVEL\ActiveX_Service", "PortNumber", -1));
            if (iPortNumber >= IPEndPoint.MinPort && iPortNumber <= IPEndPoint.MaxPort && iPortNumber != 8080)
            {
                CPU.iPortNumber = iPortNumber;
                USB.iPortNumber = iPortNumber;
                DISK.iPortNumber = iPortNumber;
                TriggerMode.iPortNumber = iPortNumber;
                EYEREST.iPortNumber = iPortNumber;
                GAMINGAPP.iPortNumber = iPortNumber;
                NAHIMIC.iPortNumber = iPortNumber;
                STATICBOOST.iPortNumber = iPortNumber;
                SYSTEM.iPortNumber = iPortNumber;
                Debug.iPortNumber = iPortNumber;
                ver.iPortNumber = iPortNumber;
                IsSupport = ver.bSupport;
            }

            if (IsSupport == XVersion.SupportType.Supported)
            {
                IsSupport = XVersion.SupportType.Supported;
                CPU.bSpport = true;
                USB.bSpport = true;
                DISK.bSpport = true;
                TriggerMode.bSpport = true;
                EYEREST.bSpport = true;
                GAMINGAPP.bSpport = true;
                NAHIMIC.bSpport = true;
                STATICBOOST.bSpport = true;
                SYSTEM.bSpport = true;
                Debug.bSpport = true;
            }
            else
            {
                CPU.bSpport = false;
                USB.bSpport = false;
                DISK.bSpport = false;
                TriggerMode.bSpport = false;
                EYEREST.bSpport = false;
                GAMINGAPP.bSpport = false;
                NAHIMIC.bSpport = false;
                STATICBOOST.bSpport = false;
                SYSTEM.bSpport = false;
                Debug.bSpport = false;
            }
        }
    }
}
