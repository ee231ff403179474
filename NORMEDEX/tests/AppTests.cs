using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace NORMEDEX.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Starts the built program on the shipped samples as a user does, closes its input after a
        /// short while, and reads what it printed and what reached the devices.
        /// </summary>
        [Fact]
        public void Main_StartsEveryPartOnTheSamplesAndStopsWhenInputEnds()
        {
            string sFolder = Path.GetDirectoryName(typeof(App).Assembly.Location);
            string sLogFile = Path.GetTempFileName();
            ProcessStartInfo Start = new ProcessStartInfo("mono", "\"" + Path.Combine(sFolder, "NORMEDEX.exe") + "\"");
            Start.UseShellExecute = false;
            Start.RedirectStandardInput = true;
            Start.RedirectStandardOutput = true;
            Start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Start.EnvironmentVariables["WMI_DATA"] = Path.Combine(sFolder, "samples", "wmi.txt");
            Start.EnvironmentVariables["NORMEDEX_DEVICE_STATE"] = Path.Combine(sFolder, "samples", "device_state.txt");
            Start.EnvironmentVariables["NORMEDEX_DEVICE_LOG"] = sLogFile;

            string sOutput;
            using (Process Program = Process.Start(Start))
            {
                Thread.Sleep(2500);
                Program.StandardInput.Close();
                sOutput = Program.StandardOutput.ReadToEnd();
                Assert.True(Program.WaitForExit(10000));
            }
            string sLog = File.ReadAllText(sLogFile);
            File.Delete(sLogFile);

            Assert.Contains("Support.cfg parsed: 1 motherboard, 1 graphics, 0 graphics number lines", sOutput);
            Assert.Contains("Board: Sample Board Maker X299 SAMPLE BOARD 1.0 (X299)", sOutput);
            Assert.Contains("Graphics: 1 card(s) matched, started (AMD False, NVIDIA True)", sOutput);
            Assert.Contains("LED settings: 2 zone(s) loaded", sOutput);
            Assert.EndsWith("Stopped", sOutput.Trim());
            // The card's start, a polling tick, the motherboard zone in orange, the graphics zone
            // on card 0, and the card handed back on Destroy.
            Assert.StartsWith("NDA_Initialize", sLog);
            Assert.Contains("NDA_GetTemperature 0", sLog);
            Assert.Contains("SetMysticLEDColorV2 1 2 4 255 128 0", sLog);
            Assert.Contains("NDA_SetIlluminationParmColor_RGB 0 21 2 0 0 0 4 0 0 1 17 32 True", sLog);
            Assert.EndsWith("NDA_Unload", sLog.Trim());
        }
    }
}
