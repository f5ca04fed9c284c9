// Stand-in for the Azuki editor component: the text of a document with its undo history.
using System;
using System.Collections.Generic;
using System.Text;

namespace Sgry.Azuki
{
	public class Document
	{
		class Edit
		{
			public int Begin;
			public string OldText;
			public string NewText;
		}

		StringBuilder _text = new StringBuilder();
		List<Edit> _undo = new List<Edit>();
		List<Edit> _redo = new List<Edit>();

		public string EolCode { get; set; } = "\r\n";
		public bool IsReadOnly { get; set; }
		public bool IsDirty { get; set; }

		public int Length
		{
			get { return _text.Length; }
		}

		public char this[int index]
		{
			get { return _text[index]; }
		}

		public string Text
		{
			get { return _text.ToString(); }
		}

		public int Capacity
		{
			get { return _text.Capacity; }
			set { _text.Capacity = Math.Max(value, _text.Length); }
		}

		public bool CanUndo
		{
			get { return _undo.Count > 0; }
		}

		public bool CanRedo
		{
			get { return _redo.Count > 0; }
		}

		/// <summary>
		/// Replaces the range [begin, end) with text as one undoable edit.
		/// </summary>
		public void Replace(string text, int begin, int end)
		{
			_undo.Add(new Edit { Begin = begin, OldText = _text.ToString(begin, end - begin), NewText = text });
			_redo.Clear();
			Apply(begin, end - begin, text);
		}

		public void Undo()
		{
			Edit edit = Move(_undo, _redo);
			if (edit != null)
				Apply(edit.Begin, edit.NewText.Length, edit.OldText);
		}

		public void Redo()
		{
			Edit edit = Move(_redo, _undo);
			if (edit != null)
				Apply(edit.Begin, edit.OldText.Length, edit.NewText);
		}

		/// <summary>
		/// Moves the latest edit from one history to the other; null when there is none.
		/// </summary>
		static Edit Move(List<Edit> from, List<Edit> to)
		{
			if (from.Count == 0)
				return null;
			Edit edit = from[from.Count - 1];
			from.RemoveAt(from.Count - 1);
			to.Add(edit);
			return edit;
		}

		/// <summary>
		/// Forgets every edit; the text as it stands counts as unmodified.
		/// </summary>
		public void ClearHistory()
		{
			_undo.Clear();
			_redo.Clear();
			IsDirty = false;
		}

		void Apply(int begin, int length, string text)
		{
			_text.Remove(begin, length);
			_text.Insert(begin, text);
			IsDirty = true;
		}
	}
}
