/*
 * Shows one text file per day in the Azuki editor and keeps the current day in _date. Every day
 * change goes through MoveToDo(int): it first calls IsAbleToCloseToDo to save, discard or cancel
 * unsaved edits, then shifts _date and opens that day's file. Assigning ActiveDocument binds the
 * document to the control and calls UpdateUI, which refreshes the title, labels and button states.
 * Closing either hides the form to the tray or asks about unsaved edits. A global hot key is
 * registered at startup, restores the window in WndProc, and is released after the form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Permissions;
using Sgry.Azuki;
using ToDoBox.Properties;
using System.Runtime.InteropServices;

namespace ToDoBox {
	public partial class MainForm : BaseForm {
		[DllImport("USER32.DLL")]
		private static extern int RegisterHotKey(IntPtr HWnd, int ID, int ModifierKey, int Key);
		[DllImport("USER32.DLL")]
		private static extern int UnregisterHotKey(IntPtr HWnd, int ID);
		[DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
		private static extern short GlobalAddAtom(string lpString);
		[DllImport("KERNEL32.DLL")]
		private static extern short GlobalDeleteAtom(short nAtom);
		/// <summary>
		/// Message the system posts to this window's handle when the registered hot key is pressed.
		/// </summary>
		private const int WM_HOTKEY = 0x0312;
		/// <summary>
		/// Atom from GlobalAddAtom, used as the hot key ID; 0 means nothing is registered, and
		/// PreserveApp resets it to 0 after releasing it.
		/// </summary>
		private short _hotKeyID;

		/// <summary>
		/// Day whose file is shown; it starts at today and changes only in MoveToDo(int).
		/// </summary>
		DateTime _date;
		/// <summary>
		/// Invariant-culture calendar, so year, month and day parts in titles and file names do not
		/// follow the user's culture calendar.
		/// </summary>
		System.Globalization.Calendar _cal;
		/// <summary>
		/// Loaded at startup; SetPref saves this same object after the options dialog returns OK.
		/// </summary>
		PrefBean _pref;

		/// <summary>
		/// InitializeComponent must run first, because InitializeApp uses the controls and the
		/// window handle.
		/// </summary>
		public MainForm() {
			InitializeComponent();
			InitializeApp();
		}
		private void exitTsmi_Click(object sender, EventArgs e) {
			Application.Exit();
		}
		private void saveTsmi_Click(object sender, EventArgs e) {
			SaveToDo();
		}
		private void undoTsmi_Click(object sender, EventArgs e) {
			Undo();
		}
		private void redoTsmi_Click(object sender, EventArgs e) {
			Redo();
		}
		private void cutTsmi_Click(object sender, EventArgs e) {
			CutWord();
		}
		private void copyTsmi_Click(object sender, EventArgs e) {
			CopyWord();
		}
		private void pasteTsmi_Click(object sender, EventArgs e) {
			PasteWord();
		}
		private void firstTsmi_Click(object sender, EventArgs e) {
			MoveToDo(-7);
		}
		private void previousTsmi_Click(object sender, EventArgs e) {
			MoveToDo(-1);
		}
		private void todayTsmi_Click(object sender, EventArgs e) {
			ResetMoveToDo();
		}
		private void nextTsmi_Click(object sender, EventArgs e) {
			MoveToDo(1);
		}
		private void lastTsmi_Click(object sender, EventArgs e) {
			MoveToDo(7);
		}
		private void calendarTsmi_Click(object sender, EventArgs e) {
			// Cancelling the picker leaves the shown day unchanged; OK moves by the day difference
			// to the picked date.
			DatePicker datePicker = new DatePicker();
			if (datePicker.ShowDialog() == DialogResult.OK) {
				MoveToDo(datePicker.PickDate);
			}
		}
		private void optionTsmi_Click(object sender, EventArgs e) {
			SetPref();
		}
		private void saveBtn_Click(object sender, EventArgs e) {
			SaveToDo();
		}
		private void cutWordBtn_Click(object sender, EventArgs e) {
			CutWord();
		}
		private void copyWordBtn_Click(object sender, EventArgs e) {
			CopyWord();
		}
		private void pasteWordBtn_Click(object sender, EventArgs e) {
			PasteWord();
		}
		private void undoBtn_Click(object sender, EventArgs e) {
			Undo();
		}
		private void redoBtn_Click(object sender, EventArgs e) {
			Redo();
		}
		private void firstBtn_Click(object sender, EventArgs e) {
			MoveToDo(-7);
		}
		private void previousBtn_Click(object sender, EventArgs e) {
			MoveToDo(-1);
		}
		private void todayBtn_Click(object sender, EventArgs e) {
			ResetMoveToDo();
		}
		private void nextBtn_Click(object sender, EventArgs e) {
			MoveToDo(1);
		}
		private void lastBtn_Click(object sender, EventArgs e) {
			MoveToDo(7);
		}
		private void calendarBtn_Click(object sender, EventArgs e) {
			DatePicker datePicker = new DatePicker();
			if (datePicker.ShowDialog() == DialogResult.OK) {
				MoveToDo(datePicker.PickDate);
			}
		}
		private void notifier_DoubleClick(object sender, EventArgs e) {
			notifier.Visible = false;
			this.Visible = true;
			if (this.WindowState == FormWindowState.Minimized) {
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();
		}
		private void openCntxtMenu_Click(object sender, EventArgs e) {
			notifier.Visible = false;
			this.Visible = true;
			if (this.WindowState == FormWindowState.Minimized) {
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();
		}
		private void closeCntxtMenu_Click(object sender, EventArgs e) {
			Application.Exit();
		}
		/// <summary>
		/// Minimizing always hides the form and shows the tray icon, whatever UseTaskTray says.
		/// </summary>
		private void MainForm_WindowStateChanged(object sender, WindowStateChangedEventArgs e) {
			if (e.WindowState == FormWindowState.Minimized) {
				notifier.Visible = true;
				this.Visible = false;
			}
		}
		/// <summary>
		/// Setting e.Cancel to true keeps the form open. With the tray option, a user close only
		/// hides the form to the tray.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (_pref.UseTaskTray) {
				if (e.CloseReason == CloseReason.UserClosing) {
					notifier.Visible = true;
					this.Visible = false;
					e.Cancel = true;
				} else {
					// Other close reasons, such as Application.Exit from the menus, still ask
					// about unsaved edits.
					e.Cancel = ExitApp();
				}
			} else {
				e.Cancel = ExitApp();
			}
		}
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			PreserveApp();
		}
		/// <summary>
		/// The base handler runs first; a hot key message then brings the form back from the tray
		/// or from minimized.
		/// </summary>
		protected override void WndProc(ref Message m) {
			base.WndProc(ref m);
			if (m.Msg == WM_HOTKEY) {
				notifier.Visible = false;
				this.Visible = true;
				if (this.WindowState == FormWindowState.Minimized) {
					this.WindowState = FormWindowState.Normal;
				}
				this.Activate();
			}
		}

		private void azukiControl_TextChanged(object sender, EventArgs e) {
			UpdateUI();
		}

		#region 初期化処理
		/// <summary>
		/// 初期化処理
		/// </summary>
		private void InitializeApp() {
			// Order matters: _pref must be loaded before OpenTodayToDo, because the file name uses
			// its save directory, and a document must be active before InitializeControlProp reads
			// its last saved time.
			_date = DateTime.Today;
			_cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
			_pref = PrefController.LoadPreferences();
			OpenTodayToDo();
			InitializeControlProp();
			// グローバルホットキー
			_hotKeyID = GlobalAddAtom("GlobalHotKey " + this.GetHashCode());
			// The key is always Space; only the modifiers come from preferences.
			RegisterHotKey(this.Handle, _hotKeyID, _pref.ActivateHotKeyModifiers, (int)Keys.Space);
		}

		/// <summary>
		/// コントロールプロパティの初期化処理
		/// </summary>
		private void InitializeControlProp() {
			todayLabel.Text = GetTodayText();
			statusLabel.Text = GetLastSavedTimeText();
		}
		#endregion

		#region 終了処理
		/// <summary>
		/// 終了時処理
		/// </summary>
		private void PreserveApp() {
			// グローバルホットキー解除
			if (_hotKeyID != 0) {
				UnregisterHotKey(this.Handle, _hotKeyID);
				GlobalDeleteAtom(_hotKeyID);
				_hotKeyID = 0;
			}
		}

		/// <summary>
		/// ToDoを終了する
		/// </summary>
		/// <returns>終了を取り消すか</returns>
		private bool ExitApp() {
			// Inverts the check: when the day may be closed, this returns false, meaning the close
			// is not cancelled.
			return !IsAbleToCloseToDo();
		}
		#endregion

		#region 環境設定
		/// <summary>
		/// 環境設定の実行
		/// </summary>
		private void SetPref() {
			PreferencesForm f = new PreferencesForm(_pref);
			if (f.ShowDialog() == DialogResult.OK) {
				PrefController.SavePreferences(_pref);
				UpdateUI();
			}
		}
		#endregion

		#region ツールバー クリックイベント
		/// <summary>
		/// 元に戻す
		/// </summary>
		private void Undo() {
			azukiControl.Undo();
			// Dirty follows the undo history, so undoing the only edit gives CanUndo false and
			// marks the document clean.
			ActiveDocument.IsDirty = azukiControl.CanUndo;
			UpdateUI();
		}

		/// <summary>
		/// やり直し
		/// </summary>
		private void Redo() {
			azukiControl.Redo();
			UpdateUI();
		}

		/// <summary>
		/// 切り取り
		/// </summary>
		private void CutWord() {
			azukiControl.Cut();
			UpdateUI();
		}

		/// <summary>
		/// コピー
		/// </summary>
		private void CopyWord() {
			azukiControl.Copy();
			UpdateUI();
		}

		/// <summary>
		/// 貼り付け
		/// </summary>
		private void PasteWord() {
			// No UpdateUI here; the text change raises TextChanged, whose handler refreshes the
			// UI.
			azukiControl.Paste();
		}
		#endregion

		#region ToDoファイル読み込み
		/// <summary>
		/// 指定する日付まで先回りや戻りする日数を返す
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private int GetDateSubtract(DateTime date) {
			// TimeSpan.Days truncates toward zero. For example, if _date is the 10th and date is
			// the 3rd of the same month, the difference is 7 days and this returns -7.
			return (-1 * _date.Subtract(date).Days);
		}
		/// <summary>
		/// 今日の日付に移動する
		/// </summary>
		private void ResetMoveToDo() {
			int subDay = GetDateSubtract(DateTime.Today);
			// A zero offset is skipped, so pressing today while already on today shows no save
			// prompt.
			if (subDay != 0) {
				MoveToDo(subDay);
			}
		}
		/// <summary>
		/// 指定する日付に移動する
		/// </summary>
		/// <param name="date"></param>
		private void MoveToDo(DateTime date) {
			int subDay = GetDateSubtract(date);
			if (subDay != 0) {
				MoveToDo(subDay);
			}
		}
		/// <summary>
		/// 指定する日数ToDoを移動する
		/// </summary>
		/// <param name="days"></param>
		private void MoveToDo(int days) {
			// If the user cancels the save prompt, _date stays as it was.
			if (!IsAbleToCloseToDo()) return;
			_date = _cal.AddDays(_date, days);
			OpenTodayToDo();
		}

		/// <summary>
		/// Todayと判定する日付のToDoファイルを表示する
		/// </summary>
		private void OpenTodayToDo() {
			string filePath = GetToDoFileName();
			OpenToDo(filePath);
		}
		#endregion

		#region ファイル読み込み/保存処理
		/// <summary>
		/// Azukiにファイルを読み込む
		/// </summary>
		private void OpenToDo(string filePath) {
			Document doc;
			// A missing file does not stop navigation; a new document for that path is shown
			// instead.
			if (!System.IO.File.Exists(filePath)) {
				//ファイルがない場合
				doc = DocumentController.CreateNewDocument(filePath); // 新規ドキュメントを作成
			} else {
				doc = DocumentController.CreateDocumentFromFile(filePath, null, false); // ファイルを開く
			}
			// If no document could be made, the previous document stays active and shown.
			if (doc == null) {
				return;
			}
			//開いたドキュメントを表示
			ActiveDocument = doc;
			// The caret goes to the start of the newly opened day.
			azukiControl.SetSelection(0, 0);
			azukiControl.ScrollToCaret();
		}

		/// <summary>
		/// ファイルに保存する
		/// </summary>
		private void SaveToDo() {
			DocumentController.SaveDocument(ActiveDocument);
			UpdateUI();
		}
		#endregion

		#region UI
		/// <summary>
		/// ドキュメントを取得、設定する
		/// </summary>
		public Document ActiveDocument {
			get { return _activeDocument; }
			set {
				// Assigning the same document again does nothing, so the control is not rebound.
				if (_activeDocument == value)
					return;

				_activeDocument = value;
				this.azukiControl.Document = value;
				this.azukiControl.ScrollToCaret();
				this.azukiControl.UpdateCaretGraphic();

				UpdateUI();
			}
		}
		private Document _activeDocument;

		/// <summary>
		/// UIを更新する
		/// </summary>
		private void UpdateUI() {
			Document doc = ActiveDocument;
			bool readOnly = doc.IsReadOnly;
			StringBuilder buf = new StringBuilder(64);

			// アプリケーションタイトル
			string todayTxt = GetTodayText();
			buf.Append(todayTxt);
			buf.Append(" - ToDo Box");
			// The " * " marker means the document has unsaved edits.
			if (ActiveDocument.IsDirty) {
				buf.Append(" * ");
			}
			this.Text = buf.ToString();
			// 今日ラベル
			todayLabel.Text = todayTxt;
			// ステータスバー
			statusLabel.Text = GetLastSavedTimeText();
			// ツールバー
			undoBtn.Enabled = undoTsmi.Enabled = azukiControl.CanUndo;
			redoBtn.Enabled = redoTsmi.Enabled = azukiControl.CanRedo;
			// Paste is enabled only if the clipboard held text when the UI was last refreshed.
			pasteWordBtn.Enabled = pasteTsmi.Enabled = Clipboard.ContainsText();
		}
		#endregion

		#region 判定メソッド
		/// <summary>
		/// 非表示にでき得るか判定する
		/// </summary>
		/// <returns></returns>
		private bool IsAbleToCloseToDo() {
			// Yes saves and allows the close, No discards the edits and allows it, and any other
			// answer blocks it.
			if (ActiveDocument.IsDirty) {
				DialogResult result = AlertDiscardModification(ActiveDocument);
				if (result == DialogResult.Yes) {
					this.SaveToDo();
					return true;
				} else if (result == DialogResult.No) {
					return true;
				} else {
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Todoファイル名 生成
		/// <summary>
		/// Todayが表すテキスト
		/// </summary>
		/// <returns></returns>
		private string GetTodayText() {
			// Month and day are not padded, so month 3 and day 5 give "3/5"; the day of the week
			// is the enum name in brackets.
			return string.Format("{0}/{1}/{2} [{3}]",
								 _cal.GetYear(_date),
								 _cal.GetMonth(_date),
								 _cal.GetDayOfMonth(_date),
								 _cal.GetDayOfWeek(_date));
		}
		/// <summary>
		/// Todayとして扱うドキュメントファイル名
		/// </summary>
		/// <returns></returns>
		private string GetToDoFileName() {
			// Month and day are padded to two digits, so month 3 and day 5 give "0305" in the
			// name.
			string f = string.Format("ToDo_{0}{1:00}{2:00}.txt",
								   _cal.GetYear(_date),
								   _cal.GetMonth(_date),
								   _cal.GetDayOfMonth(_date));
			// The folder and file name are joined with a backslash.
			return string.Format("{0}\\{1}", _pref.SaveDirPath, f);
		}
		/// <summary>
		/// 最終保存日時テキスト
		/// </summary>
		/// <returns></returns>
		private string GetLastSavedTimeText() {
			string ret = "";
			DateTime lastSavedTime = ActiveDocument.LastSavedTime;
			// DateTime.MinValue means the document has never been saved, so the status text is
			// empty.
			if (lastSavedTime.Equals(DateTime.MinValue)) {
				ret = "";
			} else {
				ret = "LastSavedTime : " + lastSavedTime.ToShortDateString() + " "
								+ lastSavedTime.ToLongTimeString();
			}
			return ret;
		}
		#endregion

		#region トースト表示
		/// <summary>
		/// 修正の破棄を確認するダイアログを表示します。
		/// </summary>
		private DialogResult AlertDiscardModification(Document doc) {
			// Button2 of YesNoCancel is No, so pressing Enter discards the edits.
			return Util.Alert(this.GetTodayText() + " のToDoは変更されています。保存しますか？",
											MessageBoxButtons.YesNoCancel,
											MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button2
			);
		}
		#endregion

	}
}
