namespace EVNETO.GUI
{
    partial class FormCreateHyodairan
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.gridAttribute = new System.Windows.Forms.DataGridView();
            this.cmbBaseName = new System.Windows.Forms.ComboBox();
            this.gridBase = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAllInsertAtt = new System.Windows.Forms.CheckBox();
            this.chkAllVisAtt = new System.Windows.Forms.CheckBox();
            this.chkAllInsertBase = new System.Windows.Forms.CheckBox();
            this.chkAllVisBase = new System.Windows.Forms.CheckBox();
            this.ClmInsert = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttrValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTextStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmInsertBase = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmVisibleBase = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmTypeBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttrBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttrNameBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAttrValueBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTextStyleBase = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBase)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(400, 595);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 39);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonInsert
            // 
            this.buttonInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonInsert.Location = new System.Drawing.Point(300, 595);
            this.buttonInsert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(94, 39);
            this.buttonInsert.TabIndex = 8;
            this.buttonInsert.Text = "挿入";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // gridAttribute
            // 
            this.gridAttribute.AllowUserToAddRows = false;
            this.gridAttribute.AllowUserToDeleteRows = false;
            this.gridAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAttribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridAttribute.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmInsert,
            this.ClmVisible,
            this.ClmType,
            this.ClmAttr,
            this.ClmAttrName,
            this.ClmAttrValue,
            this.ClmTextStyle});
            this.gridAttribute.Location = new System.Drawing.Point(14, 15);
            this.gridAttribute.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridAttribute.Name = "gridAttribute";
            this.gridAttribute.RowHeadersVisible = false;
            this.gridAttribute.RowTemplate.Height = 16;
            this.gridAttribute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAttribute.Size = new System.Drawing.Size(763, 264);
            this.gridAttribute.TabIndex = 2;
            this.gridAttribute.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEnter);
            this.gridAttribute.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.gridAttribute.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // cmbBaseName
            // 
            this.cmbBaseName.DisplayMember = "InfoName";
            this.cmbBaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseName.FormattingEnabled = true;
            this.cmbBaseName.Items.AddRange(new object[] {
            "部品表",
            "部品集計表",
            "端子台表",
            "FromToリスト",
            "目次"});
            this.cmbBaseName.Location = new System.Drawing.Point(83, 286);
            this.cmbBaseName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbBaseName.Name = "cmbBaseName";
            this.cmbBaseName.Size = new System.Drawing.Size(283, 23);
            this.cmbBaseName.TabIndex = 4;
            this.cmbBaseName.ValueMember = "BaseID";
            this.cmbBaseName.SelectedIndexChanged += new System.EventHandler(this.cmbBaseName_SelectedIndexChanged);
            // 
            // gridBase
            // 
            this.gridBase.AllowUserToAddRows = false;
            this.gridBase.AllowUserToDeleteRows = false;
            this.gridBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmInsertBase,
            this.ClmVisibleBase,
            this.ClmTypeBase,
            this.ClmAttrBase,
            this.ClmAttrNameBase,
            this.ClmAttrValueBase,
            this.ClmTextStyleBase});
            this.gridBase.Location = new System.Drawing.Point(14, 319);
            this.gridBase.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridBase.Name = "gridBase";
            this.gridBase.RowHeadersVisible = false;
            this.gridBase.RowTemplate.Height = 16;
            this.gridBase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBase.Size = new System.Drawing.Size(763, 269);
            this.gridBase.TabIndex = 7;
            this.gridBase.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEnter);
            this.gridBase.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.gridBase.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 290);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "基本属性";
            // 
            // chkAllInsertAtt
            // 
            this.chkAllInsertAtt.AutoSize = true;
            this.chkAllInsertAtt.Location = new System.Drawing.Point(19, 18);
            this.chkAllInsertAtt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllInsertAtt.Name = "chkAllInsertAtt";
            this.chkAllInsertAtt.Size = new System.Drawing.Size(50, 19);
            this.chkAllInsertAtt.TabIndex = 0;
            this.chkAllInsertAtt.Text = "挿入";
            this.chkAllInsertAtt.UseVisualStyleBackColor = true;
            this.chkAllInsertAtt.CheckStateChanged += new System.EventHandler(this.chkAllInsertAtt_CheckStateChanged);
            // 
            // chkAllVisAtt
            // 
            this.chkAllVisAtt.AutoSize = true;
            this.chkAllVisAtt.Location = new System.Drawing.Point(99, 18);
            this.chkAllVisAtt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllVisAtt.Name = "chkAllVisAtt";
            this.chkAllVisAtt.Size = new System.Drawing.Size(50, 19);
            this.chkAllVisAtt.TabIndex = 1;
            this.chkAllVisAtt.Text = "表示";
            this.chkAllVisAtt.UseVisualStyleBackColor = true;
            this.chkAllVisAtt.CheckStateChanged += new System.EventHandler(this.chkAllVisAtt_CheckStateChanged);
            // 
            // chkAllInsertBase
            // 
            this.chkAllInsertBase.AutoSize = true;
            this.chkAllInsertBase.Location = new System.Drawing.Point(18, 322);
            this.chkAllInsertBase.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllInsertBase.Name = "chkAllInsertBase";
            this.chkAllInsertBase.Size = new System.Drawing.Size(50, 19);
            this.chkAllInsertBase.TabIndex = 5;
            this.chkAllInsertBase.Text = "挿入";
            this.chkAllInsertBase.UseVisualStyleBackColor = true;
            this.chkAllInsertBase.CheckStateChanged += new System.EventHandler(this.chkAllInsertBase_CheckStateChanged);
            // 
            // chkAllVisBase
            // 
            this.chkAllVisBase.AutoSize = true;
            this.chkAllVisBase.Location = new System.Drawing.Point(99, 322);
            this.chkAllVisBase.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllVisBase.Name = "chkAllVisBase";
            this.chkAllVisBase.Size = new System.Drawing.Size(50, 19);
            this.chkAllVisBase.TabIndex = 6;
            this.chkAllVisBase.Text = "表示";
            this.chkAllVisBase.UseVisualStyleBackColor = true;
            this.chkAllVisBase.CheckStateChanged += new System.EventHandler(this.chkAllVisBase_CheckStateChanged);
            // 
            // ClmInsert
            // 
            this.ClmInsert.HeaderText = "挿入";
            this.ClmInsert.Name = "ClmInsert";
            this.ClmInsert.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmInsert.Width = 80;
            // 
            // ClmVisible
            // 
            this.ClmVisible.HeaderText = "表示";
            this.ClmVisible.Name = "ClmVisible";
            this.ClmVisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmVisible.Width = 80;
            // 
            // ClmType
            // 
            this.ClmType.HeaderText = "Type";
            this.ClmType.Name = "ClmType";
            this.ClmType.ReadOnly = true;
            this.ClmType.Width = 80;
            // 
            // ClmAttr
            // 
            this.ClmAttr.HeaderText = "属性";
            this.ClmAttr.Name = "ClmAttr";
            this.ClmAttr.ReadOnly = true;
            this.ClmAttr.Width = 120;
            // 
            // ClmAttrName
            // 
            this.ClmAttrName.HeaderText = "属性名";
            this.ClmAttrName.Name = "ClmAttrName";
            this.ClmAttrName.ReadOnly = true;
            this.ClmAttrName.Width = 120;
            // 
            // ClmAttrValue
            // 
            this.ClmAttrValue.HeaderText = "属性値";
            this.ClmAttrValue.MaxInputLength = 255;
            this.ClmAttrValue.Name = "ClmAttrValue";
            this.ClmAttrValue.Width = 120;
            // 
            // ClmTextStyle
            // 
            this.ClmTextStyle.HeaderText = "文字スタイル";
            this.ClmTextStyle.Items.AddRange(new object[] {
            "Standard"});
            this.ClmTextStyle.Name = "ClmTextStyle";
            // 
            // ClmInsertBase
            // 
            this.ClmInsertBase.HeaderText = "挿入";
            this.ClmInsertBase.Name = "ClmInsertBase";
            this.ClmInsertBase.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmInsertBase.Width = 80;
            // 
            // ClmVisibleBase
            // 
            this.ClmVisibleBase.HeaderText = "表示";
            this.ClmVisibleBase.Name = "ClmVisibleBase";
            this.ClmVisibleBase.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmVisibleBase.Width = 80;
            // 
            // ClmTypeBase
            // 
            this.ClmTypeBase.HeaderText = "Type";
            this.ClmTypeBase.Name = "ClmTypeBase";
            this.ClmTypeBase.ReadOnly = true;
            this.ClmTypeBase.Width = 80;
            // 
            // ClmAttrBase
            // 
            this.ClmAttrBase.HeaderText = "属性";
            this.ClmAttrBase.Name = "ClmAttrBase";
            this.ClmAttrBase.ReadOnly = true;
            this.ClmAttrBase.Width = 120;
            // 
            // ClmAttrNameBase
            // 
            this.ClmAttrNameBase.HeaderText = "属性名";
            this.ClmAttrNameBase.Name = "ClmAttrNameBase";
            this.ClmAttrNameBase.ReadOnly = true;
            this.ClmAttrNameBase.Width = 120;
            // 
            // ClmAttrValueBase
            // 
            this.ClmAttrValueBase.HeaderText = "属性値";
            this.ClmAttrValueBase.MaxInputLength = 255;
            this.ClmAttrValueBase.Name = "ClmAttrValueBase";
            this.ClmAttrValueBase.Width = 120;
            // 
            // ClmTextStyleBase
            // 
            this.ClmTextStyleBase.HeaderText = "文字スタイル";
            this.ClmTextStyleBase.Items.AddRange(new object[] {
            "Standard"});
            this.ClmTextStyleBase.Name = "ClmTextStyleBase";
            // 
            // FormCreateHyodairan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(793, 642);
            this.Controls.Add(this.chkAllVisBase);
            this.Controls.Add(this.chkAllInsertBase);
            this.Controls.Add(this.chkAllVisAtt);
            this.Controls.Add(this.chkAllInsertAtt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBaseName);
            this.Controls.Add(this.gridBase);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.gridAttribute);
            this.Controls.Add(this.buttonInsert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FormCreateHyodairan";
            this.Text = "表題欄";
            ((System.ComponentModel.ISupportInitialize)(this.gridAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridAttribute;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox cmbBaseName;
        private System.Windows.Forms.DataGridView gridBase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAllInsertAtt;
        private System.Windows.Forms.CheckBox chkAllVisAtt;
        private System.Windows.Forms.CheckBox chkAllInsertBase;
        private System.Windows.Forms.CheckBox chkAllVisBase;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmInsert;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttrName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttrValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmTextStyle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmInsertBase;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmVisibleBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTypeBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttrBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttrNameBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAttrValueBase;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmTextStyleBase;
    }
}
