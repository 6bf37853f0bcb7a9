using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;

namespace meldeFen
{
    /// <summary>
    /// Breaks one text line into display lines for a given Graphics, font and maximum width. Every
    /// mode returns at least one entry, which is an empty string for empty text.
    /// </summary>
    public class cStringSplitter
    {
        /// <summary> Split text line according to the parameters.
        /// </summary>
        public List<string> SplitLine(cStringSplitterParams @params)
        {
            switch (@params.SplitMode)
            {
                case cStringSplitterParams.enSplitMode.characters:
                    return SplitLineByCharacters(@params);
                case cStringSplitterParams.enSplitMode.words:
                    return SplitLineByWords(@params);
                case cStringSplitterParams.enSplitMode.singleLine:
                    return SplitLineToFit(@params);
                // Any value not listed above, including none, returns the text unchanged as a
                // single entry.
                default:              // --- Maybe enSplitMode.none:
                    return DontSplitLine(@params);
            }
        } //SplitLine

        private List<string> DontSplitLine(cStringSplitterParams @params)
        {
            List<string> _Lines;
            var argparams = @params;
            _Lines = new List<string>();
            _Lines.Add(argparams.TextLine);

            return _Lines;
        } //DontSplitLine


        /// <summary>
        /// Each character is measured and placed individually, so a line can break between any two
        /// characters.
        /// </summary>
        private List<string> SplitLineByCharacters(cStringSplitterParams @params)
        {
            char[] sTxt;
            List<string> Lines, TmpLines;
            var argparams = @params;

            // first convert the text string into a text array of characters
            sTxt = argparams.TextLine.ToCharArray();
            Lines = new List<string>();


            // add all charcters to the new lines collection
            foreach (char sCh in sTxt)
            {
                string LineText;
                LineText = Conversions.ToString(sCh);
                Lines.Add(LineText);
            }

            TmpLines = new List<string>();
            // Empty text still yields one empty line, so callers can always index the first entry.
            if (Lines.Count == 0)
            {
                TmpLines.Add("");
                return TmpLines;
            }

            // ---- Collect characters to a new line while there are characters left
            while (Lines.Count > 0)
            {
                TmpLines.Add("");

                SizeF W = argparams.Gfx.MeasureString(Lines[0], argparams.TextFont);
                // A character that alone is as wide as MaxWidth or wider gets a line of its own.
                // Without this the loop would never consume it and would not end.
                if (W.Width >= argparams.MaxWidth)
                {
                    TmpLines[TmpLines.Count - 1] = TmpLines[TmpLines.Count - 1] + Lines[0];
                    Lines.RemoveAt(0);
                    continue;
                }

                // add the next character and remove it from the left lines characters
                if (Lines.Count == 0) continue;
                TmpLines[TmpLines.Count - 1] = TmpLines[TmpLines.Count - 1] + Lines[0];
                Lines.RemoveAt(0);
                if (Lines.Count == 0) continue;

                // add more characters until the new line is too long
                while ((W = argparams.Gfx.MeasureString(TmpLines[TmpLines.Count - 1] + Lines[0], argparams.TextFont)).Width < argparams.MaxWidth)
                {
                    TmpLines[TmpLines.Count - 1] = TmpLines[TmpLines.Count - 1] + Lines[0];
                    Lines.RemoveAt(0);
                    if (Lines.Count == 0) break;
                }
            }

            return TmpLines;
        } //SplitLineByCharacters


