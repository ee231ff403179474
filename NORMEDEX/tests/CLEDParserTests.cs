/*
 * Tests CLEDParser.ParseLEDFile. Text is written as the LED file into a new folder and parsed. The
 * test then checks the zones placed in the static List_PartItem and SelectIndex, or, for bad
 * input, the error message and the line it names. One test reads the sample shipped beside the
 * test binaries, which the lighting tests use as well.
 */
using SupportData;
using SupportModule;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace NORMEDEX.Tests
{
    /// <summary>
    /// CLEDParser fills static lists that the lighting tests also set, so these share their collection.
    /// </summary>
    [Collection("Device log")]
    public class CLEDParserTests
    {
        /// <summary>
        /// Returns the parser so callers can read ErrorMessage. The parse result comes back through
        /// bResult, because a failed parse still leaves a parser to inspect.
        /// </summary>
        private static CLEDParser ParseText(string sText, out bool bResult)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sFolder);
            File.WriteAllText(Path.Combine(sFolder, CLEDParser.CON_FileName), sText);
            CLEDParser Parser = new CLEDParser(sFolder);
            bResult = Parser.ParseLEDFile();
            return Parser;
        }

        [Fact]
        public void ParseLEDFile_LoadsTheSampleShippedBesideTheProgram()
        {
            CLEDParser Parser = new CLEDParser(AppDomain.CurrentDomain.BaseDirectory);

            // ErrorMessage is passed as the assertion text, so a failure shows why the sample did
            // not parse.
            Assert.True(Parser.ParseLEDFile(), Parser.ErrorMessage);
            Assert.Equal(2, CLEDParser.List_PartItem.Count);
            CPartItem Board = CLEDParser.List_PartItem[0];
            CPartItem Card = CLEDParser.List_PartItem[1];
            Assert.Equal("M", Board.ItemType);
            Assert.Equal(EnumChipest.ENE_6K79, Board.Chipest[0]);
            Assert.NotNull(Board.ExtendParameter1 as List<List<int>>);
            Assert.Equal("V", Card.ItemType);
            Assert.Equal(EnumChipest.NVMusic, Card.Chipest[0]);
            Assert.IsType<List<int>>(Card.ExtendParameter1);
        }

        [Fact]
        public void ParseLEDFile_ReadsEachFieldForm()
        {
            bool bResult;
            // Covers every form a value can take: a top-level SelectIndex before any section,
            // comma lists with and without spaces, ';' comment lines, and address rows split by
            // ';' and ','.
            CLEDParser Parser = ParseText(
                "SelectIndex=1\n" +
                "[Zone]\nItemType=M\nLEDEffect=true\nChipest=ENE_5K48, ENE_6K79\nDeviceName=LEDPart1,LEDPart2\n" +
                "MainDevice=Z270 GAMING PRO CARBON\nExtendParameter1=1,2;1,2,4\n" +
                "Style=Static,TimeCycle\nStyle.SelectIndex=-1\nMusicStyle=MUSIC_CLASSIC,MUSIC_STREAM\nMusicStyle.SelectIndex=1\n" +
                "ExtendStyle=ColorMode,TempColor\nExtendStyle.SelectIndex=1\nCurrentR=1\nCurrentG=2\nCurrentB=255\nGridViewSelectIndex=8\n" +
                "; the card\n[Zone]\nItemType=S\nChipest=NVIDIA\nExtendParameter1=1,0\nColorRGBStatus=true\n", out bResult);

            Assert.True(bResult, Parser.ErrorMessage);
            Assert.Equal(1, CLEDParser.SelectIndex);
            CPartItem Board = CLEDParser.List_PartItem[0];
            Assert.True(Board.LEDEffect);
            Assert.Equal(new[] { EnumChipest.ENE_5K48, EnumChipest.ENE_6K79 }, Board.Chipest.ToArray());
            Assert.Equal(new[] { EnumDeviceName.LEDPart1, EnumDeviceName.LEDPart2 }, Board.DeviceName.ToArray());
            Assert.Equal("Z270 GAMING PRO CARBON", Board.MainDevice);
            Assert.Equal(new List<List<int>> { new List<int> { 1, 2 }, new List<int> { 1, 2, 4 } }, Board.ExtendParameter1 as List<List<int>>);
            Assert.Equal(new[] { EnumStyle.Static, EnumStyle.TimeCycle }, Board.Style.Style.ToArray());
            // A style index of -1 is accepted.
            Assert.Equal(-1, Board.Style.SelectIndex);
            Assert.Equal(EnumStyle.MUSIC_STREAM, Board.MusicStyle.Style[Board.MusicStyle.SelectIndex]);
            Assert.Equal(EnumStyle.TempColor, Board.ExtendStyle.Style[Board.ExtendStyle.SelectIndex]);
            Assert.Equal(new byte[] { 1, 2, 255 }, new[] { Board.CurrentR, Board.CurrentG, Board.CurrentB });
            Assert.Equal(8, Board.GridViewSelectIndex);
            CPartItem Card = CLEDParser.List_PartItem[1];
            // The second zone omits LEDEffect and Style, so LEDEffect stays false and Style stays
            // empty; its "1,0" becomes a flat int list.
            Assert.False(Card.LEDEffect);
            Assert.True(Card.ColorRGBStatus);
            Assert.Equal(1, (int)Card.ExtendParameter1[0]);
            Assert.Equal(0, (int)Card.ExtendParameter1[1]);
            Assert.Empty(Card.Style.Style);
        }

        [Theory]
        [InlineData("[Zone]\nItemType=M\nChipest=NCT6795D\nStyle=Static,Glow\n", 4)]
        [InlineData("[Zone]\nItemType=M\nChipest=NCT6795D\nCurrentR=300\n", 4)]
        [InlineData("[Zone]\nItemType=M\nChipest=NCT6795D\nColour=1\n", 4)]
        [InlineData("[Zone]\nItemType=M\nChipest=NCT6795D\n\n[Zone]\nItemType=V\n[Zone]\nItemType=V\nChipest=AMD\n", 5)]
        [InlineData("[Zone]\nItemType=M\nChipest=NCT6795D\nStyle=Static\nStyle.SelectIndex=1\n", 1)]
        [InlineData("SelectIndex=1\n[Zone]\nItemType=M\nChipest=NCT6795D\n", 1)]
        public void ParseLEDFile_ReportsAMalformedEntryAndKeepsTheLoadedZones(string sText, int iLine)
        {
            // A marker list set beforehand must still be the same object after the failed parse,
            // so a bad file never replaces zones that were already loaded.
            List<CPartItem> List_Before = new List<CPartItem> { new CPartItem() };
            CLEDParser.List_PartItem = List_Before;

            bool bResult;
            CLEDParser Parser = ParseText(sText, out bResult);

            Assert.False(bResult);
            Assert.Contains(" line " + iLine + ":", Parser.ErrorMessage);
            Assert.Same(List_Before, CLEDParser.List_PartItem);
        }
    }
}
