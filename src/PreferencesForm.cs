/*
 * Options dialog that edits a PrefBean passed in by the caller. The constructor builds the
 * controls and copies the save directory and tray flag from the bean into them. OK validates the
 * save directory, copies the control values back into the same bean and closes with
 * DialogResult.OK; Cancel closes without touching the bean. The key settings tab only lists fixed
 * shortcut descriptions and is neither read from nor written to the bean. Validation messages
 * appear in the status label.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ToDoBox {

    public class PreferencesForm : Form {

        private System.ComponentModel.IContainer components;


        private StatusStrip statusStrip;
        private TabControl preferencesTab;
        private TabPage basicPrefPage;
        private Panel buttonPanel;
        private Button cancelBtn;
        private Button applyBtn;
        /// <summary>
        /// Read-only in the designer, so the path changes only through the two buttons beside it.
        /// </summary>
        private TextBox saveDirTextBox;
        private Label label1;
        private Button defaultDirBtn;
        private Button showDirSelBtn;
        private ToolStripStatusLabel statusLabel;
        private CheckBox useTrayChkBox;
        private TabPage keyConfPage;
        private ListView keyConfList;
        private ColumnHeader titleColHdr;
        private ColumnHeader keysColHdr;

        /// <summary>
        /// Written only by PutIntoBean, after a successful OK.
        /// </summary>
        private PrefBean _pref;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
            {
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.preferencesTab = new TabControl();
            this.basicPrefPage = new TabPage();
            this.useTrayChkBox = new CheckBox();
            this.defaultDirBtn = new Button();
            this.showDirSelBtn = new Button();
            this.saveDirTextBox = new TextBox();
            this.label1 = new Label();
            this.keyConfPage = new TabPage();
            this.keyConfList = new ListView();
            this.titleColHdr = new ColumnHeader();
            this.keysColHdr = new ColumnHeader();
            this.buttonPanel = new Panel();
            this.cancelBtn = new Button();
            this.applyBtn = new Button();
            this.statusStrip.SuspendLayout();
            this.preferencesTab.SuspendLayout();
            this.basicPrefPage.SuspendLayout();
            this.keyConfPage.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange( new ToolStripItem[] {
            this.statusLabel} );
            this.statusStrip.Location = new System.Drawing.Point( 0, 312 );
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size( 501, 23 );
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size( 44, 18 );
            this.statusLabel.Text = "status";
            // 
            // preferencesTab
            // 
            this.preferencesTab.Controls.Add( this.basicPrefPage );
            this.preferencesTab.Controls.Add( this.keyConfPage );
            this.preferencesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesTab.Location = new System.Drawing.Point( 0, 0 );
            this.preferencesTab.Name = "preferencesTab";
            this.preferencesTab.SelectedIndex = 0;
            this.preferencesTab.Size = new System.Drawing.Size( 501, 261 );
            this.preferencesTab.TabIndex = 1;
            // 
            // basicPrefPage
            // 
            this.basicPrefPage.Controls.Add( this.useTrayChkBox );
            this.basicPrefPage.Controls.Add( this.defaultDirBtn );
            this.basicPrefPage.Controls.Add( this.showDirSelBtn );
            this.basicPrefPage.Controls.Add( this.saveDirTextBox );
            this.basicPrefPage.Controls.Add( this.label1 );
            this.basicPrefPage.Location = new System.Drawing.Point( 4, 22 );
            this.basicPrefPage.Name = "basicPrefPage";
            this.basicPrefPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.basicPrefPage.Size = new System.Drawing.Size( 493, 235 );
            this.basicPrefPage.TabIndex = 0;
            this.basicPrefPage.Text = "標準";
            this.basicPrefPage.UseVisualStyleBackColor = true;
            // 
            // useTrayChkBox
            // 
            this.useTrayChkBox.AutoSize = true;
            this.useTrayChkBox.Location = new System.Drawing.Point( 24, 79 );
            this.useTrayChkBox.Name = "useTrayChkBox";
            this.useTrayChkBox.Size = new System.Drawing.Size( 127, 16 );
            this.useTrayChkBox.TabIndex = 4;
            this.useTrayChkBox.Text = "閉じるボタンで最小化";
            this.useTrayChkBox.UseVisualStyleBackColor = true;
            // 
            // defaultDirBtn
            // 
            this.defaultDirBtn.Location = new System.Drawing.Point( 406, 39 );
            this.defaultDirBtn.Name = "defaultDirBtn";
            this.defaultDirBtn.Size = new System.Drawing.Size( 50, 23 );
            this.defaultDirBtn.TabIndex = 3;
            this.defaultDirBtn.Text = "Default";
            this.defaultDirBtn.UseVisualStyleBackColor = true;
            this.defaultDirBtn.Click += new System.EventHandler( this.defaultDirBtn_Click );
            // 
            // showDirSelBtn
            // 
            this.showDirSelBtn.Location = new System.Drawing.Point( 350, 39 );
            this.showDirSelBtn.Name = "showDirSelBtn";
            this.showDirSelBtn.Size = new System.Drawing.Size( 50, 23 );
            this.showDirSelBtn.TabIndex = 2;
            this.showDirSelBtn.Text = "参照";
            this.showDirSelBtn.UseVisualStyleBackColor = true;
            this.showDirSelBtn.Click += new System.EventHandler( this.showDirSelBtn_Click );
            // 
            // saveDirTextBox
            // 
            this.saveDirTextBox.Location = new System.Drawing.Point( 99, 14 );
            this.saveDirTextBox.Name = "saveDirTextBox";
            this.saveDirTextBox.ReadOnly = true;
            this.saveDirTextBox.Size = new System.Drawing.Size( 357, 19 );
            this.saveDirTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 22, 17 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 60, 12 );
            this.label1.TabIndex = 0;
            this.label1.Text = "保存先パス";
            // 
            // keyConfPage
            // 
            this.keyConfPage.Controls.Add( this.keyConfList );
            this.keyConfPage.Location = new System.Drawing.Point( 4, 22 );
            this.keyConfPage.Name = "keyConfPage";
            this.keyConfPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.keyConfPage.Size = new System.Drawing.Size( 493, 235 );
            this.keyConfPage.TabIndex = 1;
            this.keyConfPage.Text = "キー設定";
            this.keyConfPage.UseVisualStyleBackColor = true;
            // 
            // keyConfList
            // 
            this.keyConfList.Columns.AddRange( new ColumnHeader[] {
            this.titleColHdr,
            this.keysColHdr} );
            this.keyConfList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyConfList.FullRowSelect = true;
            this.keyConfList.Location = new System.Drawing.Point( 3, 3 );
            this.keyConfList.MultiSelect = false;
            this.keyConfList.Name = "keyConfList";
            this.keyConfList.Size = new System.Drawing.Size( 487, 229 );
            this.keyConfList.TabIndex = 0;
            this.keyConfList.UseCompatibleStateImageBehavior = false;
            this.keyConfList.View = System.Windows.Forms.View.Details;
            // 
            // titleColHdr
            // 
            this.titleColHdr.Text = "動作";
            this.titleColHdr.Width = 270;
            // 
            // keysColHdr
            // 
            this.keysColHdr.Text = "ショートカットキー";
            this.keysColHdr.Width = 183;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add( this.cancelBtn );
            this.buttonPanel.Controls.Add( this.applyBtn );
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point( 0, 261 );
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size( 501, 51 );
            this.buttonPanel.TabIndex = 2;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point( 401, 10 );
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size( 88, 30 );
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler( this.cancelBtn_Click );
            // 
            // applyBtn
            // 
            this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyBtn.Location = new System.Drawing.Point( 307, 10 );
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size( 88, 30 );
            this.applyBtn.TabIndex = 0;
            this.applyBtn.Text = "OK";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler( this.applyBtn_Click );
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.applyBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size( 501, 335 );
            this.Controls.Add( this.preferencesTab );
            this.Controls.Add( this.buttonPanel );
            this.Controls.Add( this.statusStrip );
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 517, 373 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 517, 373 );
            this.Name = "PreferencesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "オプション";
            this.statusStrip.ResumeLayout( false );
            this.statusStrip.PerformLayout();
            this.preferencesTab.ResumeLayout( false );
            this.basicPrefPage.ResumeLayout( false );
            this.basicPrefPage.PerformLayout();
            this.keyConfPage.ResumeLayout( false );
            this.buttonPanel.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

            }

        #endregion

        /// <summary>
        /// このウィンドウが表示する、設定情報を格納するオブジェクトを指定し、
        /// PreferencesFormオブジェクトを初期化します。
        /// </summary>
        /// <param name="pref">ウィンドウが表示するする設定情報を格納するオブジェクト</param>
        public PreferencesForm( PrefBean pref ) {
            // Must run before InitializePrefs, which writes into the controls created here.
            this.InitializeComponent();

            // フィールドの初期化
            _pref = pref;

            // 設定を表示
            InitializePrefs();
            }

        /// <summary>
        /// この画面の各ページ向けの初期化ルーチンを呼び出します。
        /// </summary>
        void InitializePrefs() {
            // ステータス表示を消去
            statusLabel.Text = "";
            // 標準ページ
            InitializeBasicPrefPage();
            // キー設定ページ
            InitializeKeyPrefPage();
            }

        /// <summary>
        /// 「標準」ページ上のコントロールを初期化します。
        /// </summary>
        void InitializeBasicPrefPage() {
            // 保存先パスボックス
            saveDirTextBox.Text = _pref.SaveDirPath;

            // タスクトレイを使うかどうか
            useTrayChkBox.Checked = _pref.UseTaskTray;
            }

        /// <summary>
        /// 「キー設定」ページ上のコントロールを初期化します。
        /// </summary>
        void InitializeKeyPrefPage() {
            RefreshListView();
            }

        /// <summary>
        /// 「Default」ボタン押下時に発生します。
        /// 保存先ディレクトリの入力ボックスに、デフォルトディレクトリを表示します。
        /// </summary>
        private void defaultDirBtn_Click( object sender, EventArgs e ) {
            // Not checked here; the path is validated only when OK is pressed.
            saveDirTextBox.Text = Util.GetAppTrunkDir();
            }

        /// <summary>
        /// 「参照」ボタン押下時に発生します。
        /// 保存先ディレクトリを選択するためのダイアログを表示します。
        /// </summary>
        private void showDirSelBtn_Click( object sender, EventArgs e ) {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "ディレクトリを選択して下さい。";
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            dialog.ShowNewFolderButton = false;

            // If the folder dialog is cancelled, the text box keeps its previous path.
            if ( dialog.ShowDialog() == DialogResult.OK ) {
                saveDirTextBox.Text = dialog.SelectedPath;
                }
            }

        /// <summary>
        /// Clearing first lets this run more than once without duplicating rows; the six rows are
        /// fixed text, not taken from _pref.
        /// </summary>
        private void RefreshListView() {
            // リストの中身は全部消しておく
            keyConfList.Items.Clear();

            // 行の登録
            string[] dat1 = { "ウィンドウをアクティブにする", "Ctrl + Alt + Space" };
            string[] dat2 = { "1週間前へ移動", "Alt + Up" };
            string[] dat3 = { "1日前へ移動", "Alt + Left" };
            string[] dat4 = { "1日後へ移動", "Alt + Right" };
            string[] dat5 = { "1週間後へ移動", "Alt + Down" };
            string[] dat6 = { "今日日付へ移動", "Alt + Space" };
            keyConfList.Items.Add( new ListViewItem( dat1 ) );
            keyConfList.Items.Add( new ListViewItem( dat2 ) );
            keyConfList.Items.Add( new ListViewItem( dat3 ) );
            keyConfList.Items.Add( new ListViewItem( dat4 ) );
            keyConfList.Items.Add( new ListViewItem( dat5 ) );
            keyConfList.Items.Add( new ListViewItem( dat6 ) );
            }

        /// <summary>
        /// 「OK」ボタン押下時に発生します。
        /// ウィンドウをクローズします。
        /// なお、入力値が不正の場合、ウィンドウをクローズしません。
        /// </summary>
        void applyBtn_Click( object sender, EventArgs e ) {
            // The bean is changed only after validation passes, so a rejected path leaves the bean
            // untouched and the dialog open for correction.
            if ( CheckPreferences() ) {
                PutIntoBean();
                DialogResult = DialogResult.OK;
                Close();
                }
            }

        /// <summary>
        /// Also reached by Esc, since cancelBtn is the form's CancelButton; _pref is left
        /// unchanged.
        /// </summary>
        private void cancelBtn_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.Cancel;
            Close();
            }

        /// <summary>
        /// Only the save directory is checked; a false result keeps the dialog open.
        /// </summary>
        private bool CheckPreferences() {
            if ( !IsGoodSaveDirPath() ) {
                return false;
                }
            return true;
            }

        /// <summary>
        /// 保存先パス欄の入力値が有効かどうかを検証します。
        /// </summary>
        private bool IsGoodSaveDirPath() {
            // An unchanged path returns true without any disk access.
            try {
                string path = saveDirTextBox.Text;
                // もし、入力値が、すでに設定値と一致すれば、検証する意味はない
                if ( path.Equals( _pref.SaveDirPath ) ) {
                    return true;
                    }

                // チェック処理
                // まず、入力値が存在するディレクトリでなければ、問い合わせる
                if ( Directory.Exists( path ) ) {
                    // The listing result is unused; the call only makes an unreadable directory
                    // throw UnauthorizedAccessException, which is caught below as an invalid path.
                    Directory.GetDirectories( path );
                    }
                else {
                    // 存在しなかったらユーザに問い合わせる
                    if ( Util.Alert( path + " は存在しないフォルダです。フォルダを作成しますか？", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk ) == DialogResult.OK ) {
                        // Created only after the user agrees; a creation failure from missing
                        // rights is also handled by the catch below.
                        Directory.CreateDirectory( path );
                        }
                    else {
                        statusLabel.Text = "保存先パスが不正です";
                        return false;
                        }
                    }
                }
            catch ( UnauthorizedAccessException ex ) {
                // Both rejection paths put the message in the status label and return false, which
                // keeps the dialog open.
                Util.Alert( ex );
                statusLabel.Text = "保存先パスが不正です";
                return false;
                }

            // 特にエラーがなければ
            return true;
            }

        /// <summary>
        /// 現在のフォームの設定値を設定オブジェクトに格納します。
        /// </summary>
        private void PutIntoBean() {
            // Copies both values unconditionally, including an unchanged path.
            _pref.SaveDirPath = saveDirTextBox.Text;
            _pref.UseTaskTray = useTrayChkBox.Checked;
            }

        }
    }
