/*
 * Drives MainForm from one day to another and checks each move by the window title, the day label
 * and the name of the loaded file. Moves go through menu items and toolbar buttons, through the
 * private MoveToDo and _date members reached by reflection, and through the calendar dialog
 * answered by Answering. Other cases cover unsaved text, where the prompt's answer decides whether
 * the day changes, and exit.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ToDoBox.Tests
{
	public class DayTests : Harness
	{
		static readonly DateTime Today = DateTime.Today;

		/// <summary>
		/// All three views of the current day must agree. The title starts with the day's title,
		/// the label is that title without its suffix, and the active document's path ends in the
		/// day's file name.
		/// </summary>
		void AssertOn(DateTime day)
		{
			Assert.StartsWith(TitleOf(day), Form.Text);
			Assert.Equal(TitleOf(day).Replace(" - ToDo Box", ""), Get<ToolStripItem>(Form, "todayLabel").Text);
			Assert.EndsWith(DayFile(day), Form.ActiveDocument.FilePath);
		}

		/// <summary>
		/// Builds a dialog answer for Answering that sets the picker to day and then presses the
		/// named button.
		/// </summary>
		static Action<Form> Pick(DateTime day, string button)
		{
			return dialog => {
				Get<DateTimePicker>(dialog, "dateTimePicker").Value = day;
				Get<Button>(dialog, button).PerformClick();
			};
		}

		[Fact]
		public void WindowMenuAndToolbarMoveBetweenDays()
		{
			Click(Form, "nextTsmi");
			AssertOn(Today.AddDays(1));
			Type("tomorrow");
			Click(Form, "saveTsmi");

			// Starting from tomorrow, each click is checked against an offset from today. Last
			// goes from +1 to +8 and first goes back to +1, so those two step a week. Previous and
			// next step one day, and today returns to today. Only offset 1 should show the text
			// saved above, so every other day opens empty.
			string[] items = { "lastBtn", "firstTsmi", "previousBtn", "previousTsmi", "todayBtn", "lastTsmi", "firstBtn", "nextBtn", "todayTsmi" };
			int[] offsets = { 8, 1, 0, -1, 0, 7, 0, 1, 0 };
			for (int i = 0; i < items.Length; i++) {
				Click(Form, items[i]);
				AssertOn(Today.AddDays(offsets[i]));
				Assert.Equal(offsets[i] == 1 ? "tomorrow" : "", Editor.Text);
			}
		}

		[Fact]
		public void DaysWithTheSameDigitsGetFilesOfTheirOwn()
		{
			// 2026-01-11 and 2026-11-01 would share a file without a zero-padded month and day.
			// The empty editor after the second move shows it did not load the first day's text.
			Call(Form, "MoveToDo", new DateTime(2026, 1, 11));
			Type("January");
			Click(Form, "saveTsmi");
			Call(Form, "MoveToDo", new DateTime(2026, 11, 1));
			Assert.Equal("", Editor.Text);
			Type("November");
			Click(Form, "saveTsmi");
			Assert.Equal("January", File.ReadAllText(Path.Combine(Trunk, "ToDo_20260111.txt")));
			Assert.Equal("November", File.ReadAllText(Path.Combine(Trunk, "ToDo_20261101.txt")));
		}

		[Fact]
		public void CalendarOkMovesToThePickedDayAndCancelStays()
		{
			DateTime picked = Today.AddDays(40);
			// Each opening of the calendar counts as one dialog. Cancel after picking today must
			// leave the earlier pick in place.
			Assert.Equal(1, Answering(() => Click(Form, "calendarTsmi"), Pick(picked, "okBtn")));
			AssertOn(picked);
			Assert.Equal(1, Answering(() => Click(Form, "calendarBtn"), Pick(Today, "cancelBtn")));
			AssertOn(picked);
		}

		[Fact]
		public void DayDistanceCrossesMonthAndYearEnds()
		{
			FieldInfo date = typeof(MainForm).GetField("_date", BindingFlags.Instance | BindingFlags.NonPublic);
			date.SetValue(Form, new DateTime(2026, 12, 31));
			// GetDateSubtract returns the target minus _date in days. 2026-12-31 to 2027-01-01
			// gives 1, and 2026-03-01 back to 2026-01-31 gives -29 because February 2026 has 28
			// days.
			Assert.Equal(1, Call(Form, "GetDateSubtract", new DateTime(2027, 1, 1)));
			date.SetValue(Form, new DateTime(2026, 3, 1));
			Assert.Equal(-29, Call(Form, "GetDateSubtract", new DateTime(2026, 1, 31)));
		}

		[Theory]
		[InlineData(DialogResult.Yes)]
		[InlineData(DialogResult.No)]
		[InlineData(DialogResult.Cancel)]
		public void UnsavedEditsAskBeforeMoving(DialogResult answer)
		{
			Type("draft");
			// Yes saves today's draft and moves, No drops the draft and moves, and Cancel stays on
			// today with the draft still unsaved. Only Yes leaves a file for today.
			Assert.Equal(1, Answering(() => Click(Form, "nextTsmi"), Answer(answer)));
			AssertOn(answer == DialogResult.Cancel ? Today : Today.AddDays(1));
			Assert.Equal(answer == DialogResult.Cancel ? "draft" : "", Editor.Text);
			Assert.Equal(answer == DialogResult.Cancel, Form.ActiveDocument.IsDirty);
			Assert.Equal(answer == DialogResult.Yes, File.Exists(Path.Combine(Trunk, DayFile(Today))));
		}

		[Fact]
		public void ExitAsksAboutUnsavedEditsAndEnds()
		{
			Form.Show();
			Type("draft");
			// Cancel keeps the window open with its text. No closes without saving and disposes
			// the form, so the harness skips its own close.
			Assert.Equal(1, Answering(() => Click(Form, "exitTsmi"), Answer(DialogResult.Cancel)));
			Assert.True(Form.Visible);
			Assert.Equal("draft", Editor.Text);
			Assert.Equal(1, Answering(() => Click(Form, "exitTsmi"), Answer(DialogResult.No)));
			Assert.True(Form.IsDisposed);
			Application.DoEvents();
		}
	}
}
