/*
 * Checks that Class_ParseCfg reads a Support.cfg file into three lists, one per section. Each test
 * writes its text into a new temporary folder through ParseText, builds the parser on that folder
 * and calls ParseCfgFile. It then checks the returned flag and the lists.
 */
using System.IO;
using Xunit;

namespace NORMEDEX.Tests
{
    public class Class_ParseCfgTests
    {
        private static Class_ParseCfg ParseText(string sText, out bool bResult)
        {
            // The trailing separator lets the file path below be built by plain concatenation. The
            // random name gives each call a folder of its own, so the tests never read each
            // other's Support.cfg.
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(sFolder);
            File.WriteAllText(sFolder + "Support.cfg", sText);
            Class_ParseCfg cfg = new Class_ParseCfg(sFolder);
            bResult = cfg.ParseCfgFile();
            return cfg;
        }

        [Fact]
        public void ParseCfgFile_SplitsTheThreeSectionsAndDropsLinesWithSemicolons()
        {
            bool bResult;
            // The blank line, the "; comment" line and "GTX;skipped" must all be absent from the
            // lists. A semicolon anywhere in a line drops it, not only at the start.
            Class_ParseCfg cfg = ParseText("[Motherboard]\nSAMPLE-BOARD\n; comment\n\n[Graphics]\nGTX 1080,10DE,1B06\nGTX;skipped\n[GraphicsNumber]\n3660\n3661\n", out bResult);

            Assert.True(bResult);
            Assert.Equal(new[] { "SAMPLE-BOARD" }, cfg.List_Motherboard);
            Assert.Equal(new[] { "GTX 1080,10DE,1B06" }, cfg.List_Graphics);
            Assert.Equal(new[] { "3660", "3661" }, cfg.List_GraphicsNumber);
        }

        /// <summary>
        /// The first case has no [Graphics] header. The second has all three headers, but
        /// [Graphics] comes before [Motherboard].
        /// </summary>
        [Theory]
        [InlineData("[Motherboard]\nSAMPLE-BOARD\n[GraphicsNumber]\n3660\n")]
        [InlineData("[Graphics]\nGTX 1080\n[Motherboard]\nSAMPLE-BOARD\n[GraphicsNumber]\n3660\n")]
        public void ParseCfgFile_RefusesMissingOrMisorderedHeaders(string sText)
        {
            bool bResult;
            Class_ParseCfg cfg = ParseText(sText, out bResult);

            Assert.False(bResult);
            // A refused file leaves every list empty but not null, including any lines read before
            // the bad header was found.
            Assert.Empty(cfg.List_Motherboard);
            Assert.Empty(cfg.List_Graphics);
            Assert.Empty(cfg.List_GraphicsNumber);
        }

        [Fact]
        public void ParseCfgFile_FailsWithoutFile()
        {
            // The folder is never created, so ParseCfgFile finds no file and must return false
            // rather than throw.
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Assert.False(new Class_ParseCfg(sFolder).ParseCfgFile());
        }
    }
}
