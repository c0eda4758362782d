namespace EVNETO.GUI
{
    partial class UserCtrlCheck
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
            this.chkAllContrl = new System.Windows.Forms.CheckBox();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.gridCheck = new System.Windows.Forms.DataGridView();
            this.ClmCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClmTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridResult = new System.Windows.Forms.DataGridView();
            this.Handle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageNodeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxChangeColor = new System.Windows.Forms.TextBox();
            this.textBoxLeadLine = new System.Windows.Forms.TextBox();
            this.changeCololrRadioButton = new System.Windows.Forms.RadioButton();
            this.leadLineRadioButton = new System.Windows.Forms.RadioButton();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAllContrl
            // 
            this.chkAllContrl.AutoSize = true;
            this.chkAllContrl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkAllContrl.Checked = true;
            this.chkAllContrl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllContrl.Location = new System.Drawing.Point(5, 10);
            this.chkAllContrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkAllContrl.Name = "chkAllContrl";
            this.chkAllContrl.Size = new System.Drawing.Size(72, 24);
            this.chkAllContrl.TabIndex = 1;
            this.chkAllContrl.Text = "チェック";
            this.chkAllContrl.UseVisualStyleBackColor = false;
            this.chkAllContrl.CheckedChanged += new System.EventHandler(this.chkAllContrl_CheckedChanged);
            // 
            // btnEnd
            // 
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Location = new System.Drawing.Point(276, 452);
            this.btnEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(107, 50);
            this.btnEnd.TabIndex = 4;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(16, 452);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(107, 50);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(161, 452);
            this.btnRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(107, 50);
            this.btnRun.TabIndex = 3;
            this.btnRun.Text = "実行";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // gridCheck
            // 
            this.gridCheck.AllowUserToAddRows = false;
            this.gridCheck.AllowUserToResizeRows = false;
            this.gridCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCheck.ColumnHeadersHeight = 30;
            this.gridCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmCheck,
            this.ClmCategory,
            this.ClmItem,
            this.ClmResult,
            this.ClmButton,
            this.ClmTable});
            this.gridCheck.Location = new System.Drawing.Point(0, 5);
            this.gridCheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gridCheck.MultiSelect = false;
            this.gridCheck.Name = "gridCheck";
            this.gridCheck.RowHeadersVisible = false;
            this.gridCheck.RowHeadersWidth = 51;
            this.gridCheck.RowTemplate.Height = 21;
            this.gridCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCheck.Size = new System.Drawing.Size(572, 438);
            this.gridCheck.TabIndex = 0;
            this.gridCheck.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCheck_CellContentClick);
            this.gridCheck.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCheck_CellCheckChanged);
            this.gridCheck.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridCheck_CellCheckChanged);
            // 
            // ClmCheck
            // 
            this.ClmCheck.HeaderText = "";
            this.ClmCheck.MinimumWidth = 6;
            this.ClmCheck.Name = "ClmCheck";
            this.ClmCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmCheck.Width = 80;
            // 
            // ClmCategory
            // 
            this.ClmCategory.HeaderText = "分類";
            this.ClmCategory.MinimumWidth = 6;
            this.ClmCategory.Name = "ClmCategory";
            this.ClmCategory.ReadOnly = true;
            this.ClmCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ClmCategory.Width = 125;
            // 
            // ClmItem
            // 
            this.ClmItem.HeaderText = "チェック項目";
            this.ClmItem.MinimumWidth = 6;
            this.ClmItem.Name = "ClmItem";
            this.ClmItem.ReadOnly = true;
            this.ClmItem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ClmItem.Width = 150;
            // 
            // ClmResult
            // 
            this.ClmResult.HeaderText = "結果";
            this.ClmResult.MinimumWidth = 6;
            this.ClmResult.Name = "ClmResult";
            this.ClmResult.ReadOnly = true;
            this.ClmResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ClmResult.Width = 125;
            // 
            // ClmButton
            // 
            this.ClmButton.HeaderText = "結果表示";
            this.ClmButton.MinimumWidth = 6;
            this.ClmButton.Name = "ClmButton";
            this.ClmButton.Visible = false;
            this.ClmButton.Width = 70;
            // 
            // ClmTable
            // 
            this.ClmTable.DataPropertyName = "TableName";
            this.ClmTable.HeaderText = "テーブル名";
            this.ClmTable.MinimumWidth = 6;
            this.ClmTable.Name = "ClmTable";
            this.ClmTable.ReadOnly = true;
            this.ClmTable.Visible = false;
            this.ClmTable.Width = 125;
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToResizeRows = false;
            this.gridResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Handle,
            this.PageNodeId,
            this.Label,
            this.LocationNo,
            this.Address,
            this.Message,
            this.Error});
            this.gridResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridResult.Location = new System.Drawing.Point(4, 555);
            this.gridResult.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.RowHeadersWidth = 51;
            this.gridResult.RowTemplate.Height = 21;
            this.gridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResult.Size = new System.Drawing.Size(572, 343);
            this.gridResult.TabIndex = 7;
            this.gridResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResult_CellDoubleClick);
            this.gridResult.BindingContextChanged += new System.EventHandler(this.gridResult_BindingContextChanged);
            // 
            // Handle
            // 
            this.Handle.DataPropertyName = "Handle";
            this.Handle.HeaderText = "Handle";
            this.Handle.MinimumWidth = 6;
            this.Handle.Name = "Handle";
            this.Handle.ReadOnly = true;
            this.Handle.Visible = false;
            this.Handle.Width = 46;
            // 
            // PageNodeId
            // 
            this.PageNodeId.DataPropertyName = "PageNodeId";
            this.PageNodeId.HeaderText = "PageNodeId";
            this.PageNodeId.MinimumWidth = 6;
            this.PageNodeId.Name = "PageNodeId";
            this.PageNodeId.ReadOnly = true;
            this.PageNodeId.Visible = false;
            this.PageNodeId.Width = 71;
            // 
            // Label
            // 
            this.Label.DataPropertyName = "Label";
            this.Label.HeaderText = "器具番号";
            this.Label.MinimumWidth = 6;
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.Width = 98;
            // 
            // LocationNo
            // 
            this.LocationNo.DataPropertyName = "LocationNo";
            this.LocationNo.HeaderText = "ロケーション";
            this.LocationNo.MinimumWidth = 6;
            this.LocationNo.Name = "LocationNo";
            this.LocationNo.ReadOnly = true;
            this.LocationNo.Visible = false;
            this.LocationNo.Width = 83;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "アドレス";
            this.Address.MinimumWidth = 6;
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 83;
            // 
            // Message
            // 
            this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Message.DataPropertyName = "Message";
            this.Message.HeaderText = "内容";
            this.Message.MinimumWidth = 6;
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Width = 94;
            // 
            // Error
            // 
            this.Error.DataPropertyName = "Error";
            this.Error.HeaderText = "Error";
            this.Error.MinimumWidth = 6;
            this.Error.Name = "Error";
            this.Error.ReadOnly = true;
            this.Error.Visible = false;
            this.Error.Width = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 520);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "整合性チェック結果";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxChangeColor);
            this.panel1.Controls.Add(this.textBoxLeadLine);
            this.panel1.Controls.Add(this.changeCololrRadioButton);
            this.panel1.Controls.Add(this.leadLineRadioButton);
            this.panel1.Location = new System.Drawing.Point(391, 453);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 87);
            this.panel1.TabIndex = 5;
            // 
            // textBoxChangeColor
            // 
            this.textBoxChangeColor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxChangeColor.BackColor = System.Drawing.Color.Red;
            this.textBoxChangeColor.Location = new System.Drawing.Point(113, 45);
            this.textBoxChangeColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxChangeColor.Name = "textBoxChangeColor";
            this.textBoxChangeColor.ReadOnly = true;
            this.textBoxChangeColor.Size = new System.Drawing.Size(44, 27);
            this.textBoxChangeColor.TabIndex = 3;
            this.textBoxChangeColor.Click += new System.EventHandler(this.textBoxChangeColor_Click);
            this.textBoxChangeColor.GotFocus += new System.EventHandler(this.textBoxChangeColor_GotFocus);
            // 
            // textBoxLeadLine
            // 
            this.textBoxLeadLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxLeadLine.BackColor = System.Drawing.Color.Magenta;
            this.textBoxLeadLine.Location = new System.Drawing.Point(113, 8);
            this.textBoxLeadLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxLeadLine.Name = "textBoxLeadLine";
            this.textBoxLeadLine.ReadOnly = true;
            this.textBoxLeadLine.Size = new System.Drawing.Size(44, 27);
            this.textBoxLeadLine.TabIndex = 1;
            this.textBoxLeadLine.Click += new System.EventHandler(this.textBoxLeadLine_Click);
            this.textBoxLeadLine.GotFocus += new System.EventHandler(this.textBoxLeadLine_GotFocus);
            // 
            // changeCololrRadioButton
            // 
            this.changeCololrRadioButton.AutoSize = true;
            this.changeCololrRadioButton.Location = new System.Drawing.Point(4, 47);
            this.changeCololrRadioButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.changeCololrRadioButton.Name = "changeCololrRadioButton";
            this.changeCololrRadioButton.Size = new System.Drawing.Size(75, 24);
            this.changeCololrRadioButton.TabIndex = 2;
            this.changeCololrRadioButton.Text = "色変更";
            this.changeCololrRadioButton.UseVisualStyleBackColor = true;
            // 
            // leadLineRadioButton
            // 
            this.leadLineRadioButton.AutoSize = true;
            this.leadLineRadioButton.Checked = true;
            this.leadLineRadioButton.Location = new System.Drawing.Point(4, 10);
            this.leadLineRadioButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.leadLineRadioButton.Name = "leadLineRadioButton";
            this.leadLineRadioButton.Size = new System.Drawing.Size(96, 24);
            this.leadLineRadioButton.TabIndex = 0;
            this.leadLineRadioButton.TabStop = true;
            this.leadLineRadioButton.Text = "引き出し線";
            this.leadLineRadioButton.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 6;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "分類";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "チェック項目";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "結果";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn3.Width = 125;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "結果表示";
            this.dataGridViewButtonColumn1.MinimumWidth = 6;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Visible = false;
            this.dataGridViewButtonColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "TableName";
            this.dataGridViewTextBoxColumn4.HeaderText = "テーブル名";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 125;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Handle";
            this.dataGridViewTextBoxColumn5.HeaderText = "Handle";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 46;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "PageNodeId";
            this.dataGridViewTextBoxColumn6.HeaderText = "PageNodeId";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 71;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Label";
            this.dataGridViewTextBoxColumn7.HeaderText = "器具番号";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 78;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "LocationNo";
            this.dataGridViewTextBoxColumn8.HeaderText = "ロケーション";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn8.Width = 83;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Address";
            this.dataGridViewTextBoxColumn9.HeaderText = "アドレス";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 66;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Message";
            this.dataGridViewTextBoxColumn10.HeaderText = "内容";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 94;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Error";
            this.dataGridViewTextBoxColumn11.HeaderText = "Error";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            this.dataGridViewTextBoxColumn11.Width = 55;
            // 
            // UserCtrlCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridResult);
            this.Controls.Add(this.chkAllContrl);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.gridCheck);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserCtrlCheck";
            this.Size = new System.Drawing.Size(585, 952);
            ((System.ComponentModel.ISupportInitialize)(this.gridCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkAllContrl;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.DataGridView gridCheck;
        private System.Windows.Forms.DataGridView gridResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Handle;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageNodeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn Error;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton changeCololrRadioButton;
        private System.Windows.Forms.RadioButton leadLineRadioButton;
        private System.Windows.Forms.TextBox textBoxLeadLine;
        private System.Windows.Forms.TextBox textBoxChangeColor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmResult;
        private System.Windows.Forms.DataGridViewButtonColumn ClmButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTable;
    }
}
