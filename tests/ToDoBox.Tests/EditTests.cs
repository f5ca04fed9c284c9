/*
 * Exercises editing through the form: typing, saving, read-only files, round trips of existing
 * files in several encodings, line-break style, undo and redo, and the clipboard commands. Files
 * for today are written before Form is first read, because the harness builds the form lazily and
 * the form loads today's file as it starts.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ToDoBox.Tests
{
	public class EditTests : Harness
	{
		string TodayPath
		{
			get { return Path.Combine(Trunk, DayFile(DateTime.Today)); }
		}

		void WriteToday(byte[] bytes)
		{
			// The trunk folder may not exist yet because the form has not been created.
			Directory.CreateDirectory(Trunk);
			File.WriteAllBytes(TodayPath, bytes);
		}

		[Fact]
		public void TypingMarksTheTitleAndSavingWritesTheDay()
		{
			// While the text is modified the title ends in " * ". Saving restores the plain title
			// and sets the status label.
			Type("buy milk");
			Assert.EndsWith(" * ", Form.Text);
			Click(Form, "saveTsmi");
			Assert.Equal("buy milk", File.ReadAllText(TodayPath));
			Assert.Equal(TitleOf(DateTime.Today), Form.Text);
			Assert.StartsWith("LastSavedTime : ", Get<ToolStripStatusLabel>(Form, "statusLabel").Text);

			Type(" and eggs");
			Click(Form, "saveBtn");
			Assert.Equal("buy milk and eggs", File.ReadAllText(TodayPath));
		}

		[Fact]
		public void ReadOnlyFileOpensReadOnlyAndIsNeverWritten()
		{
			WriteToday(Encoding.UTF8.GetBytes("fixed"));
			File.SetAttributes(TodayPath, FileAttributes.ReadOnly);
			try {
				// The file is read-only before the form starts, so the editor opens read-only. The
				// Replace goes to the document directly, and saving must still leave the file
				// alone.
				Assert.True(Editor.ReadOnly);
				Form.ActiveDocument.Replace("changed", 0, 5);
				Click(Form, "saveTsmi");
				Assert.Equal("fixed", File.ReadAllText(TodayPath));
			}
			finally {
				// Clearing the attribute lets the harness delete Home afterwards.
				File.SetAttributes(TodayPath, FileAttributes.Normal);
			}
		}

		[Theory]
		[InlineData("utf-8", true)]
		[InlineData("utf-8", false)]
		[InlineData("utf-16", true)]
		[InlineData("utf-16BE", true)]
		[InlineData("shift_jis", false)]
		[InlineData("euc-jp", false)]
		public void ExistingDayOpensIntactAndSavesBackByteForByte(string encoding, bool withBom)
		{
			string text = "今日の予定\r\n午前十時に会議室で打ち合わせ、午後は資料を作成する。\r\n夕方までに報告書を提出すること。\r\n";
			Encoding enc = Encoding.GetEncoding(encoding);
			byte[] bytes = enc.GetBytes(text);
			if (withBom)
				bytes = Concat(enc.GetPreamble(), bytes);
			WriteToday(bytes);

			// Loading must not add an undo step or mark the document modified. Saving unchanged
			// text must reproduce the exact bytes, with the BOM included or left out as found.
			Assert.Equal(text, Editor.Text);
			Assert.False(Form.ActiveDocument.IsDirty);
			Assert.False(Get<ToolStripButton>(Form, "undoBtn").Enabled);
			Assert.StartsWith("LastSavedTime : ", Get<ToolStripStatusLabel>(Form, "statusLabel").Text);
			Click(Form, "saveTsmi");
			Assert.Equal(bytes, File.ReadAllBytes(TodayPath));
		}

		static byte[] Concat(byte[] a, byte[] b)
		{
			byte[] all = new byte[a.Length + b.Length];
			a.CopyTo(all, 0);
			b.CopyTo(all, a.Length);
			return all;
		}

		[Theory]
		[InlineData("one\ntwo", "one\ntwo\nthree")]
		[InlineData("one\rtwo", "one\rtwo\rthree")]
		public void TypedLineBreaksKeepTheFileStyle(string text, string saved)
		{
			WriteToday(Encoding.ASCII.GetBytes(text));
			Editor.Select(Editor.TextLength, 0);
			// AzukiControl turns the typed \n into the document's EolCode, which comes from the
			// file's first break, so the saved file keeps \n or \r.
			Type("\n");
			Type("three");
			Click(Form, "saveTsmi");
			Assert.Equal(saved, File.ReadAllText(TodayPath));
		}

		[Fact]
		public void EditsUndoAndRedoOneAtATime()
		{
			ToolStripItem undo = Get<ToolStripItem>(Form, "undoTsmi"), redo = Get<ToolStripItem>(Form, "redoBtn");
			Assert.False(undo.Enabled);
			// Each Type call becomes one Replace in the document, and so one undo step.
			Type("first");
			Type(" second");
			Assert.True(undo.Enabled);
			Assert.False(redo.Enabled);

			Click(Form, "undoTsmi");
			Assert.Equal("first", Editor.Text);
			Assert.EndsWith(" * ", Form.Text);
			Click(Form, "undoBtn");
			Assert.Equal("", Editor.Text);
			Assert.Equal(TitleOf(DateTime.Today), Form.Text);
			Assert.False(undo.Enabled);
			Assert.True(redo.Enabled);

			Click(Form, "redoTsmi");
			Click(Form, "redoBtn");
			Assert.Equal("first second", Editor.Text);
			Assert.Equal("first second", Form.ActiveDocument.Text);
			Assert.False(redo.Enabled);

			// The caret ends up at the end of the redone or restored text.
			Type("!");
			Assert.Equal("first second!", Editor.Text);
			// Q goes in at 6, giving "first Qsecond!". Undoing it makes Document.Undo return 6 +
			// 0, so the caret lands at 6 and W takes Q's place.
			Editor.Select(6, 0);
			Type("Q");
			Editor.Select(Editor.TextLength, 0);
			Click(Form, "undoBtn");
			Type("W");
			Assert.Equal("first Wsecond!", Editor.Text);
		}

		[Fact]
		public void SelectionMovesThroughTheClipboard()
		{
			ToolStripItem paste = Get<ToolStripItem>(Form, "pasteTsmi");
			// Cut with nothing selected must neither change the document nor mark it modified.
			// Clearing the clipboard then disables paste.
			Click(Form, "cutTsmi");
			Assert.False(Form.ActiveDocument.IsDirty);
			Clipboard.Clear();
			Type("alpha beta");
			Assert.False(paste.Enabled);

			Editor.Select(0, 6);
			Click(Form, "cutTsmi");
			Assert.Equal("beta", Form.ActiveDocument.Text);
			Assert.Equal("alpha ", Clipboard.GetText());
			Assert.True(paste.Enabled);

			// Pasting at 4 puts "alpha " after "beta". Copying "beta" and pasting it at 0 then
			// gives "betabetaalpha ".
			Editor.Select(4, 0);
			Click(Form, "pasteWordBtn");
			Assert.Equal("betaalpha ", Form.ActiveDocument.Text);

			Editor.Select(0, 4);
			Click(Form, "copyWordBtn");
			Editor.Select(0, 0);
			Click(Form, "pasteTsmi");
			Assert.Equal("betabetaalpha ", Form.ActiveDocument.Text);
		}
	}
}
