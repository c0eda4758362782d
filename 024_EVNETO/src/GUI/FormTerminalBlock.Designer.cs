using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public partial class FormTerminalBlock
    {
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTag = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelMaker = new System.Windows.Forms.Label();
            this.labelCatalogNo = new System.Windows.Forms.Label();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.textBoxMaker = new System.Windows.Forms.TextBox();
            this.textBoxCatalogNo = new System.Windows.Forms.TextBox();
            this.buttonCatalog = new System.Windows.Forms.Button();
            this.gridItems = new System.Windows.Forms.DataGridView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(363, 229);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(444, 229);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelTag
            // 
            this.labelTag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelTag.AutoSize = true;
            this.labelTag.Location = new System.Drawing.Point(330, 15);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(65, 12);
            this.labelTag.TabIndex = 1;
            this.labelTag.Text = "端子台番号";
            // 
            // labelStart
            // 
            this.labelStart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(330, 68);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(53, 12);
            this.labelStart.TabIndex = 5;
            this.labelStart.Text = "開始番号";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(330, 42);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(58, 12);
            this.labelLocation.TabIndex = 3;
            this.labelLocation.Text = "ロケーション";
            // 
            // labelMaker
            // 
            this.labelMaker.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelMaker.AutoSize = true;
            this.labelMaker.Location = new System.Drawing.Point(330, 92);
            this.labelMaker.Name = "labelMaker";
            this.labelMaker.Size = new System.Drawing.Size(42, 12);
            this.labelMaker.TabIndex = 7;
            this.labelMaker.Text = "メーカー";
            // 
            // labelCatalogNo
            // 
            this.labelCatalogNo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelCatalogNo.AutoSize = true;
            this.labelCatalogNo.Location = new System.Drawing.Point(330, 117);
            this.labelCatalogNo.Name = "labelCatalogNo";
            this.labelCatalogNo.Size = new System.Drawing.Size(29, 12);
            this.labelCatalogNo.TabIndex = 9;
            this.labelCatalogNo.Text = "型番";
            // 
            // textBoxTag
            // 
            this.textBoxTag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxTag.Location = new System.Drawing.Point(401, 12);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new System.Drawing.Size(118, 19);
            this.textBoxTag.TabIndex = 2;
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxLocation.Location = new System.Drawing.Point(401, 39);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(118, 19);
            this.textBoxLocation.TabIndex = 4;
            // 
            // nudStart
            // 
            this.nudStart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nudStart.Location = new System.Drawing.Point(401, 64);
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(118, 19);
            this.nudStart.TabIndex = 6;
            this.nudStart.TextAlign = HorizontalAlignment.Right;
            this.nudStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBoxMaker
            // 
            this.textBoxMaker.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxMaker.Location = new System.Drawing.Point(401, 89);
            this.textBoxMaker.Name = "textBoxMaker";
            this.textBoxMaker.Size = new System.Drawing.Size(118, 19);
            this.textBoxMaker.TabIndex = 8;
            // 
            // textBoxCatalogNo
            // 
            this.textBoxCatalogNo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxCatalogNo.Location = new System.Drawing.Point(401, 114);
            this.textBoxCatalogNo.Name = "textBoxCatalogNo";
            this.textBoxCatalogNo.Size = new System.Drawing.Size(118, 19);
            this.textBoxCatalogNo.TabIndex = 10;
            // 
            // buttonCatalog
            // 
            this.buttonCatalog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonCatalog.Location = new System.Drawing.Point(419, 139);
            this.buttonCatalog.Name = "buttonCatalog";
            this.buttonCatalog.Size = new System.Drawing.Size(100, 23);
            this.buttonCatalog.TabIndex = 11;
            this.buttonCatalog.Text = "カタログとリンク";
            this.buttonCatalog.UseVisualStyleBackColor = true;
            this.buttonCatalog.Click += new System.EventHandler(this.buttonCatalog_Click);
            // 
            // gridItems
            // 
            this.gridItems.AllowUserToAddRows = false;
            this.gridItems.AllowUserToDeleteRows = false;
            this.gridItems.AllowUserToResizeRows = false;
            this.gridItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gridItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItems.Location = new System.Drawing.Point(12, 10);
            this.gridItems.MultiSelect = false;
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowHeadersVisible = false;
            this.gridItems.RowTemplate.Height = this.gridItems.Font.Height + 10;
            this.gridItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridItems.Size = new System.Drawing.Size(312, 242);
            this.gridItems.TabIndex = 0;
            this.gridItems.SelectionChanged += new System.EventHandler(this.gridItems_SelectionChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(363, 168);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(154, 16);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "1つ目の端子台番号を表示";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormTerminalBlock
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(531, 264);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.nudStart);
            this.Controls.Add(this.textBoxCatalogNo);
            this.Controls.Add(this.textBoxMaker);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.textBoxTag);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelCatalogNo);
            this.Controls.Add(this.labelMaker);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.labelTag);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCatalog);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FormTerminalBlock";
            this.Text = "端子台";
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
