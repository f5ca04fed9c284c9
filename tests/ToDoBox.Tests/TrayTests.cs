/*
 * Tests hiding to the tray, window-state events and the global hotkey by feeding messages straight
 * to MainForm.WndProc and checking visibility, the tray icon and the window state. The hotkey test
 * uses native hotkey and atom calls to check two things: the form holds its hotkey while running,
 * and it releases both the hotkey and its atom after closing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace ToDoBox.Tests
{
	public class TrayTests : Harness
	{
		const int WM_SYSCOMMAND = 0x112, WM_HOTKEY = 0x312, SC_MINIMIZE = 0xF020;

		[DllImport("libwinapi.so")]
		static extern int RegisterHotKey(IntPtr hWnd, int id, int modifiers, int key);
		[DllImport("libwinapi.so")]
		static extern int UnregisterHotKey(IntPtr hWnd, int id);
		[DllImport("libwinapi.so")]
		static extern short GlobalAddAtom(string name);
		[DllImport("libwinapi.so")]
		static extern short GlobalDeleteAtom(short atom);

		NotifyIcon Notifier
		{
			get { return Get<NotifyIcon>(Form, "notifier"); }
		}

		/// <summary>
		/// Calls WndProc through reflection, so the message is handled at once instead of going
		/// through the queue.
		/// </summary>
		void Send(int msg, int wParam)
		{
			object[] args = { Message.Create(Form.Handle, msg, (IntPtr)wParam, IntPtr.Zero) };
			typeof(MainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
		}

		void AssertShown()
		{
			Assert.True(Form.Visible);
			Assert.False(Notifier.Visible);
			Assert.Equal(FormWindowState.Normal, Form.WindowState);
		}

		[Fact]
		public void MinimizingHidesToTheTrayAndItsMenuBringsTheWindowBackOrExits()
		{
			Form.Show();
			// Minimizing hides the window and shows the tray icon. The tray menu's open item and a
			// double-click on the icon each restore the window.
			Send(WM_SYSCOMMAND, SC_MINIMIZE);
			Assert.False(Form.Visible);
			Assert.True(Notifier.Visible);
			Click(Form, "openCntxtMenu");
			AssertShown();

			Send(WM_SYSCOMMAND, SC_MINIMIZE);
			Call(Form, "notifier_DoubleClick", Notifier, EventArgs.Empty);
			AssertShown();

			// With nothing typed, the tray's close item ends the form without any dialog.
			Assert.Equal(0, Answering(() => Click(Form, "closeCntxtMenu")));
			Assert.True(Form.IsDisposed);
			Application.DoEvents();
		}

		[Theory]
		[InlineData(0xF020, FormWindowState.Minimized)]
		[InlineData(0xF032, FormWindowState.Maximized)]
		[InlineData(0xF120, FormWindowState.Normal)]
		public void SystemCommandsRaiseStateEventsAroundTheChangeUnlessCancelled(int command, FormWindowState state)
		{
			Form.Show();
			List<string> events = new List<string>();
			bool cancel = false;
			// Changing fires before the change, carries the new state and can cancel it, while
			// changed fires after. With cancel set, only changing is seen and the window stays
			// visible.
			Form.WindowStateChanging += (s, e) => { events.Add("changing " + e.WindowState); e.Cancel = cancel; };
			Form.WindowStateChanged += (s, e) => events.Add("changed " + e.WindowState);
			Send(WM_SYSCOMMAND, command);
			Assert.Equal(new[] { "changing " + state, "changed " + state }, events);

			// Reset so that the second command starts from a normal, visible window.
			Form.WindowState = FormWindowState.Normal;
			Form.Visible = true;
			events.Clear();
			cancel = true;
			Send(WM_SYSCOMMAND, command);
			Assert.Equal(new[] { "changing " + state }, events);
			Assert.True(Form.Visible);
		}

		[Fact]
		public void CloseButtonHidesToTheTrayWhenAskedAndExitStillPrompts()
		{
			Get<PrefBean>(Form, "_pref").UseTaskTray = true;
			Form.Show();
			Type("draft");
			// With tray mode on, closing hides the form to the tray and keeps the draft.
			// Application.Exit still asks about the draft, and No ends the form.
			Form.Close();
			Assert.False(Form.IsDisposed);
			Assert.False(Form.Visible);
			Assert.True(Notifier.Visible);

			Assert.Equal(1, Answering(Application.Exit, Answer(DialogResult.No)));
			Assert.True(Form.IsDisposed);
			Application.DoEvents();
		}

		[Fact]
		public void HotkeyIsHeldWhileRunningAndBringsTheWindowBack()
		{
			Form.Show();
			short id = Get<short>(Form, "_hotKeyID");
			IntPtr handle = Form.Handle;
			// The form already holds this key with modifiers 3, so a second registration fails
			// with 0. Adding the same atom name returns the form's existing atom id.
			Assert.Equal(0, RegisterHotKey(IntPtr.Zero, 1, 3, (int)Keys.Space));
			Assert.Equal(id, GlobalAddAtom("GlobalHotKey " + Form.GetHashCode()));

			Send(WM_SYSCOMMAND, SC_MINIMIZE);
			Send(WM_HOTKEY, id);
			AssertShown();

			Form.Close();
			// After closing, unregistering finds nothing. The first atom delete drops the
			// reference added above and returns 0. The second returns the id because the atom is
			// gone, which shows the form released its own reference.
			Assert.Equal(0, UnregisterHotKey(handle, id));
			Assert.Equal(0, GlobalDeleteAtom(id));
			Assert.Equal(id, GlobalDeleteAtom(id));
		}
	}
}
