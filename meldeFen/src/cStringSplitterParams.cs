/*
 * Holds the graphics surface, text, maximum width, font and split mode that cStringSplitter reads
 * to choose and run a split. The constructor fills all five, and the properties let callers change
 * them before calling SplitLine.
 */
using System.Drawing;

namespace meldeFen
{
	public class cStringSplitterParams
	{

		private string _TextLine;
		/// <summary>
		/// Compared with widths from Gfx.MeasureString in TextFont; a piece as wide as this or
		/// wider counts as too long.
		/// </summary>
		private float _MaxWidth;
		private enSplitMode _SplitMode;
		private Graphics _Gfx;
		private Font _TextFont;
		public string TextLine
		{
			get
			{
				return _TextLine;
			}
			set
			{
				_TextLine = value;
			}
		}
		public float MaxWidth
		{
			get
			{
				return _MaxWidth;
			}
			set
			{
				_MaxWidth = value;
			}
		}
		public enSplitMode SplitMode
		{
			get
			{
				return _SplitMode;
			}
			set
			{
				_SplitMode = value;
			}
		}
		public Graphics Gfx
		{
			get
			{
				return _Gfx;
			}
			set
			{
				_Gfx = value;
			}
		}
		public Font TextFont
		{
			get
			{
				return _TextFont;
			}
			set
			{
				_TextFont = value;
			}
		}
        /// <summary>
        /// Every default below is overwritten by the arguments, none of which is checked here.
        /// </summary>
        public cStringSplitterParams(Graphics g, string textLine, float maxWidth, Font font, enSplitMode splitMode)
        {
            _TextLine = "";
            _MaxWidth = 0f;
            _SplitMode = cStringSplitterParams.enSplitMode.words;
            _Gfx = null;
            _TextFont = null;

            _Gfx = g;
            _TextLine = textLine;
            _MaxWidth = maxWidth;
            _TextFont = font;
            _SplitMode = splitMode;
        }

		public enum enSplitMode
		{
			none, // Don´t split
			characters,
			words,
			singleLine // just add ... to the first line to make the string fit
		}
	}
}
