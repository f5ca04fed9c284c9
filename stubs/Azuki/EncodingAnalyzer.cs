// Stand-in for the Azuki editor component's encoding analyzer: byte-order marks are read here,
// other bytes are handed to the Ude charset detector.
using System.Text;

namespace Sgry
{
	public static class EncodingAnalyzer
	{
		/// <summary>
		/// Returns the encoding of data, or null when it can't be decided or the bytes are plain ASCII.
		/// </summary>
		public static Encoding Analyze(byte[] data, out bool withBom)
		{
			withBom = true;
			if (3 <= data.Length && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
				return Encoding.UTF8;
			if (2 <= data.Length && data[0] == 0xFF && data[1] == 0xFE)
				return Encoding.Unicode;
			if (2 <= data.Length && data[0] == 0xFE && data[1] == 0xFF)
				return Encoding.BigEndianUnicode;

			withBom = false;
			Ude.CharsetDetector detector = new Ude.CharsetDetector();
			detector.Feed(data, 0, data.Length);
			detector.DataEnd();
			if (detector.Charset == null || detector.Charset == "ASCII")
				return null;
			try {
				return Encoding.GetEncoding(detector.Charset);
			}
			catch (System.ArgumentException) {
				return null;
			}
		}
	}
}
