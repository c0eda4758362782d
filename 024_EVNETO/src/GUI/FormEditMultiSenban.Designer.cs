namespace EVNETO.GUI
{
    partial class FormEditMultiSenban
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle handleCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle pageNodeIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.gridEdit = new System.Windows.Forms.DataGridView();
            this.ClmPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmWire = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmKakutei = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmCountUpType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmHandle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPageNodeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmWireNumberType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDisplayNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(9, 484);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 62);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(9, 554);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 31);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAll.Controls.Add(this.gridEdit);
            this.pnlAll.Controls.Add(this.btnCancel);
            this.pnlAll.Controls.Add(this.btnOK);
            this.pnlAll.Location = new System.Drawing.Point(5, 4);
            this.pnlAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(987, 595);
            this.pnlAll.TabIndex = 0;
            // 
            // gridEdit
            // 
            this.gridEdit.AllowUserToAddRows = false;
            this.gridEdit.AllowUserToDeleteRows = false;
            this.gridEdit.AllowUserToOrderColumns = true;
            this.gridEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEdit.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.gridEdit.ColumnHeadersHeight = 32;
            this.gridEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmPrefix,
            this.ClmNumber,
            this.ClmSuffix,
            this.ClmDisplayName,
            this.ClmWire,
            this.ClmSize,
            this.ClmKakutei,
            this.ClmCountUpType,
            this.ClmHandle,
            this.ClmPageNodeId,
            this.ClmWireNumberType,
            this.ClmDisplayNumber});
            this.gridEdit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridEdit.Location = new System.Drawing.Point(133, 6);
            this.gridEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridEdit.Name = "gridEdit";
            this.gridEdit.RowHeadersWidth = 10;
            this.gridEdit.RowTemplate.Height = 21;
            this.gridEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEdit.Size = new System.Drawing.Size(850, 585);
            this.gridEdit.TabIndex = 4;
            this.gridEdit.DataSourceChanged += new System.EventHandler(this.gridEdit_DataSourceChanged);
            this.gridEdit.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEdit_CellValidated);
            this.gridEdit.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridEdit_CellValidating);
            // 
            // ClmPrefix
            // 
            this.ClmPrefix.DataPropertyName = "PREFIX";
            this.ClmPrefix.HeaderText = "接頭語";
            this.ClmPrefix.Name = "ClmPrefix";
            // 
            // ClmNumber
            // 
            this.ClmNumber.DataPropertyName = "NUMBER";
            this.ClmNumber.HeaderText = "番号";
            this.ClmNumber.Name = "ClmNumber";
            // 
            // ClmSuffix
            // 
            this.ClmSuffix.DataPropertyName = "SUFFIX";
            this.ClmSuffix.HeaderText = "接尾語";
            this.ClmSuffix.Name = "ClmSuffix";
            // 
            // ClmDisplayName
            // 
            this.ClmDisplayName.DataPropertyName = "DISPLAYNAME";
            this.ClmDisplayName.HeaderText = "表示番号";
            this.ClmDisplayName.Name = "ClmDisplayName";
            this.ClmDisplayName.ReadOnly = true;
            // 
            // ClmWire
            // 
            this.ClmWire.DataPropertyName = "WIRE";
            this.ClmWire.HeaderText = "ワイヤー種別";
            this.ClmWire.Name = "ClmWire";
            // 
            // ClmSize
            // 
            this.ClmSize.DataPropertyName = "SIZE";
            this.ClmSize.HeaderText = "サイズ";
            this.ClmSize.Name = "ClmSize";
            // 
            // ClmKakutei
            // 
            this.ClmKakutei.DataPropertyName = "KAKUTEI";
            this.ClmKakutei.HeaderText = "確定線番";
            this.ClmKakutei.Name = "ClmKakutei";
            // 
            // ClmCountUpType
            // 
            this.ClmCountUpType.DataPropertyName = "COUNTUP";
            this.ClmCountUpType.HeaderText = "進数";
            this.ClmCountUpType.Name = "ClmCountUpType";
            this.ClmCountUpType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ClmHandle
            // 
            this.ClmHandle.DataPropertyName = "HANDLE";
            handleCellStyle.ForeColor = System.Drawing.Color.Silver;
            this.ClmHandle.DefaultCellStyle = handleCellStyle;
            this.ClmHandle.HeaderText = "@Handle";
            this.ClmHandle.Name = "ClmHandle";
            this.ClmHandle.ReadOnly = true;
            this.ClmHandle.Visible = false;
            this.ClmHandle.Width = 50;
            // 
            // ClmPageNodeId
            // 
            this.ClmPageNodeId.DataPropertyName = "PAGENODEID";
            pageNodeIdCellStyle.ForeColor = System.Drawing.Color.Silver;
            this.ClmPageNodeId.DefaultCellStyle = pageNodeIdCellStyle;
            this.ClmPageNodeId.HeaderText = "@PageNodeId";
            this.ClmPageNodeId.Name = "ClmPageNodeId";
            this.ClmPageNodeId.ReadOnly = true;
            this.ClmPageNodeId.Visible = false;
            this.ClmPageNodeId.Width = 50;
            // 
            // ClmWireNumberType
            // 
            this.ClmWireNumberType.DataPropertyName = "WireNumberType";
            this.ClmWireNumberType.HeaderText = "線番種別";
            this.ClmWireNumberType.Name = "ClmWireNumberType";
            // 
            // ClmDisplayNumber
            // 
            this.ClmDisplayNumber.DataPropertyName = "displayNumber";
            this.ClmDisplayNumber.HeaderText = "番号又は英字";
            this.ClmDisplayNumber.Name = "ClmDisplayNumber";
            this.ClmDisplayNumber.Width = 140;
            // 
            // FormEditMultiSenban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(996, 604);
            this.Controls.Add(this.pnlAll);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MinimumSize = new System.Drawing.Size(581, 615);
            this.Name = "FormEditMultiSenban";
            this.Text = "一括線番編集";
            this.Load += new System.EventHandler(this.FormEditMultiSymbol_Load);
            this.pnlAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridEdit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPrefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSuffix;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmWire;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSize;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmKakutei;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmCountUpType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmHandle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPageNodeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmWireNumberType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDisplayNumber;
    }
}
