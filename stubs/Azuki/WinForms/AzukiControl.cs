// Stand-in for the Azuki editor component: its WinForms control, here a multi-line TextBox
// bound to a Document, whose history serves undo and redo.
using System;
using System.Windows.Forms;

namespace Sgry.Azuki.WinForms
{
	public class AzukiControl : TextBox
	{
		Document _document;
		bool _showing;

		public AzukiControl()
		{
			Multiline = true;
			MaxLength = int.MaxValue;
			AcceptsTab = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
		}

		public DrawingOption DrawingOption { get; set; }
		public int FirstVisibleLine { get; set; }
		public FontInfo FontInfo { get; set; }
		public bool ShowsHRuler { get; set; }
		public int TabWidth { get; set; }
		public bool UsesStickyCaret { get; set; }
		public int ViewWidth { get; set; }

		public Document Document
		{
			get { return _document; }
			set
			{
				_document = value;
				ReadOnly = value.IsReadOnly;
				ShowDocument(0);
			}
		}

		public new bool CanUndo
		{
			get { return _document.CanUndo; }
		}

		public bool CanRedo
		{
			get { return _document.CanRedo; }
		}

		public new void Undo()
		{
			int caret = _document.Undo();
			if (caret >= 0)
				ShowDocument(caret);
		}

		public void Redo()
		{
			int caret = _document.Redo();
			if (caret >= 0)
				ShowDocument(caret);
		}

		public void SetSelection(int anchor, int caret)
		{
			Select(Math.Min(anchor, caret), Math.Abs(caret - anchor));
		}

		public void UpdateCaretGraphic()
		{
			Invalidate();
		}

		/// <summary>
		/// The box's own undo would bypass the document's history, so its keys do nothing here
		/// unless a menu shortcut takes them first.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			return base.ProcessCmdKey(ref msg, keyData)
				|| keyData == (Keys.Control | Keys.Z) || keyData == (Keys.Control | Keys.Y);
		}

		/// <summary>
		/// Puts each change the user made in the box into the document as one Replace of the
		/// changed span, with its line breaks in the document's EolCode.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			string shown = Text;
			string text = _document == null ? shown : _document.Text;
			if (!_showing && shown != text) {
				int begin = 0;
				while (begin < shown.Length && begin < text.Length && shown[begin] == text[begin])
					begin++;
				int end = 0;
				while (end < shown.Length - begin && end < text.Length - begin
						&& shown[shown.Length - 1 - end] == text[text.Length - 1 - end])
					end++;
				string typed = shown.Substring(begin, shown.Length - end - begin)
					.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", _document.EolCode);
				_document.Replace(typed, begin, text.Length - end);
				if (_document.Text != shown)
					ShowDocument(begin + typed.Length);
			}
			base.OnTextChanged(e);
		}

		void ShowDocument(int caret)
		{
			_showing = true;
			try {
				Text = _document.Text;
				Select(Math.Min(caret, TextLength), 0);
			}
			finally {
				_showing = false;
			}
		}
	}
}
