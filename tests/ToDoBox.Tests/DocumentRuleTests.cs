/*
 * Checks DocumentController's file rules without the form: which line end a loaded file gets, the
 * encoding fallback, when a BOM is written, and how saving handles shorter text and write
 * failures.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ToDoBox.Tests
{
	public class DocumentRuleTests : Harness
	{
		string PathOf(string name)
		{
			return Path.Combine(Home, name);
		}

		/// <summary>
		/// Writes bytes to day.txt in Home and loads that file back as a document.
		/// </summary>
		Document Load(byte[] bytes)
		{
			File.WriteAllBytes(PathOf("day.txt"), bytes);
			return DocumentController.CreateDocumentFromFile(PathOf("day.txt"), null, false);
		}

		/// <summary>
		/// The first break found wins even when later lines use another, and text with no break
		/// gets \r\n.
		/// </summary>
		[Theory]
		[InlineData("a\r\nb\nc", "\r\n")]
		[InlineData("a\nb\r\n", "\n")]
		[InlineData("a\rb", "\r")]
		[InlineData("one line\n", "\n")]
		[InlineData("no break", "\r\n")]
		public void FirstLineBreakDecidesTheLineEnd(string text, string eol)
		{
			Assert.Equal(eol, Load(Encoding.ASCII.GetBytes(text)).EolCode);
		}

		[Theory]
		[InlineData(new byte[] { 0x61, 0x62, 0x63 })]
		[InlineData(new byte[0])]
		public void UndecidableBytesFallBackToTheDefaultEncoding(byte[] bytes)
		{
			// EncodingAnalyzer returns null for plain ASCII. The test expects such bytes, and
			// empty ones, to come back as Encoding.Default without a BOM.
			Document doc = Load(bytes);
			Assert.Same(Encoding.Default, doc.Encoding);
			Assert.False(doc.WithBom);
		}

		[Theory]
		[InlineData(true, 3)]
		[InlineData(false, 0)]
		public void BomIsWrittenOnlyForTheStaticUnicodeEncodings(bool staticInstance, int bomLength)
		{
			Document doc = DocumentController.CreateNewDocument(PathOf("day.txt"));
			// Both encodings have a three-byte preamble, yet only the static Encoding.UTF8
			// instance should write it, giving 3 + 3 bytes against 3.
			doc.Encoding = staticInstance ? Encoding.UTF8 : new UTF8Encoding(true);
			doc.WithBom = true;
			doc.Replace("abc", 0, 0);
			DocumentController.SaveDocument(doc);
			Assert.Equal(3 + bomLength, File.ReadAllBytes(PathOf("day.txt")).Length);
			Assert.False(doc.IsDirty);
		}

		[Fact]
		public void SavingShorterTextTruncatesTheOldFile()
		{
			Document doc = Load(Encoding.ASCII.GetBytes("a much longer old text"));
			doc.Replace("short", 0, doc.Length);
			DocumentController.SaveDocument(doc);
			Assert.Equal("short", File.ReadAllText(PathOf("day.txt")));
		}

		[Fact]
		public void WriteErrorAlertsAndKeepsTheDocumentModified()
		{
			// The document's path is a folder, so the write fails. One alert is expected, and the
			// document stays modified.
			Directory.CreateDirectory(PathOf("folder"));
			Document doc = DocumentController.CreateNewDocument(PathOf("folder"));
			doc.Replace("text", 0, 0);
			Assert.Equal(1, Answering(() => DocumentController.SaveDocument(doc), Answer(DialogResult.OK)));
			Assert.True(doc.IsDirty);
		}
	}
}
