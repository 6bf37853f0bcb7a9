/*
 * Tests that cStringSplitter returns lines whose joined text keeps its input, for each of four
 * split modes. Every case goes through Split, which builds a scratch graphics context and a
 * 10-point sans-serif font.
 */
using System.Drawing;
using meldeFen;
using Xunit;

namespace StairProject.Tests
{
    // cStringSplitter breaks the printed lists' text into lines that fit a column.
    public class StringSplitterTests
    {
        private static System.Collections.Generic.List<string> Split(string text, float width, cStringSplitterParams.enSplitMode mode)
        {
            using (var bmp = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                // A negative width stands for the measured width of twelve M's, so the column
                // follows the font actually used.
                float w = width < 0 ? g.MeasureString("MMMMMMMMMMMM", font).Width : width;
                return new cStringSplitter().SplitLine(new cStringSplitterParams(g, text, w, font, mode));
            }
        }

        [Fact]
        public void WordsModeBreaksBetweenWordsAndKeepsEveryWord()
        {
            var lines = Split("one two three four five six seven eight", -1, cStringSplitterParams.enSplitMode.words);
            Assert.True(lines.Count > 1);
            // Doubled spaces are collapsed and ends trimmed before comparing, so spacing at the
            // breaks doesn't fail the check.
            Assert.Equal("one two three four five six seven eight", string.Join("", lines).Replace("  ", " ").Trim());
            Assert.All(lines, l => Assert.DoesNotContain("thr ee", l));
        }

        [Fact]
        public void SingleLineModeCutsWithEllipsisOnlyWhenTooLong()
        {
            var cut = Split("a rather long description of a stair", -1, cStringSplitterParams.enSplitMode.singleLine);
            Assert.Single(cut);
            Assert.EndsWith(" ...", cut[0]);
            // A width of 1000 easily fits "short", so it must come back unchanged, with no
            // ellipsis.
            var fits = Split("short", 1000f, cStringSplitterParams.enSplitMode.singleLine);
            Assert.Equal(new[] { "short" }, fits);
        }

        [Fact]
        public void CharactersModeSplitsAnywhereAndNoneKeepsTheText()
        {
            var lines = Split("abcdefghijklmnopqrstuvwxyzabcdefghijklmnopqrstuvwxyz", -1, cStringSplitterParams.enSplitMode.characters);
            Assert.True(lines.Count > 1);
            Assert.Equal("abcdefghijklmnopqrstuvwxyzabcdefghijklmnopqrstuvwxyz", string.Join("", lines));
            // Mode none must return the text as one line, even at a width of 1.
            Assert.Equal(new[] { "x y z" }, Split("x y z", 1f, cStringSplitterParams.enSplitMode.none));
        }
    }
}
