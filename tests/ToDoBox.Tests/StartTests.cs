/*
 * Checks a first start in an empty folder: today's file is open and unmodified, Pref.xml holds the
 * default save folder, tray and modifier values, and the trunk folder exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ToDoBox.Tests
{
	public class StartTests : Harness
	{
		[Fact]
		public void FirstStartOpensTodayAndWritesDefaultPreferences()
		{
			Assert.Equal(TitleOf(DateTime.Today), Form.Text);
			Assert.False(Form.ActiveDocument.IsDirty);
			// Backslashes become slashes so that GetFileName also splits a Windows-style path on
			// other platforms.
			Assert.Equal(DayFile(DateTime.Today), Path.GetFileName(Form.ActiveDocument.FilePath.Replace('\\', '/')));
			XElement pref = XElement.Load(PrefFile);
			Assert.Equal(Util.GetAppTrunkDir(), (string)pref.Element("Environment").Element("TextDrawing").Element("SaveDirPath"));
			Assert.Equal("false", (string)pref.Descendants("UseTaskTray").Single());
			Assert.Equal("3", (string)pref.Descendants("ActivateHotKeyModifiers").Single());
			Assert.True(Directory.Exists(Trunk));
		}
	}
}
