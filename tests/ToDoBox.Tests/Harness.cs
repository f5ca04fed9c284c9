/*
 * Shared base for the tests. Each instance gets a fresh temp folder, points XDG_CONFIG_HOME at it
 * and creates MainForm on first use. Private fields and methods of forms and dialogs are reached
 * by reflection, and menu items are clicked through PerformClick. Modal dialogs are answered from
 * a timer while the code under test waits in them. Dispose closes the form without prompts and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sgry.Azuki.WinForms;

namespace ToDoBox.Tests
{
	/// <summary>
	/// Drives MainForm as the program joins it, with ApplicationData in a fresh folder.
	/// </summary>
	public abstract class Harness : IDisposable
	{
		protected readonly string Home;
		MainForm _form;

		protected Harness()
		{
			Home = Path.Combine(Path.GetTempPath(), "todobox-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
			// Set before Form is first read, since the form is built lazily.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
		}

		protected MainForm Form
		{
			get { return _form ?? (_form = new MainForm()); }
		}

		protected AzukiControl Editor
		{
			get { return Get<AzukiControl>(Form, "azukiControl"); }
		}

		protected string Trunk
		{
			get { return Util.GetAppTrunkDir(); }
		}

		protected string PrefFile
		{
			get { return Util.GetAppSettingDir() + "/Pref.xml"; }
		}

		protected static string DayFile(DateTime day)
		{
			return string.Format("ToDo_{0:yyyyMMdd}.txt", day);
		}

		protected static string TitleOf(DateTime day)
		{
			return string.Format("{0}/{1}/{2} [{3}] - ToDo Box", day.Year, day.Month, day.Day, day.DayOfWeek);
		}

		protected static T Get<T>(object owner, string name)
		{
			// GetField with NonPublic finds no private fields of base classes, so each type up the
			// chain is searched in turn.
			for (Type type = owner.GetType(); type != null; type = type.BaseType) {
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		protected static object Call(object owner, string name, params object[] args)
		{
			// Picks the first non-public method whose name, parameter count and argument types
			// fit. A null argument never fits, and when nothing matches First throws.
			MethodInfo method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
				.First(m => m.Name == name && m.GetParameters().Length == args.Length
					&& m.GetParameters().Zip(args, (p, a) => p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
			return method.Invoke(owner, args);
		}

		protected static void Click(object owner, string item)
		{
			Get<ToolStripItem>(owner, item).PerformClick();
		}

		/// <summary>
		/// Types text at the caret of the editor, as the keyboard would.
		/// </summary>
		protected void Type(string text)
		{
			// Assigning SelectedText replaces the selection. AzukiControl.OnTextChanged then
			// records that change as one Replace in the document.
			Editor.SelectedText = text;
		}

		/// <summary>
		/// Runs action; each dialog it opens gets the next answer, and Cancel once they are used up.
		/// Returns how many dialogs were answered.
		/// </summary>
		protected static int Answering(Action action, params Action<Form>[] answers)
		{
			List<Form> seen = new List<Form>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate {
				// The timer ticks on the UI thread while a modal loop runs. Each tick takes the
				// newest modal form not yet answered, so a dialog opened from inside an answer
				// gets the next answer.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
				if (dialog != null) {
					seen.Add(dialog);
					// BeginInvoke runs the answer after the tick returns, inside that dialog's own
					// loop.
					dialog.BeginInvoke(seen.Count <= answers.Length ? answers[seen.Count - 1] : Answer(DialogResult.Cancel), dialog);
				}
			};
			timer.Start();
			try {
				action();
			}
			finally {
				// Disposed even when action throws, so no stray tick answers a later dialog.
				timer.Dispose();
			}
			return seen.Count;
		}

		protected static Action<Form> Answer(DialogResult result)
		{
			return dialog => dialog.DialogResult = result;
		}

		public void Dispose()
		{
			if (_form != null && !_form.IsDisposed) {
				// Tray mode is turned off so Close ends the form instead of hiding it, and the
				// document is marked clean so no save prompt blocks.
				Get<PrefBean>(_form, "_pref").UseTaskTray = false;
				_form.ActiveDocument.IsDirty = false;
				_form.Close();
				_form.Dispose();
			}
			Directory.Delete(Home, true);
		}
	}
}