        // #################################################################################################
        private List<string> SplitLineByWords(cStringSplitterParams @params)
        {
            // Set after an overlong word is split by characters. The next word then continues on
            // the line holding the word's last piece instead of starting a new line.
            bool IsWordPart;
            string[] Words;
            List<string> Lines, TmpLines;

            // This function tries to move words up to commas and dots from line to line
            // It is best if the given max text width is about three words widths

            var argparams = @params;
            // Consecutive spaces produce empty entries, and each of those still adds a trailing
            // space below.
            Words = argparams.TextLine.Split(' ');

            TmpLines = new List<string>();
            foreach (string Word in Words)
            {
                Word.Trim();
                TmpLines.Add(Word);
            }

            //--- initialize loop variables
            Lines = new List<string>();
            if (TmpLines.Count == 0)
            {
                Lines.Add("");
                return Lines;
            }


            IsWordPart = false;
            // ---- Collect words to a new line while there are words left
            while (TmpLines.Count > 0)
            {
                if (IsWordPart)
                    IsWordPart = false;
                else
                    Lines.Add("");

                SizeF W = argparams.Gfx.MeasureString(TmpLines[0], argparams.TextFont);
                // A word as wide as MaxWidth or wider is broken into character lines. Each piece
                // fills its own display line.
                if (W.Width >= argparams.MaxWidth)
                {
                    // --- Split Word too because it is too long
                    cStringSplitterParams SplitParams2 = new cStringSplitterParams(argparams.Gfx, TmpLines[0], argparams.MaxWidth, argparams.TextFont, cStringSplitterParams.enSplitMode.characters);
                    var argSplitParams = SplitParams2;
                    foreach (string Line in SplitLineByCharacters(argSplitParams))
                    {

                        Lines[Lines.Count - 1] = Lines[Lines.Count - 1] + Line;
                        // An empty line is opened after every piece. The extra one after the last
                        // piece is removed below.
                        Lines.Add("");
                    }
                    Lines.RemoveAt(Lines.Count - 1);

                    // The last piece keeps the word separator so the following word is appended
                    // after a space.
                    Lines[Lines.Count - 1] = Lines[Lines.Count - 1] + " ";
                    TmpLines.RemoveAt(0);
                    IsWordPart = true;

                    continue;
                }

                // add words until the new line is too long
                while ((W = argparams.Gfx.MeasureString(Lines[Lines.Count - 1] + TmpLines[0], argparams.TextFont)).Width < argparams.MaxWidth)
                {
                    Lines[Lines.Count - 1] = Lines[Lines.Count - 1] + TmpLines[0] + " ";
                    TmpLines.RemoveAt(0);
                    if (TmpLines.Count == 0) break;
                }
            }

            return Lines;
        } //SplitLineByWords


        // #################################################################################################
        private List<string> SplitLineToFit(cStringSplitterParams @params)
        {
            char[] sTxt;
            List<string> _Lines, Lines;
            var argparams = @params;
            // first convert the text string into a text array of characters
            sTxt = argparams.TextLine.ToCharArray();
            Lines = new List<string>();

            foreach (char sCh in sTxt)
            {
                string LineText;
                LineText = Conversions.ToString(sCh);
                Lines.Add(LineText);
            }

            // The width of this suffix is reserved in every measurement, so the ellipsis can be
            // added without a new width check.
            string AppendText = " ...";

            //--- initialize loop variables
            _Lines = new List<string>();
            if (Lines.Count == 0)
            {
                _Lines.Add("");
                return _Lines;
            }

            if (Lines.Count > 0)
            {
                _Lines.Add("");
                SizeF W = argparams.Gfx.MeasureString(Lines[0] + AppendText, argparams.TextFont);
                // If even the first character plus the ellipsis is too wide, that character is
                // kept anyway, so the result is never empty for non-empty text.
                if (W.Width >= argparams.MaxWidth)
                {
                    _Lines[_Lines.Count - 1] = _Lines[_Lines.Count - 1] + Lines[0];
                    Lines.RemoveAt(0);
                }
                else
                {
                    // add characters until the new line is too long
                    while (Lines.Count > 0 && (W = argparams.Gfx.MeasureString(_Lines[_Lines.Count - 1] + Lines[0] + AppendText, argparams.TextFont)).Width < argparams.MaxWidth)
                    {
                        _Lines[_Lines.Count - 1] = _Lines[_Lines.Count - 1] + Lines[0];
                        Lines.RemoveAt(0);
                    }
                }

                // The ellipsis is added only when characters were left over.
                if (Lines.Count > 0)
                {
                    // add append text if needed
                    _Lines[_Lines.Count - 1] = _Lines[_Lines.Count - 1] + AppendText;
                }
            }

            return _Lines;
        } //SplitLineToFit
    }
}
