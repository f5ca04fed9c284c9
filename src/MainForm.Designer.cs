namespace ToDoBox {
	partial class MainForm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Sgry.Azuki.FontInfo fontInfo1 = new Sgry.Azuki.FontInfo();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuPanel = new System.Windows.Forms.ToolStripPanel();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.saveTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.editTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.undoTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.redoTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.cutTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.copyTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.optionTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.windowTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.firstTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.previousTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.todayTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.nextTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.lastTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.calendarTsmi = new System.Windows.Forms.ToolStripMenuItem();
			this.basicToolStrip = new System.Windows.Forms.ToolStrip();
			this.saveBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cutWordBtn = new System.Windows.Forms.ToolStripButton();
			this.copyWordBtn = new System.Windows.Forms.ToolStripButton();
			this.pasteWordBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.undoBtn = new System.Windows.Forms.ToolStripButton();
			this.redoBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.firstBtn = new System.Windows.Forms.ToolStripButton();
			this.previousBtn = new System.Windows.Forms.ToolStripButton();
			this.todayBtn = new System.Windows.Forms.ToolStripButton();
			this.nextBtn = new System.Windows.Forms.ToolStripButton();
			this.lastBtn = new System.Windows.Forms.ToolStripButton();
			this.calendarBtn = new System.Windows.Forms.ToolStripButton();
			this.todayLabel = new System.Windows.Forms.ToolStripLabel();
			this.azukiControl = new Sgry.Azuki.WinForms.AzukiControl();
			this.notifier = new System.Windows.Forms.NotifyIcon(this.components);
			this.notifierMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openCntxtMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.closeCntxtMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuPanel.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.basicToolStrip.SuspendLayout();
			this.notifierMenu.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuPanel
			// 
			this.menuPanel.Controls.Add(this.menuStrip);
			this.menuPanel.Controls.Add(this.basicToolStrip);
			this.menuPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuPanel.Location = new System.Drawing.Point(0, 0);
			this.menuPanel.Name = "menuPanel";
			this.menuPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.menuPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.menuPanel.Size = new System.Drawing.Size(693, 51);
			// 
			// menuStrip
			// 
			this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTsmi,
            this.editTsmi,
            this.toolTsmi,
            this.windowTsmi});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(693, 26);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// fileTsmi
			// 
			this.fileTsmi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveTsmi,
            this.toolStripSeparator1,
            this.exitTsmi});
			this.fileTsmi.Name = "fileTsmi";
			this.fileTsmi.Size = new System.Drawing.Size(85, 22);
			this.fileTsmi.Text = "ファイル(&F)";
			// 
			// saveTsmi
			// 
			this.saveTsmi.Image = global::ToDoBox.Properties.Resources.page_save;
			this.saveTsmi.Name = "saveTsmi";
			this.saveTsmi.ShortcutKeyDisplayString = "Ctrl+S";
			this.saveTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.saveTsmi.Size = new System.Drawing.Size(165, 22);
			this.saveTsmi.Text = "保存(&S)";
			this.saveTsmi.Click += new System.EventHandler(this.saveTsmi_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
			// 
			// exitTsmi
			// 
			this.exitTsmi.Name = "exitTsmi";
			this.exitTsmi.Size = new System.Drawing.Size(165, 22);
			this.exitTsmi.Text = "終了(&X)";
			this.exitTsmi.Click += new System.EventHandler(this.exitTsmi_Click);
			// 
			// editTsmi
			// 
			this.editTsmi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoTsmi,
            this.redoTsmi,
            this.toolStripSeparator5,
            this.cutTsmi,
            this.copyTsmi,
            this.pasteTsmi});
			this.editTsmi.Name = "editTsmi";
			this.editTsmi.Size = new System.Drawing.Size(61, 22);
			this.editTsmi.Text = "編集(&E)";
			// 
			// undoTsmi
			// 
			this.undoTsmi.Image = global::ToDoBox.Properties.Resources.arrow_undo;
			this.undoTsmi.Name = "undoTsmi";
			this.undoTsmi.ShortcutKeyDisplayString = "Ctrl+Z";
			this.undoTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
			this.undoTsmi.Size = new System.Drawing.Size(190, 22);
			this.undoTsmi.Text = "元に戻す(&U)";
			this.undoTsmi.Click += new System.EventHandler(this.undoTsmi_Click);
			// 
			// redoTsmi
			// 
			this.redoTsmi.Image = global::ToDoBox.Properties.Resources.arrow_redo;
			this.redoTsmi.Name = "redoTsmi";
			this.redoTsmi.ShortcutKeyDisplayString = "Ctrl+Y";
			this.redoTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
			this.redoTsmi.Size = new System.Drawing.Size(190, 22);
			this.redoTsmi.Text = "やり直し(&R)";
			this.redoTsmi.Click += new System.EventHandler(this.redoTsmi_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
			// 
			// cutTsmi
			// 
			this.cutTsmi.Image = global::ToDoBox.Properties.Resources.cut;
			this.cutTsmi.Name = "cutTsmi";
			this.cutTsmi.ShortcutKeyDisplayString = "Ctrl+X";
			this.cutTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.cutTsmi.Size = new System.Drawing.Size(190, 22);
			this.cutTsmi.Text = "切り取り(&T)";
			this.cutTsmi.Click += new System.EventHandler(this.cutTsmi_Click);
			// 
			// copyTsmi
			// 
			this.copyTsmi.Image = global::ToDoBox.Properties.Resources.page_copy;
			this.copyTsmi.Name = "copyTsmi";
			this.copyTsmi.ShortcutKeyDisplayString = "Ctrl+C";
			this.copyTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.copyTsmi.Size = new System.Drawing.Size(190, 22);
			this.copyTsmi.Text = "コピー(&C)";
			this.copyTsmi.Click += new System.EventHandler(this.copyTsmi_Click);
			// 
			// pasteTsmi
			// 
			this.pasteTsmi.Image = global::ToDoBox.Properties.Resources.paste_plain;
			this.pasteTsmi.Name = "pasteTsmi";
			this.pasteTsmi.ShortcutKeyDisplayString = "Ctrl+P";
			this.pasteTsmi.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
			this.pasteTsmi.Size = new System.Drawing.Size(190, 22);
			this.pasteTsmi.Text = "貼り付け(&P)";
			this.pasteTsmi.Click += new System.EventHandler(this.pasteTsmi_Click);
			// 
			// toolTsmi
			// 
			this.toolTsmi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionTsmi});
			this.toolTsmi.Name = "toolTsmi";
			this.toolTsmi.Size = new System.Drawing.Size(74, 22);
			this.toolTsmi.Text = "ツール(&T)";
			// 
			// optionTsmi
			// 
			this.optionTsmi.Image = global::ToDoBox.Properties.Resources.cog;
			this.optionTsmi.Name = "optionTsmi";
			this.optionTsmi.Size = new System.Drawing.Size(155, 22);
			this.optionTsmi.Text = "オプション(&O)";
			this.optionTsmi.Click += new System.EventHandler(this.optionTsmi_Click);
			// 
			// windowTsmi
			// 
			this.windowTsmi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstTsmi,
            this.previousTsmi,
            this.todayTsmi,
            this.nextTsmi,
            this.lastTsmi,
            this.calendarTsmi});
			this.windowTsmi.Name = "windowTsmi";
			this.windowTsmi.Size = new System.Drawing.Size(102, 22);
			this.windowTsmi.Text = "ウィンドウ(&W)";
			// 
			// firstTsmi
			// 
			this.firstTsmi.Image = global::ToDoBox.Properties.Resources.resultset_first;
			this.firstTsmi.Name = "firstTsmi";
			this.firstTsmi.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Up;
			this.firstTsmi.Size = new System.Drawing.Size(226, 22);
			this.firstTsmi.Text = "1週間前";
			this.firstTsmi.Click += new System.EventHandler(this.firstTsmi_Click);
			// 
			// previousTsmi
			// 
			this.previousTsmi.Image = global::ToDoBox.Properties.Resources.resultset_previous;
			this.previousTsmi.Name = "previousTsmi";
			this.previousTsmi.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left;
			this.previousTsmi.Size = new System.Drawing.Size(226, 22);
			this.previousTsmi.Text = "昨日";
			this.previousTsmi.Click += new System.EventHandler(this.previousTsmi_Click);
			// 
			// todayTsmi
			// 
			this.todayTsmi.Image = global::ToDoBox.Properties.Resources.stop;
			this.todayTsmi.Name = "todayTsmi";
			this.todayTsmi.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space;
			this.todayTsmi.Size = new System.Drawing.Size(226, 22);
			this.todayTsmi.Text = "今日";
			this.todayTsmi.Click += new System.EventHandler(this.todayTsmi_Click);
			// 
			// nextTsmi
			// 
			this.nextTsmi.Image = global::ToDoBox.Properties.Resources.resultset_next;
			this.nextTsmi.Name = "nextTsmi";
			this.nextTsmi.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right;
			this.nextTsmi.Size = new System.Drawing.Size(226, 22);
			this.nextTsmi.Text = "明日";
			this.nextTsmi.Click += new System.EventHandler(this.nextTsmi_Click);
			// 
			// lastTsmi
			// 
			this.lastTsmi.Image = global::ToDoBox.Properties.Resources.resultset_last;
			this.lastTsmi.Name = "lastTsmi";
			this.lastTsmi.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down;
			this.lastTsmi.Size = new System.Drawing.Size(226, 22);
			this.lastTsmi.Text = "1週間後";
			this.lastTsmi.Click += new System.EventHandler(this.lastTsmi_Click);
			// 
			// calendarTsmi
			// 
			this.calendarTsmi.Image = global::ToDoBox.Properties.Resources.calendar;
			this.calendarTsmi.Name = "calendarTsmi";
			this.calendarTsmi.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
			this.calendarTsmi.Size = new System.Drawing.Size(226, 22);
			this.calendarTsmi.Text = "カレンダーから選択";
			this.calendarTsmi.Click += new System.EventHandler(this.calendarTsmi_Click);
			// 
			// basicToolStrip
			// 
			this.basicToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.basicToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.basicToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveBtn,
            this.toolStripSeparator2,
            this.cutWordBtn,
            this.copyWordBtn,
            this.pasteWordBtn,
            this.toolStripSeparator3,
            this.undoBtn,
            this.redoBtn,
            this.toolStripSeparator4,
            this.firstBtn,
            this.previousBtn,
            this.todayBtn,
            this.nextBtn,
            this.lastBtn,
            this.calendarBtn,
            this.todayLabel});
			this.basicToolStrip.Location = new System.Drawing.Point(3, 26);
			this.basicToolStrip.Name = "basicToolStrip";
			this.basicToolStrip.Size = new System.Drawing.Size(338, 25);
			this.basicToolStrip.TabIndex = 1;
			// 
			// saveBtn
			// 
			this.saveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveBtn.Image = global::ToDoBox.Properties.Resources.page_save;
			this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size(23, 22);
			this.saveBtn.Text = "保存";
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// cutWordBtn
			// 
			this.cutWordBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cutWordBtn.Image = global::ToDoBox.Properties.Resources.cut;
			this.cutWordBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cutWordBtn.Name = "cutWordBtn";
			this.cutWordBtn.Size = new System.Drawing.Size(23, 22);
			this.cutWordBtn.Text = "切り取り";
			this.cutWordBtn.Click += new System.EventHandler(this.cutWordBtn_Click);
			// 
			// copyWordBtn
			// 
			this.copyWordBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyWordBtn.Image = global::ToDoBox.Properties.Resources.page_copy;
			this.copyWordBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyWordBtn.Name = "copyWordBtn";
			this.copyWordBtn.Size = new System.Drawing.Size(23, 22);
			this.copyWordBtn.Text = "コピー";
			this.copyWordBtn.Click += new System.EventHandler(this.copyWordBtn_Click);
			// 
			// pasteWordBtn
			// 
			this.pasteWordBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pasteWordBtn.Image = global::ToDoBox.Properties.Resources.paste_plain;
			this.pasteWordBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pasteWordBtn.Name = "pasteWordBtn";
			this.pasteWordBtn.Size = new System.Drawing.Size(23, 22);
			this.pasteWordBtn.Text = "貼り付け";
			this.pasteWordBtn.Click += new System.EventHandler(this.pasteWordBtn_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// undoBtn
			// 
			this.undoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoBtn.Image = global::ToDoBox.Properties.Resources.arrow_undo;
			this.undoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoBtn.Name = "undoBtn";
			this.undoBtn.Size = new System.Drawing.Size(23, 22);
			this.undoBtn.Text = "元に戻す";
			this.undoBtn.Click += new System.EventHandler(this.undoBtn_Click);
			// 
			// redoBtn
			// 
			this.redoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoBtn.Image = global::ToDoBox.Properties.Resources.arrow_redo;
			this.redoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoBtn.Name = "redoBtn";
			this.redoBtn.Size = new System.Drawing.Size(23, 22);
			this.redoBtn.Text = "やり直し";
			this.redoBtn.Click += new System.EventHandler(this.redoBtn_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// firstBtn
			// 
			this.firstBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.firstBtn.Image = global::ToDoBox.Properties.Resources.resultset_first;
			this.firstBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.firstBtn.Name = "firstBtn";
			this.firstBtn.Size = new System.Drawing.Size(23, 22);
			this.firstBtn.Text = "1週間前";
			this.firstBtn.Click += new System.EventHandler(this.firstBtn_Click);
			// 
			// previousBtn
			// 
			this.previousBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.previousBtn.Image = global::ToDoBox.Properties.Resources.resultset_previous;
			this.previousBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.previousBtn.Name = "previousBtn";
			this.previousBtn.Size = new System.Drawing.Size(23, 22);
			this.previousBtn.Text = "昨日";
			this.previousBtn.Click += new System.EventHandler(this.previousBtn_Click);
			// 
			// todayBtn
			// 
			this.todayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.todayBtn.Image = global::ToDoBox.Properties.Resources.stop;
			this.todayBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.todayBtn.Name = "todayBtn";
			this.todayBtn.Size = new System.Drawing.Size(23, 22);
			this.todayBtn.Text = "今日";
			this.todayBtn.Click += new System.EventHandler(this.todayBtn_Click);
			// 
			// nextBtn
			// 
			this.nextBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.nextBtn.Image = global::ToDoBox.Properties.Resources.resultset_next;
			this.nextBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.nextBtn.Name = "nextBtn";
			this.nextBtn.Size = new System.Drawing.Size(23, 22);
			this.nextBtn.Text = "明日";
			this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
			// 
			// lastBtn
			// 
			this.lastBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.lastBtn.Image = global::ToDoBox.Properties.Resources.resultset_last;
			this.lastBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lastBtn.Name = "lastBtn";
			this.lastBtn.Size = new System.Drawing.Size(23, 22);
			this.lastBtn.Text = "1週間後";
			this.lastBtn.Click += new System.EventHandler(this.lastBtn_Click);
			// 
			// calendarBtn
			// 
			this.calendarBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.calendarBtn.Image = global::ToDoBox.Properties.Resources.calendar;
			this.calendarBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.calendarBtn.Name = "calendarBtn";
			this.calendarBtn.Size = new System.Drawing.Size(23, 22);
			this.calendarBtn.Text = "カレンダー";
			this.calendarBtn.Click += new System.EventHandler(this.calendarBtn_Click);
			// 
			// todayLabel
			// 
			this.todayLabel.Name = "todayLabel";
			this.todayLabel.Size = new System.Drawing.Size(41, 22);
			this.todayLabel.Text = "today";
			// 
			// azukiControl
			// 
			this.azukiControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
			this.azukiControl.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.azukiControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.azukiControl.DrawingOption = Sgry.Azuki.DrawingOption.DrawsTab
						| Sgry.Azuki.DrawingOption.DrawsSpace
						| Sgry.Azuki.DrawingOption.DrawsEol
						| Sgry.Azuki.DrawingOption.HighlightCurrentLine
						| Sgry.Azuki.DrawingOption.ShowsLineNumber
						| Sgry.Azuki.DrawingOption.ShowsHRuler
						| Sgry.Azuki.DrawingOption.HighlightsMatchedBracket;
			this.azukiControl.FirstVisibleLine = 0;
			this.azukiControl.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			fontInfo1.Name = "ＭＳ ゴシック";
			fontInfo1.Size = 11;
			fontInfo1.Style = System.Drawing.FontStyle.Regular;
			this.azukiControl.FontInfo = fontInfo1;
			this.azukiControl.ForeColor = System.Drawing.Color.Black;
			this.azukiControl.Location = new System.Drawing.Point(0, 51);
			this.azukiControl.Name = "azukiControl";
			this.azukiControl.ShowsHRuler = true;
			this.azukiControl.Size = new System.Drawing.Size(693, 323);
			this.azukiControl.TabIndex = 1;
			this.azukiControl.TabWidth = 4;
			this.azukiControl.UsesStickyCaret = false;
			this.azukiControl.ViewWidth = 4136;
			this.azukiControl.TextChanged += new System.EventHandler(this.azukiControl_TextChanged);
			// 
			// notifier
			// 
			this.notifier.ContextMenuStrip = this.notifierMenu;
			this.notifier.Icon = ((System.Drawing.Icon)(resources.GetObject("notifier.Icon")));
			this.notifier.Text = "ToDo Box";
			this.notifier.DoubleClick += new System.EventHandler(this.notifier_DoubleClick);
			// 
			// notifierMenu
			// 
			this.notifierMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCntxtMenu,
            this.closeCntxtMenu});
			this.notifierMenu.Name = "notifierMenu";
			this.notifierMenu.Size = new System.Drawing.Size(101, 48);
			// 
			// openCntxtMenu
			// 
			this.openCntxtMenu.Name = "openCntxtMenu";
			this.openCntxtMenu.Size = new System.Drawing.Size(100, 22);
			this.openCntxtMenu.Text = "開く";
			this.openCntxtMenu.Click += new System.EventHandler(this.openCntxtMenu_Click);
			// 
			// closeCntxtMenu
			// 
			this.closeCntxtMenu.Name = "closeCntxtMenu";
			this.closeCntxtMenu.Size = new System.Drawing.Size(100, 22);
			this.closeCntxtMenu.Text = "終了";
			this.closeCntxtMenu.Click += new System.EventHandler(this.closeCntxtMenu_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 374);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(693, 23);
			this.statusStrip.TabIndex = 3;
			this.statusStrip.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(44, 18);
			this.statusLabel.Text = "status";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(693, 397);
			this.Controls.Add(this.azukiControl);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.Text = "ToDo Box";
			this.WindowStateChanged += new System.EventHandler<WindowStateChangedEventArgs>(this.MainForm_WindowStateChanged);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuPanel.ResumeLayout(false);
			this.menuPanel.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.basicToolStrip.ResumeLayout(false);
			this.basicToolStrip.PerformLayout();
			this.notifierMenu.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStripPanel menuPanel;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStrip basicToolStrip;
		private System.Windows.Forms.ToolStripMenuItem fileTsmi;
		private System.Windows.Forms.ToolStripMenuItem editTsmi;
		private System.Windows.Forms.ToolStripMenuItem toolTsmi;
		private Sgry.Azuki.WinForms.AzukiControl azukiControl;
		private System.Windows.Forms.ToolStripMenuItem saveTsmi;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitTsmi;
		private System.Windows.Forms.ToolStripMenuItem optionTsmi;
		private System.Windows.Forms.ToolStripButton saveBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton cutWordBtn;
		private System.Windows.Forms.ToolStripButton copyWordBtn;
		private System.Windows.Forms.ToolStripButton pasteWordBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton undoBtn;
		private System.Windows.Forms.ToolStripButton redoBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton firstBtn;
		private System.Windows.Forms.ToolStripButton previousBtn;
		private System.Windows.Forms.ToolStripButton nextBtn;
		private System.Windows.Forms.ToolStripButton lastBtn;
		private System.Windows.Forms.ToolStripButton calendarBtn;
		private System.Windows.Forms.ToolStripMenuItem undoTsmi;
		private System.Windows.Forms.ToolStripMenuItem redoTsmi;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem cutTsmi;
		private System.Windows.Forms.ToolStripMenuItem copyTsmi;
		private System.Windows.Forms.ToolStripMenuItem pasteTsmi;
		private System.Windows.Forms.ToolStripLabel todayLabel;
		private System.Windows.Forms.ToolStripButton todayBtn;
		private System.Windows.Forms.NotifyIcon notifier;
		private System.Windows.Forms.ToolStripMenuItem windowTsmi;
		private System.Windows.Forms.ToolStripMenuItem firstTsmi;
		private System.Windows.Forms.ToolStripMenuItem previousTsmi;
		private System.Windows.Forms.ToolStripMenuItem todayTsmi;
		private System.Windows.Forms.ToolStripMenuItem nextTsmi;
		private System.Windows.Forms.ToolStripMenuItem lastTsmi;
		private System.Windows.Forms.ToolStripMenuItem calendarTsmi;
		private System.Windows.Forms.ContextMenuStrip notifierMenu;
		private System.Windows.Forms.ToolStripMenuItem openCntxtMenu;
		private System.Windows.Forms.ToolStripMenuItem closeCntxtMenu;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
	}
}
