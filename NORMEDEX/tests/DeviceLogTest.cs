using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace NORMEDEX.Tests
{
    /// <summary>
    /// Tests that point NORMEDEX_DEVICE_LOG and NORMEDEX_DEVICE_STATE at their own files, or set
    /// other shared state of the devices, run one at a time.
    /// </summary>
    [CollectionDefinition("Device log")]
    public class DeviceLogCollection
    {
    }

    /// <summary>
    /// Gives each test an empty device log and reads back the calls the device stand-ins logged.
    /// </summary>
    public abstract class DeviceLogTest : IDisposable
    {
        private readonly string sLogPath = Path.GetTempFileName();

        protected DeviceLogTest()
        {
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", sLogPath);
        }

        protected string[] LogLines()
        {
            return File.ReadAllLines(sLogPath);
        }

        /// <summary>
        /// Waits (at most five seconds) until the log holds sLine after the first iSkip lines.
        /// </summary>
        protected void WaitForLine(string sLine, int iSkip)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!LogLines().Skip(iSkip).Contains(sLine))
            {
                Assert.True(Watch.ElapsedMilliseconds < 5000, "no '" + sLine + "' in the device log");
                Thread.Sleep(2);
            }
        }

        protected static string Hex(byte[] Buffer)
        {
            return BitConverter.ToString(Buffer).Replace("-", "");
        }

        public virtual void Dispose()
        {
            Environment.SetEnvironmentVariable("NORMEDEX_DEVICE_LOG", null);
            File.Delete(sLogPath);
        }
    }
}
