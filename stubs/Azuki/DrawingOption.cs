// Stand-in for the Azuki editor component: the drawing flags and font settings the designer sets.
using System;
using System.Drawing;

namespace Sgry.Azuki
{
	[Flags]
	public enum DrawingOption
	{
		DrawsTab = 0x01,
		DrawsSpace = 0x02,
		DrawsEol = 0x04,
		HighlightCurrentLine = 0x08,
		ShowsLineNumber = 0x10,
		ShowsHRuler = 0x20,
		HighlightsMatchedBracket = 0x40
	}

	public class FontInfo
	{
		public string Name { get; set; }
		public int Size { get; set; }
		public FontStyle Style { get; set; }
	}
}
