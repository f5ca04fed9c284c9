/*
 * Tests the preferences dialog and the stored preferences. Cancelling leaves Pref.xml alone, and
 * applying changes the folder where later days are saved. The save folder is checked before it is
 * kept, and bad or missing values fall back to defaults. Both preference loaders must read the
 * same modifiers, and XIO's tag lookups must return matches, null or an exception as asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ToDoBox.Tests
{
	public class OptionsTests : Harness
	{
		/// <summary>
		/// Searches depth-first: a direct child of type T wins, otherwise each child's subtree is
		/// searched in order. Returns null when none is found.
		/// </summary>
		static T Find<T>(Control parent) where T : Control
		{
			return parent.Controls.OfType<T>().FirstOrDefault()
				?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
		}

		[Fact]
		public void OptionsAreStoredAndUsedByLaterDaysAndStarts()
		{
			Form.Show();
			string before = File.ReadAllText(PrefFile), folder = Path.Combine(Home, "days"), shown = null, browsed = null, defaulted = null;
			int rows = 0;
			// Two dialogs are counted. The first is the options dialog, and the second is the
			// folder browser opened by showDirSelBtn from inside the first answer, which Answering
			// hands the second answer.
			Assert.Equal(2, Answering(() => Click(Form, "optionTsmi"), dialog => {
				shown = Get<TextBox>(dialog, "saveDirTextBox").Text;
				rows = Get<ListView>(dialog, "keyConfList").Items.Count;
				Get<CheckBox>(dialog, "useTrayChkBox").Checked = true;
				Get<Button>(dialog, "showDirSelBtn").PerformClick();
				browsed = Get<TextBox>(dialog, "saveDirTextBox").Text;
				Get<Button>(dialog, "defaultDirBtn").PerformClick();
				defaulted = Get<TextBox>(dialog, "saveDirTextBox").Text;
				Get<Button>(dialog, "cancelBtn").PerformClick();
			}, browser => {
				TreeView tree = Find<TreeView>(browser);
				// Selecting the first child of the first root node and pressing OK should put the
				// Personal folder in the text box.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				browser.DialogResult = DialogResult.OK;
			}));
			Assert.Equal(Util.GetAppTrunkDir(), shown);
			Assert.Equal(6, rows);
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), browsed);
			Assert.Equal(Util.GetAppTrunkDir(), defaulted);
			// Cancel must write nothing and leave the tray setting off, even though the box was
			// checked.
			Assert.Equal(before, File.ReadAllText(PrefFile));
			Assert.False(Get<PrefBean>(Form, "_pref").UseTaskTray);

			// The folder does not exist yet, so applying it raises the missing-folder prompt,
			// which is answered OK. The next day is then saved there, and the values survive a
			// fresh load.
			Assert.Equal(2, Answering(() => Click(Form, "optionTsmi"), dialog => {
				Get<TextBox>(dialog, "saveDirTextBox").Text = folder;
				Get<CheckBox>(dialog, "useTrayChkBox").Checked = true;
				Get<Button>(dialog, "applyBtn").PerformClick();
			}, Answer(DialogResult.OK)));
			Click(Form, "nextTsmi");
			Type("in the new folder");
			Click(Form, "saveTsmi");
			Assert.Equal("in the new folder", File.ReadAllText(Path.Combine(folder, DayFile(DateTime.Today.AddDays(1)))));

			PrefBean next = PrefController.LoadPreferences();
			Assert.Equal(folder, next.SaveDirPath);
			Assert.True(next.UseTaskTray);
			Assert.Equal(3, next.ActivateHotKeyModifiers);
		}

		[Theory]
		[InlineData("same", DialogResult.None, true, 0)]
		[InlineData("existing", DialogResult.None, true, 0)]
		[InlineData("missing", DialogResult.OK, true, 1)]
		[InlineData("missing", DialogResult.Cancel, false, 1)]
		public void SaveFolderIsCheckedBeforeItIsStored(string kind, DialogResult answer, bool good, int prompts)
		{
			// The unchanged path passes with no prompt and no folder created. An existing folder
			// passes. A missing folder prompts: OK creates it and passes, while Cancel fails and
			// sets the status error text.
			PrefBean pref = new PrefBean { SaveDirPath = Path.Combine(Home, "same") };
			string path = kind == "existing" ? Home : Path.Combine(Home, kind);
			using (PreferencesForm dialog = new PreferencesForm(pref)) {
				Get<TextBox>(dialog, "saveDirTextBox").Text = path;
				bool result = false;
				Assert.Equal(prompts, Answering(() => result = (bool)Call(dialog, "IsGoodSaveDirPath"), Answer(answer)));
				Assert.Equal(good, result);
				Assert.Equal(good && kind != "same", Directory.Exists(path));
				Assert.Equal(good ? "" : "保存先パスが不正です", Get<ToolStripItem>(dialog, "statusLabel").Text);
			}
		}

		[Theory]
		[InlineData("<SaveDirPath></SaveDirPath><UseTaskTray>yes</UseTaskTray><ActivateHotKeyModifiers>Ctrl</ActivateHotKeyModifiers>")]
		[InlineData("<Note />")]
		public void UnusablePreferencesFallBackToTheDefaults(string settings)
		{
			Directory.CreateDirectory(Util.GetAppSettingDir());
			// An empty path, a non-boolean tray value and a non-numeric modifier, or no tags at
			// all, must each yield the defaults: the trunk folder, no tray and modifiers 3.
			File.WriteAllText(PrefFile, "<Settings><Environment>" + settings + "</Environment></Settings>");
			PrefBean pref = PrefController.LoadPreferences();
			Assert.Equal(Util.GetAppTrunkDir(), pref.SaveDirPath);
			Assert.False(pref.UseTaskTray);
			Assert.Equal(3, pref.ActivateHotKeyModifiers);
		}

		[Fact]
		public void TheOlderPrefClassKeepsTheHotkeyModifiers()
		{
			File.Delete(PrefFile);
			// PrefControler and PrefController read the same file. With no file both give 3, and a
			// 5 saved through the first is read back by both.
			Assert.Equal(3, PrefControler.LoadPreferences().ActivateHotKeyModifiers);
			Assert.Equal(3, PrefController.LoadPreferences().ActivateHotKeyModifiers);
			PrefControler.SavePreferences(new PrefBean { SaveDirPath = Home, ActivateHotKeyModifiers = 5 });
			Assert.Equal(5, PrefControler.LoadPreferences().ActivateHotKeyModifiers);
			Assert.Equal(5, PrefController.LoadPreferences().ActivateHotKeyModifiers);
		}

		[Fact]
		public void TagLookupsGiveEveryMatchAndNullForNone()
		{
			XIO xml = new XIO(System.Xml.Linq.XElement.Parse("<Settings><Note /><Note /></Settings>"));
			Assert.Null(xml.GetElementByTag("SaveDirPath"));
			// Assert.Throws needs exactly Exception, so ReplaceValueByTag on a missing tag must
			// throw that type and not a subclass.
			Assert.Throws<Exception>(() => xml.ReplaceValueByTag("SaveDirPath", "x"));
			Assert.Equal(2, xml.GetElementsListByTag("Note").Count());
		}
	}
}
