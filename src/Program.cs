/*
 * Starts the app: sets visual styles and text rendering, then runs MainForm's message loop until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace ToDoBox
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
