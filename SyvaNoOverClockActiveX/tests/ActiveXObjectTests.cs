/*
 * Runs ActiveXObject against a separate service process started through mono. It checks that every
 * client follows the port in the registry's PortNumber, that settings written by one object are
 * read back by a fresh one, and that the clients switch off when the service is missing, has an
 * unusable version or has stopped. Service records each query path the process prints, so Paths
 * can show which endpoints a test reached. The tests share the registry value and the processes,
 * so their collection runs without parallelism. Dispose releases every object before killing the
 * services.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using SyvaNo.OverClock.ActiveX.method;
using Xunit;

namespace SyvaNo.OverClock.ActiveX.Tests
{
    /// <summary>
    /// The service stand-in run as a process on a free port; on start it writes that port as
    /// PortNumber, so the last one started is the one the registry names.
    /// </summary>
    public sealed class Service : IDisposable
    {
        public readonly int iPortNumber;
        /// <summary>
        /// OutputDataReceived runs on another thread, so every access to this list takes a lock on
        /// it.
        /// </summary>
        private readonly List<string> List_Query = new List<string>();
        private readonly Process ServiceProcess;

        public Service(string sVersion)
        {
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // the process can bind that port itself.
            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            iPortNumber = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();

            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActiveXService.exe");
            // The process gets the quoted exe path, the port and the version string it should
            // report.
            ServiceProcess = new Process { StartInfo = new ProcessStartInfo("mono", $"\"{sExe}\" {iPortNumber} {sVersion}") { UseShellExecute = false, RedirectStandardOutput = true } };
            ManualResetEventSlim Started = new ManualResetEventSlim();
            ServiceProcess.OutputDataReceived += (s, e) =>
            {
                lock (List_Query)
                {
                    // The first line, or a null if the stream ends before any line, only sets
                    // Started. Every later non-null line is taken as a received query.
                    if (Started.IsSet && e.Data != null) { List_Query.Add(e.Data); } else { Started.Set(); }
                }
            };
            ServiceProcess.Start();
            ServiceProcess.BeginOutputReadLine();
            // The constructor fails the test if the first line does not arrive within 30 seconds.
            Assert.True(Started.Wait(30000), "the service stand-in did not start");
        }

        /// <summary>
        /// Sets a value that only the service holds, through its own "?set key value" query.
        /// </summary>
        public void Set(string sPath, string sKeyValue)
        {
            using (System.Net.WebClient Client = new System.Net.WebClient())
            {
                // The key and value go in the query after "set", and UploadString posts an empty
                // body. The tests set values this way for things that only the service holds, such
                // as OptaneVolume or the GamingApp capabilities.
                Client.UploadString($"http://localhost:{iPortNumber}{sPath}?set {sKeyValue}", "");
            }
        }

        /// <summary>
        /// Paths of the queries received so far; a last query of its own marks when all are read.
        /// </summary>
        public string[] Paths()
        {
            // The marker is itself a query, so once it is seen, the queries sent before it have
            // been printed. The loop waits up to 100 times 50 ms. TakeWhile drops the marker and
            // anything after it, and clearing the list makes the next call start fresh.
            Set("/end", "of queries");
            for (int i = 0; i < 100 && !Received("/end"); i++) { Thread.Sleep(50); }
            lock (List_Query)
            {
                string[] aPath = List_Query.Select(q => q.Split('?')[0]).TakeWhile(p => p != "/end").ToArray();
                List_Query.Clear();
                return aPath;
            }
        }

        private bool Received(string sPath)
        {
            lock (List_Query)
            {
                // Matching the path followed by "?" keeps a longer path that merely starts with
                // the same text from counting.
                return List_Query.Any(q => q.StartsWith(sPath + "?"));
            }
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before the next test starts
            // its own.
            ServiceProcess.Kill();
            ServiceProcess.WaitForExit();
            ServiceProcess.Dispose();
        }
    }

    [CollectionDefinition("ActiveX service", DisableParallelization = true)]
    public class ServiceCollection
    {
    }

    /// <summary>
    /// ActiveXObject as a caller uses it, against service stand-ins; the registry's PortNumber and
    /// the processes are shared, hence one collection.
    /// </summary>
    [Collection("ActiveX service")]
    public class ActiveXObjectTests : IDisposable
    {
        private readonly List<Service> List_Service = new List<Service>();
        private readonly List<ActiveXObject> List_ActiveX = new List<ActiveXObject>();

        private Service Start(string sVersion = "1.0.0.0")
        {
            Service NewService = new Service(sVersion);
            List_Service.Add(NewService);
            return NewService;
        }

        /// <summary>
        /// A new ActiveXObject; one made after another's set reads with caches of its own. Mono's
        /// Registry.GetValue, which the constructor uses, leaves its key open and answers from what
        /// it loaded while one is open; closing a key first makes it read the port anew, as a new
        /// process would.
        /// </summary>
        private ActiveXObject Connect()
        {
            // OpenSubKey returns null when the key is absent, and the conditional call then skips
            // the close.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PELRAVEL\ActiveX_Service")?.Close();
            ActiveXObject ActiveX = new ActiveXObject();
            List_ActiveX.Add(ActiveX);
            return ActiveX;
        }

        public void Dispose()
        {
            // Objects are released before the services are killed, so none of them follows a port
            // change caused by teardown.
            List_ActiveX.ForEach(a => a.Release());
            List_Service.ForEach(s => s.Dispose());
        }

        private static bool WaitFor(Func<bool> Condition)
        {
            // Polls up to 100 times 100 ms, about ten seconds. The final call makes the result
            // reflect the condition at the end, not the last loop check.
            for (int i = 0; i < 100 && !Condition(); i++) { Thread.Sleep(100); }
            return Condition();
        }

        /// <summary>
        /// Every client is viewed through the shared WebClient base, so their iPortNumber values
        /// can be compared in one pass.
        /// </summary>
        private static SyvaNo.OverClock.method.WebClient[] Clients(ActiveXObject a) => new SyvaNo.OverClock.method.WebClient[] { a.CPU, a.USB, a.DISK, a.TriggerMode, a.EYEREST, a.GAMINGAPP, a.NAHIMIC, a.STATICBOOST, a.SYSTEM, a.Debug };

        private static bool[] Support(ActiveXObject a) => new[] { a.CPU.bSpport, a.USB.bSpport, a.DISK.bSpport, a.TriggerMode.bSpport, a.EYEREST.bSpport, a.GAMINGAPP.bSpport, a.NAHIMIC.bSpport, a.STATICBOOST.bSpport, a.SYSTEM.bSpport, a.Debug.bSpport };

        /// <summary>
        /// One set on each client that has one; each returns whether the service answered.
        /// </summary>
        private static bool[] SetEach(ActiveXObject a) => new[] { a.CPU.SetOptimize(true), a.USB.SetOptimize(true), a.DISK.SetOptimize(true), a.TriggerMode.SetOptimize(true), a.EYEREST.SetSceneMode(EyeRest.SceneModeType.Gaming), a.GAMINGAPP.SetVRMode(true), a.NAHIMIC.SetNahimicVR(true), a.STATICBOOST.SetBoost(true), a.SYSTEM.SetMonitor(true) };

        /// <summary>
        /// The values that the clients reset when support goes off.
        /// </summary>
        private static bool[] Resettable(ActiveXObject a) => new[] { a.CPU.Optimize, a.USB.Optimize, a.DISK.Optimize, a.TriggerMode.Optimize, a.STATICBOOST.Boost, a.SYSTEM.Monitor, a.CPU.CpuInfos.cpu_usage > 0, a.DISK.Storages.Count > 0 };

        [Fact]
        public void ConnectReturnsAtOnceSwitchesEveryClientOnAndReleaseStopsWatching()
        {
            Service Running = Start();
            Stopwatch Watch = Stopwatch.StartNew();
            ActiveXObject ActiveX = Connect();

            // Construction must not wait on the service; three seconds is the allowed bound.
            Assert.InRange(Watch.ElapsedMilliseconds, 0, 3000);
            Assert.Equal(XVersion.SupportType.Supported, ActiveX.IsSupport);
            Assert.All(Support(ActiveX), Assert.True);
            Assert.All(Clients(ActiveX), c => Assert.Equal(Running.iPortNumber, c.iPortNumber));

            // After Release, starting a new service rewrites PortNumber. Two seconds later every
            // client still names the old port, which shows that watching has stopped.
            ActiveX.Release();
            Start();
            Thread.Sleep(2000);
            Assert.All(Clients(ActiveX), c => Assert.Equal(Running.iPortNumber, c.iPortNumber));
        }

        [Fact]
        public void PortChangeInTheRegistryRepointsEveryClient()
        {
            Start();
            ActiveXObject ActiveX = Connect();
            // The second service is started after Connect, so only a change of PortNumber can move
            // the clients to it.
            Service Second = Start();

            Assert.True(WaitFor(() => Clients(ActiveX).All(c => c.iPortNumber == Second.iPortNumber)));
            Assert.Equal(XVersion.SupportType.Supported, ActiveX.IsSupport);
            Assert.All(SetEach(ActiveX), Assert.True);
            // The paths follow the order of SetEach. Version queries are filtered out because they
            // may interleave at any point.
            Assert.Equal(new[] { "/activex/cpu", "/activex/usb", "/activex/disk", "/activex/xboost", "/EyeRest/Scene", "/GamingApp/Setting", "/Nahimic/Setting", "/activex/static_option", "/activex/system" }, Second.Paths().Where(p => p != "/activex/version"));
        }

        [Fact]
        public void CpuOptimizeRoundTripAndUsage()
        {
            Start();
            // Writing through one object and reading through a new one makes the read come from
            // the service rather than from the writer's cache.
            Assert.True(Connect().CPU.SetOptimize(true));
            ActiveXObject Reader = Connect();

            Assert.True(Reader.CPU.Optimize);
            Reader.CPU.Update(XCPU.UpdateType.CpuUsage);
            // A lower bound of double.Epsilon requires a strictly positive usage.
            Assert.InRange(Reader.CPU.CpuInfos.cpu_usage, double.Epsilon, 100);
        }

        [Fact]
        public void UsbOptimizeRoundTrip()
        {
            Start();
            Assert.True(Connect().USB.SetOptimize(true));

            Assert.True(Connect().USB.Optimize);
        }

        [Fact]
        public void DiskOptimizeOptaneAndStorageLists()
        {
            Service Running = Start();
            ActiveXObject Writer = Connect();
            Assert.True(Writer.DISK.SetOptimize(true));
            Assert.True(Writer.DISK.SetOptaneDisk(true));
            // OptaneVolume has no client setter, so the service is told directly before the reader
            // connects.
            Running.Set("/activex/disk", "OptaneVolume 1");
            ActiveXObject Reader = Connect();

            Assert.True(Reader.DISK.Optimize);
            Assert.True(Reader.DISK.OptaneDisk);
            Assert.True(Reader.DISK.OptaneVolume);

            // Every storage is in exactly one of the USB and the non-USB lists.
            Reader.DISK.Update(XDisk.UpdateType.StorageAll);
            // ToList copies the full list before the next Update changes Storages.
            List<Storage_info> List_All = Reader.DISK.Storages.ToList();
            Reader.DISK.Update(XDisk.UpdateType.StorageWithoutUSB);
            Reader.USB.Update(XUSB.UpdateType.StorageOnlyUSB);
            Assert.NotEmpty(List_All);
            // Sorting the non-USB and USB lists together by disk_index must reproduce the names of
            // the full list in its own order. No storage may be lost or counted twice.
            Assert.Equal(List_All.Select(s => s.name), Reader.DISK.Storages.Concat(Reader.USB.Storages).OrderBy(s => s.disk_index).Select(s => s.name));
        }

        [Fact]
        public void TriggerOptimizeAndModeRoundTrip()
        {
            Start();
            ActiveXObject Writer = Connect();
            Assert.True(Writer.TriggerMode.SetOptimize(true));
            Assert.True(Writer.TriggerMode.SetTriggerMode(XTriggerMode.TriggerModeType.Video_Editing));
            ActiveXObject Reader = Connect();

            Assert.True(Reader.TriggerMode.Optimize);
            Assert.Equal(XTriggerMode.TriggerModeType.Video_Editing, Reader.TriggerMode.TriMode);
        }

        [Fact]
        public void EyeRestSceneRoundTrip()
        {
            Start();
            Assert.True(Connect().EYEREST.SetSceneMode(EyeRest.SceneModeType.EyeCare));

            Assert.Equal(EyeRest.SceneModeType.EyeCare, Connect().EYEREST.SceneMode);
        }

        [Fact]
        public void GamingAppVrModeAndServiceCapabilities()
        {
            Service Running = Start();
            Assert.True(Connect().GAMINGAPP.SetVRMode(true));
            // These capabilities are values only the service holds, set before the reader
            // connects.
            Running.Set("/GamingApp/Setting", "cpuvr 1");
            Running.Set("/GamingApp/Setting", "vgavr 1");
            Running.Set("/GamingApp/Setting", "mboc 1");
            Running.Set("/GamingApp/Setting", "MemorySize 16384");
            GamingApp Reader = Connect().GAMINGAPP;

            Assert.True(Reader.VRMode);
            Assert.True(Reader.CPUVRSupport);
            Assert.True(Reader.VGAVRSupport);
            Assert.True(Reader.MBOCSupport);
            Assert.Equal(16384, Reader.MemorySize);
        }

        [Fact]
        public void NahimicVrRoundTrip()
        {
            Start();
            Assert.True(Connect().NAHIMIC.SetNahimicVR(true));

            Assert.True(Connect().NAHIMIC.NahimicVR);
        }

        [Fact]
        public void StaticBoostRoundTrip()
        {
            Start();
            XStaticBoost Writer = Connect().STATICBOOST;
            Assert.True(Writer.SetBoost(true));
            Assert.True(Writer.SetCpuBclk(true));
            Assert.True(Writer.SetCpuRatio(true));
            Assert.True(Writer.SetCpuIdle(true));
            Assert.True(Writer.SetCpuPerfBoost(true));
            Assert.True(Writer.SetSysPwr(XStaticBoost.SysPwrType.Typical));
            XStaticBoost Reader = Connect().STATICBOOST;

            Assert.True(Reader.Boost);
            Assert.True(Reader.CpuBclk);
            Assert.True(Reader.CpuRatio);
            Assert.True(Reader.CpuIdle);
            Assert.True(Reader.CpuPerfBoost);
            Assert.Equal(XStaticBoost.SysPwrType.Typical, Reader.SysPwr);
        }

        [Fact]
        public void SystemMonitorAndRunWhenWindowsStartsEntries()
        {
            Start();
            XSystem Writer = Connect().SYSTEM;
            // The test assembly itself serves as a file that surely exists.
            string sExe = typeof(ActiveXObjectTests).Assembly.Location;
            Assert.True(Writer.SetMonitor(true));
            Assert.True(Writer.AddRunWhenWindowsStart("Tool", sExe, "--hidden"));
            XSystem Reader = Connect().SYSTEM;

            Assert.True(Reader.Monitor);
            Assert.True(Reader.GetRunWhenWindowsStart("Tool"));
            Assert.True(Reader.RemoveRunWhenWindowsStart("Tool"));
            // The writer sees the entry gone after the reader removed it, so Get asks the service
            // each time.
            Assert.False(Writer.GetRunWhenWindowsStart("Tool"));

            // A file that does not exist is refused before the service is asked.
            Assert.False(Writer.AddRunWhenWindowsStart("Tool", sExe + ".missing", ""));
            // The refused add left no entry behind.
            Assert.False(Reader.GetRunWhenWindowsStart("Tool"));

            // Spaces and query separators stay in the name they are part of.
            Assert.True(Writer.AddRunWhenWindowsStart("Tool Box#1", sExe, "--hidden"));
            // "Tool" is not found after adding "Tool Box#1", so the name is not cut at the space
            // or the "#".
            Assert.False(Reader.GetRunWhenWindowsStart("Tool"));
            Assert.True(Reader.GetRunWhenWindowsStart("Tool Box#1"));
        }

        [Theory]
        [InlineData(null, XVersion.SupportType.Not_Find)]
        [InlineData("2.0.0.0", XVersion.SupportType.Not_Compatible)]
        [InlineData("1.0", XVersion.SupportType.Not_Supported)]
        public void UnsupportedServiceLeavesEveryClientOffWithoutTraffic(string sVersion, XVersion.SupportType eExpected)
        {
            Service Running = Start(sVersion ?? "1.0.0.0");
            if (sVersion == null)
            {
                using (RegistryKey Key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PELRAVEL\ActiveX_Service", true))
                {
                    Key.DeleteValue("PortNumber");
                }
            }
            ActiveXObject ActiveX = Connect();

            Assert.Equal(eExpected, ActiveX.IsSupport);
            Assert.All(Support(ActiveX), Assert.False);
            Assert.All(SetEach(ActiveX), Assert.False);
            Assert.All(Resettable(ActiveX), Assert.False);
            // At most version queries reach the service. In the Not_Find case the list is empty,
            // and All passes on it.
            Assert.All(Running.Paths(), p => Assert.Equal("/activex/version", p));
        }

        [Fact]
        public void PortChangeToAnIncompatibleServiceResetsTheValues()
        {
            Start();
            ActiveXObject ActiveX = Connect();
            // Every set succeeds first, so each resettable value starts out true.
            Assert.All(SetEach(ActiveX), Assert.True);
            ActiveX.CPU.Update(XCPU.UpdateType.CpuUsage);
            ActiveX.DISK.Update(XDisk.UpdateType.StorageAll);
            Assert.All(Resettable(ActiveX), Assert.True);

            Service Incompatible = Start("2.0.0.0");
            Assert.True(WaitFor(() => ActiveX.IsSupport == XVersion.SupportType.Not_Compatible));
            Assert.All(Support(ActiveX), Assert.False);
            Assert.All(Resettable(ActiveX), Assert.False);
            Assert.All(Incompatible.Paths(), p => Assert.Equal("/activex/version", p));
        }

        [Fact]
        public void SetsToAServiceThatStoppedFail()
        {
            Service Stopped = Start();
            ActiveXObject ActiveX = Connect();
            // The service is taken out of the list so that Dispose does not kill it a second time.
            List_Service.Remove(Stopped);
            Stopped.Dispose();

            Assert.All(SetEach(ActiveX), Assert.False);
            // Removing an entry also fails once the service is gone.
            Assert.False(ActiveX.SYSTEM.RemoveRunWhenWindowsStart("Tool"));
        }
    }
}
