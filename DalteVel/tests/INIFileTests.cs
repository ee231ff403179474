/*
 * Tests INIFile on temporary files, each at a new random path. One test writes to a file that does
 * not exist yet and reads the values back. The other edits an existing file and compares every
 * resulting line.
 */
using System.IO;
using Xunit;

namespace DalteVel.Tests
{
    public class INIFileTests
    {
        private static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".Q");
        }

        [Fact]
        public void Write_CreatesTheFileAndReadsBackEachValueUnderItsOwnSectionAndKey()
        {
            INIFile INI = new INIFile(NewPath());
            INI.Write("Record", "StartKey", "Ctrl + F5");
            INI.Write("Record", "StopKey", "Ctrl + F6");
            INI.Write("General", "StartKey", "1");

            Assert.Equal("Ctrl + F5", INI.Read("Record", "StartKey"));
            // Section and key still match with different case, because FindKey compares them with
            // OrdinalIgnoreCase.
            Assert.Equal("Ctrl + F6", INI.Read("record", "STOPKEY"));
            Assert.Equal("1", INI.Read("General", "StartKey"));
            Assert.Equal("", INI.Read("General", "StopKey"));
            // Keys must match whole, so "Start" finds nothing.
            Assert.Equal("", INI.Read("Record", "Start"));
            Assert.Equal("", INI.Read("Other", "StartKey"));
        }

        [Fact]
        public void Write_UpdatesAnExistingFileInPlace()
        {
            string sPath = NewPath();
            File.WriteAllLines(sPath, new[] { "; script", "[General]", "Name=Macro", "enable = 0", "", "[Record]", "StartKey=F1" });

            INIFile INI = new INIFile(sPath);
            INI.Write("General", "Enable", "1");
            INI.Write("General", "Loop", "3");
            INI.Write("Record", "StopKey", "F2");
            INI.Write("Script", "Line1", "Key A");

            // Loop=3 lands before the blank line because blank lines never move iInsert. [Script]
            // is new, so it is appended with its header.
            Assert.Equal(new[] { "; script", "[General]", "Name=Macro", "Enable=1", "Loop=3", "", "[Record]", "StartKey=F1", "StopKey=F2", "[Script]", "Line1=Key A" },
                File.ReadAllLines(sPath));
        }
    }
}
