/*
 * Modal dialog for picking a day: OK stores the picked date and closes with DialogResult.OK,
 * Cancel closes with DialogResult.Cancel, and the caller then reads PickDate.
 */
using System;
using System.Windows.Forms;

namespace ToDoBox {
    public class DatePicker : Form {

        private System.ComponentModel.IContainer components;

        private DateTimePicker dateTimePicker;
        private Button okBtn;
        private Button cancelBtn;

        /// <summary>
        /// Keeps the default DateTime value until OK is pressed, so after Cancel PickDate does not
        /// reflect the picker.
        /// </summary>
        private DateTime _date;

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
            this.dateTimePicker = new DateTimePicker();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point( 12, 12 );
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size( 161, 19 );
            this.dateTimePicker.TabIndex = 0;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point( 69, 37 );
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size( 49, 22 );
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler( this.okBtn_Click );
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point( 124, 37 );
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size( 49, 22 );
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler( this.cancelBtn_Click );
            // 
            // DatePicker
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size( 190, 70 );
            this.ControlBox = false;
            this.Controls.Add( this.cancelBtn );
            this.Controls.Add( this.okBtn );
            this.Controls.Add( this.dateTimePicker );
            this.Name = "DatePicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DatePicker";
            this.ResumeLayout( false );

            }

        #endregion

        /// <summary>
        /// 選択された日付を、DateTimeオブジェクトで得ます。
        /// </summary>
        public DateTime PickDate {
            get {
                return _date;
                }
            }

        /// <summary>
        /// ウィンドウを初期化します。
        /// </summary>
        public DatePicker() {
            this.InitializeComponent();
            }

        /// <summary>
        /// Only the date part of the picker value is kept, so the stored value always has a time of
        /// day of midnight.
        /// </summary>
        private void okBtn_Click( object sender, EventArgs e ) {
            // ユーザが選択した日付を得る
            _date = dateTimePicker.Value.Date;
            DialogResult = DialogResult.OK;
            Close();
            }

        private void cancelBtn_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.Cancel;
            Close();
            }
        }
    }
