/*
 * Dialog that lets the user pick either the external or the internal cable terminal symbol file,
 * enabling only the choices whose path names an existing file. The last choice is restored from
 * UserIO and saved back to it under the form's and group's names, and SelectedFile is set only
 * when OK is pressed.
 */
using EVNETO.Common.Ini;
using EVNETO.GUI;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace EVNETO.Command.Cable
{
    public class FormSelectBlock : FormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioExternal;
        private System.Windows.Forms.RadioButton radioInternal;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupCableTerminal;

        public string SelectedFile { get; private set; }
        public string ExternalFile { get; set; }
        public string InternalFile { get; set; }

        public FormSelectBlock()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var uio = new UserIO();
            // Restores the saved selection, defaulting to 0 when nothing is stored; the radios
            // carry Tag values 0 and 1.
            var value = uio.GetIntValue(Name, groupCableTerminal.Name, 0);
            SetCheck(groupCableTerminal, value);

            radioExternal.Enabled = IsValidPath(ExternalFile);
            radioInternal.Enabled = IsValidPath(InternalFile);
        }

        public bool IsValidPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            return System.IO.File.Exists(path);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // With neither file available there is nothing to choose, so the dialog reports the
            // error and closes.
            if (radioExternal.Enabled == false && radioInternal.Enabled == false)
            {
                MessageBox.Show(this, "プロジェクト設定でケーブル端子シンボルを指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            // If the restored choice points to a missing file, switch to the other option so the
            // selection lands on the file that exists.
            if (radioExternal.Checked && radioExternal.Enabled == false)
            {
                radioInternal.Checked = true;
            }
            else if (radioInternal.Checked && radioInternal.Enabled == false)
            {
                radioExternal.Checked = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Any state other than the external button being checked yields InternalFile.
            SelectedFile = radioExternal.Checked ? ExternalFile : InternalFile;
            var uio = new UserIO();
            // Saving here lets the next OnLoad restore this choice; Cancel saves nothing.
            uio.SetIntValue(Name, groupCableTerminal.Name, GetCheck(groupCableTerminal));

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            radioExternal = new System.Windows.Forms.RadioButton();
            radioInternal = new System.Windows.Forms.RadioButton();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            groupCableTerminal = new System.Windows.Forms.GroupBox();
            groupCableTerminal.SuspendLayout();
            SuspendLayout();
            // 
            // radioExternal
            // 
            radioExternal.Appearance = System.Windows.Forms.Appearance.Button;
            radioExternal.Location = new System.Drawing.Point(6, 18);
            radioExternal.Name = "radioExternal";
            radioExternal.Size = new System.Drawing.Size(142, 23);
            radioExternal.TabIndex = 0;
            radioExternal.TabStop = true;
            radioExternal.Tag = "0";
            radioExternal.Text = "外側";
            radioExternal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radioExternal.UseVisualStyleBackColor = true;
            // 
            // radioInternal
            // 
            radioInternal.Appearance = System.Windows.Forms.Appearance.Button;
            radioInternal.Location = new System.Drawing.Point(6, 47);
            radioInternal.Name = "radioInternal";
            radioInternal.Size = new System.Drawing.Size(142, 23);
            radioInternal.TabIndex = 1;
            radioInternal.TabStop = true;
            radioInternal.Tag = "1";
            radioInternal.Text = "内側";
            radioInternal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radioInternal.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonOK.Location = new System.Drawing.Point(12, 103);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(93, 103);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // groupCableTerminal
            // 
            groupCableTerminal.Controls.Add(radioExternal);
            groupCableTerminal.Controls.Add(radioInternal);
            groupCableTerminal.Location = new System.Drawing.Point(12, 12);
            groupCableTerminal.Name = "groupCableTerminal";
            groupCableTerminal.Size = new System.Drawing.Size(156, 85);
            groupCableTerminal.TabIndex = 0;
            groupCableTerminal.TabStop = false;
            groupCableTerminal.Text = "ケーブル端子";
            // 
            // FormSelectBlock
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(184, 138);
            Controls.Add(groupCableTerminal);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "FormSelectBlock";
            Text = "ケーブル端子シンボル選択";
            groupCableTerminal.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
