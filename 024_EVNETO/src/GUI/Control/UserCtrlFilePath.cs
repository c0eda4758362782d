/*
 * A path picker: a text box plus a reference button. The button opens a file or folder dialog
 * chosen by the control's Tag, and writes the selection back into the text box only when the user
 * confirms.
 */
using System;
using System.Windows.Forms;
using System.IO;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI.Control
{
    public class UserCtrlFilePath : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox txtBox;
        public Button btnRef;
        private FolderBrowserDialog folderDialog;
        private OpenFileDialog fileDialog;
        public string PathText
        {
            get { return this.txtBox.Text; }
            set { this.txtBox.Text = value; }
        }

        public System.Drawing.Color PathForeColor
        {
            get { return this.txtBox.ForeColor; }
            set { this.txtBox.ForeColor = value; }
        }

        public TextBox TextBox
        {
            get
            {
                return this.txtBox;
            }
        }


        public UserCtrlFilePath()
        {
            this.InitializeComponent();
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            // Tag must hold a value such as "SQLITE", "DWG" or "FOLDER". A null Tag makes ToString
            // throw, and any other value makes the button do nothing.
            string type = this.Tag.ToString();
            if (type == "SQLITE" || type == "DWG")
            {
                // An existing path seeds the dialog's start folder and file name.
                if (!string.IsNullOrEmpty(this.txtBox.Text))
                {
                    fileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(txtBox.Text);
                    fileDialog.FileName = System.IO.Path.GetFileName(txtBox.Text);
                }
                // The filter is looked up with the same Tag key, so Paths.Filter needs an entry
                // for each file type.
                fileDialog.Filter = AppConstants.Paths.Filter[type];
                if(fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtBox.Text = fileDialog.FileName;
                }
            }
            else if (type == "FOLDER")
            {
                if (!string.IsNullOrEmpty(this.txtBox.Text))
                {
                    folderDialog.SelectedPath = txtBox.Text;
                }
                // Cancelling either dialog leaves the text unchanged.
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtBox.Text = folderDialog.SelectedPath;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtBox = new TextBox();
            this.btnRef = new Button();
            this.folderDialog = new FolderBrowserDialog();
            this.fileDialog = new OpenFileDialog();
            base.SuspendLayout();
            this.txtBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.txtBox.Location = new System.Drawing.Point(0, 3);
            this.txtBox.Name = "txtBox";
            this.txtBox.Size = new System.Drawing.Size(323, 19);
            this.txtBox.TabIndex = 11;
            this.btnRef.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.btnRef.Location = new System.Drawing.Point(328, 2);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(44, 21);
            this.btnRef.TabIndex = 10;
            this.btnRef.Text = "参照";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new EventHandler(this.btnRef_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.txtBox);
            base.Controls.Add(this.btnRef);
            base.Name = "UserCtrlFilePath";
            base.Size = new System.Drawing.Size(375, 24);
            base.ResumeLayout(false);
            base.PerformLayout();

        }

    }
}
