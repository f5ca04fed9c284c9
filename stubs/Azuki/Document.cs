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

		/// <summary>
		/// Undoes the latest edit; returns where the text that came back ends, -1 when there is none.
		/// </summary>
		public int Undo()
		{
			Edit edit = Move(_undo, _redo);
			return edit == null ? -1 : Apply(edit.Begin, edit.NewText.Length, edit.OldText);
		}

		/// <summary>
		/// Redoes the latest undone edit; returns where the redone text ends, -1 when there is none.
		/// </summary>
		public int Redo()
		{
			Edit edit = Move(_redo, _undo);
			return edit == null ? -1 : Apply(edit.Begin, edit.OldText.Length, edit.NewText);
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

		int Apply(int begin, int length, string text)
		{
			_text.Remove(begin, length);
			_text.Insert(begin, text);
			IsDirty = true;
			return begin + text.Length;
		}
	}
}
