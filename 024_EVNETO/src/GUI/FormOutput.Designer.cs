namespace EVNETO.GUI
{
    partial class FormOutput
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLocationAll = new System.Windows.Forms.CheckBox();
            this.gridLocation = new System.Windows.Forms.DataGridView();
            this.ClmCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rdbOutputNew = new System.Windows.Forms.RadioButton();
            this.rdbOutputExcel = new System.Windows.Forms.RadioButton();
            this.grbOutputPath = new System.Windows.Forms.GroupBox();
            this.comboFolder = new System.Windows.Forms.ComboBox();
            this.pnlExcel = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExcel = new System.Windows.Forms.TextBox();
            this.pnlCSV = new System.Windows.Forms.Panel();
            this.btnCSV = new System.Windows.Forms.Button();
            this.txtCSV = new System.Windows.Forms.TextBox();
            this.rdbOutputCurrent = new System.Windows.Forms.RadioButton();
            this.rdbOutputCSV = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBuhin1 = new System.Windows.Forms.TextBox();
            this.btnBuhin1 = new System.Windows.Forms.Button();
            this.grbForm = new System.Windows.Forms.GroupBox();
            this.btnProfile = new System.Windows.Forms.Button();
            this.pnlFormSelect = new System.Windows.Forms.Panel();
            this.rdbCable = new System.Windows.Forms.RadioButton();
            this.rdbDevice = new System.Windows.Forms.RadioButton();
            this.rdbMokuji = new System.Windows.Forms.RadioButton();
            this.rdbTanshi = new System.Windows.Forms.RadioButton();
            this.rdbNetList = new System.Windows.Forms.RadioButton();
            this.rdbBuhin2 = new System.Windows.Forms.RadioButton();
            this.rdbBuhin1 = new System.Windows.Forms.RadioButton();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.pnlCable = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCable = new System.Windows.Forms.Button();
            this.txtCable = new System.Windows.Forms.TextBox();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDevice = new System.Windows.Forms.Button();
            this.txtDevice = new System.Windows.Forms.TextBox();
            this.pnlMokuji = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMokuji = new System.Windows.Forms.Button();
            this.txtMokuji = new System.Windows.Forms.TextBox();
            this.pnlTanshi = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnTanshi = new System.Windows.Forms.Button();
            this.txtTanshi = new System.Windows.Forms.TextBox();
            this.pnlNetList = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnNetList = new System.Windows.Forms.Button();
            this.txtNetList = new System.Windows.Forms.TextBox();
            this.pnlBuhin2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBuhin2 = new System.Windows.Forms.Button();
            this.txtBuhin2 = new System.Windows.Forms.TextBox();
            this.pnlBuhin1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.rdbSelectItem = new System.Windows.Forms.RadioButton();
            this.rdbForm = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeLocation = new System.Windows.Forms.TreeView();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.outPathFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.chkConsis = new System.Windows.Forms.CheckBox();
            this.checkOption = new System.Windows.Forms.CheckBox();
            this.groupSetting = new System.Windows.Forms.GroupBox();
            this.btnTableDivideSettings = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocation)).BeginInit();
            this.grbOutputPath.SuspendLayout();
            this.pnlExcel.SuspendLayout();
            this.pnlCSV.SuspendLayout();
            this.grbForm.SuspendLayout();
            this.pnlFormSelect.SuspendLayout();
            this.pnlForm.SuspendLayout();
            this.pnlCable.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlMokuji.SuspendLayout();
            this.pnlTanshi.SuspendLayout();
            this.pnlNetList.SuspendLayout();
            this.pnlBuhin2.SuspendLayout();
            this.pnlBuhin1.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLocationAll
            // 
            this.chkLocationAll.Location = new System.Drawing.Point(20, 34);
            this.chkLocationAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkLocationAll.Name = "chkLocationAll";
            this.chkLocationAll.Size = new System.Drawing.Size(18, 18);
            this.chkLocationAll.TabIndex = 1;
            this.chkLocationAll.UseVisualStyleBackColor = true;
            this.chkLocationAll.CheckedChanged += new System.EventHandler(this.chkLocationAll_CheckedChanged);
            // 
            // gridLocation
            // 
            this.gridLocation.AllowUserToAddRows = false;
            this.gridLocation.AllowUserToDeleteRows = false;
            this.gridLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridLocation.ColumnHeadersHeight = 30;
            this.gridLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmCheck});
            this.gridLocation.Location = new System.Drawing.Point(9, 24);
            this.gridLocation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridLocation.MultiSelect = false;
            this.gridLocation.Name = "gridLocation";
            this.gridLocation.RowHeadersVisible = false;
            this.gridLocation.RowTemplate.Height = 21;
            this.gridLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLocation.Size = new System.Drawing.Size(160, 724);
            this.gridLocation.TabIndex = 0;
            // 
            // ClmCheck
            // 
            this.ClmCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmCheck.HeaderText = "";
            this.ClmCheck.MinimumWidth = 30;
            this.ClmCheck.Name = "ClmCheck";
            this.ClmCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmCheck.Width = 30;
            // 
            // rdbOutputNew
            // 
            this.rdbOutputNew.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbOutputNew.Location = new System.Drawing.Point(18, 26);
            this.rdbOutputNew.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbOutputNew.Name = "rdbOutputNew";
            this.rdbOutputNew.Size = new System.Drawing.Size(140, 31);
            this.rdbOutputNew.TabIndex = 0;
            this.rdbOutputNew.Tag = "0";
            this.rdbOutputNew.Text = "新規ページ作成";
            this.rdbOutputNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbOutputNew.UseVisualStyleBackColor = true;
            this.rdbOutputNew.CheckedChanged += new System.EventHandler(this.rdbOutput_CheckedChanged);
            // 
            // rdbOutputExcel
            // 
            this.rdbOutputExcel.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbOutputExcel.Location = new System.Drawing.Point(18, 104);
            this.rdbOutputExcel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbOutputExcel.Name = "rdbOutputExcel";
            this.rdbOutputExcel.Size = new System.Drawing.Size(140, 31);
            this.rdbOutputExcel.TabIndex = 3;
            this.rdbOutputExcel.Tag = "2";
            this.rdbOutputExcel.Text = "Excel出力";
            this.rdbOutputExcel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbOutputExcel.UseVisualStyleBackColor = true;
            this.rdbOutputExcel.CheckedChanged += new System.EventHandler(this.rdbOutput_CheckedChanged);
            // 
            // grbOutputPath
            // 
            this.grbOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbOutputPath.Controls.Add(this.comboFolder);
            this.grbOutputPath.Controls.Add(this.pnlExcel);
            this.grbOutputPath.Controls.Add(this.pnlCSV);
            this.grbOutputPath.Controls.Add(this.rdbOutputCurrent);
            this.grbOutputPath.Controls.Add(this.rdbOutputNew);
            this.grbOutputPath.Controls.Add(this.rdbOutputCSV);
            this.grbOutputPath.Controls.Add(this.rdbOutputExcel);
            this.grbOutputPath.Location = new System.Drawing.Point(4, 506);
            this.grbOutputPath.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbOutputPath.Name = "grbOutputPath";
            this.grbOutputPath.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbOutputPath.Size = new System.Drawing.Size(603, 189);
            this.grbOutputPath.TabIndex = 2;
            this.grbOutputPath.TabStop = false;
            this.grbOutputPath.Text = "出力先";
            // 
            // comboFolder
            // 
            this.comboFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFolder.FormattingEnabled = true;
            this.comboFolder.Location = new System.Drawing.Point(169, 30);
            this.comboFolder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboFolder.Name = "comboFolder";
            this.comboFolder.Size = new System.Drawing.Size(362, 23);
            this.comboFolder.TabIndex = 1;
            // 
            // pnlExcel
            // 
            this.pnlExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExcel.Controls.Add(this.btnExcel);
            this.pnlExcel.Controls.Add(this.label3);
            this.pnlExcel.Controls.Add(this.txtExcel);
            this.pnlExcel.Enabled = false;
            this.pnlExcel.Location = new System.Drawing.Point(164, 65);
            this.pnlExcel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlExcel.Name = "pnlExcel";
            this.pnlExcel.Size = new System.Drawing.Size(434, 70);
            this.pnlExcel.TabIndex = 4;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Location = new System.Drawing.Point(372, 39);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(55, 30);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "参照";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(225, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "※Excel出力は、Excel2007以降が対象です。";
            // 
            // txtExcel
            // 
            this.txtExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExcel.Location = new System.Drawing.Point(5, 42);
            this.txtExcel.Margin = new System.Windows.Forms.Padding(2);
            this.txtExcel.Name = "txtExcel";
            this.txtExcel.Size = new System.Drawing.Size(362, 23);
            this.txtExcel.TabIndex = 1;
            // 
            // pnlCSV
            // 
            this.pnlCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCSV.Controls.Add(this.btnCSV);
            this.pnlCSV.Controls.Add(this.txtCSV);
            this.pnlCSV.Enabled = false;
            this.pnlCSV.Location = new System.Drawing.Point(164, 142);
            this.pnlCSV.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlCSV.Name = "pnlCSV";
            this.pnlCSV.Size = new System.Drawing.Size(434, 34);
            this.pnlCSV.TabIndex = 6;
            // 
            // btnCSV
            // 
            this.btnCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCSV.Location = new System.Drawing.Point(372, 0);
            this.btnCSV.Margin = new System.Windows.Forms.Padding(2);
            this.btnCSV.Name = "btnCSV";
            this.btnCSV.Size = new System.Drawing.Size(55, 30);
            this.btnCSV.TabIndex = 2;
            this.btnCSV.Text = "参照";
            this.btnCSV.UseVisualStyleBackColor = true;
            this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
            // 
            // txtCSV
            // 
            this.txtCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCSV.Location = new System.Drawing.Point(5, 4);
            this.txtCSV.Margin = new System.Windows.Forms.Padding(2);
            this.txtCSV.Name = "txtCSV";
            this.txtCSV.Size = new System.Drawing.Size(362, 23);
            this.txtCSV.TabIndex = 1;
            // 
            // rdbOutputCurrent
            // 
            this.rdbOutputCurrent.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbOutputCurrent.Checked = true;
            this.rdbOutputCurrent.Location = new System.Drawing.Point(18, 65);
            this.rdbOutputCurrent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbOutputCurrent.Name = "rdbOutputCurrent";
            this.rdbOutputCurrent.Size = new System.Drawing.Size(140, 31);
            this.rdbOutputCurrent.TabIndex = 2;
            this.rdbOutputCurrent.TabStop = true;
            this.rdbOutputCurrent.Tag = "1";
            this.rdbOutputCurrent.Text = "カレントページに挿入";
            this.rdbOutputCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbOutputCurrent.UseVisualStyleBackColor = true;
            this.rdbOutputCurrent.CheckedChanged += new System.EventHandler(this.rdbOutput_CheckedChanged);
            // 
            // rdbOutputCSV
            // 
            this.rdbOutputCSV.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbOutputCSV.Location = new System.Drawing.Point(18, 142);
            this.rdbOutputCSV.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbOutputCSV.Name = "rdbOutputCSV";
            this.rdbOutputCSV.Size = new System.Drawing.Size(140, 31);
            this.rdbOutputCSV.TabIndex = 5;
            this.rdbOutputCSV.Tag = "3";
            this.rdbOutputCSV.Text = "CSV出力";
            this.rdbOutputCSV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbOutputCSV.UseVisualStyleBackColor = true;
            this.rdbOutputCSV.CheckedChanged += new System.EventHandler(this.rdbOutput_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(615, 786);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 38);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(708, 786);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 38);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBuhin1
            // 
            this.txtBuhin1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuhin1.Location = new System.Drawing.Point(5, 25);
            this.txtBuhin1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBuhin1.Name = "txtBuhin1";
            this.txtBuhin1.Size = new System.Drawing.Size(327, 23);
            this.txtBuhin1.TabIndex = 0;
            // 
            // btnBuhin1
            // 
            this.btnBuhin1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuhin1.Location = new System.Drawing.Point(337, 21);
            this.btnBuhin1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnBuhin1.Name = "btnBuhin1";
            this.btnBuhin1.Size = new System.Drawing.Size(55, 30);
            this.btnBuhin1.TabIndex = 1;
            this.btnBuhin1.Text = "参照";
            this.btnBuhin1.UseVisualStyleBackColor = true;
            this.btnBuhin1.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // grbForm
            // 
            this.grbForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbForm.Controls.Add(this.btnProfile);
            this.grbForm.Controls.Add(this.pnlFormSelect);
            this.grbForm.Controls.Add(this.pnlForm);
            this.grbForm.Controls.Add(this.pnlOutput);
            this.grbForm.Location = new System.Drawing.Point(4, 11);
            this.grbForm.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbForm.Name = "grbForm";
            this.grbForm.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbForm.Size = new System.Drawing.Size(603, 488);
            this.grbForm.TabIndex = 1;
            this.grbForm.TabStop = false;
            this.grbForm.Text = "出力項目";
            // 
            // btnProfile
            // 
            this.btnProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfile.Location = new System.Drawing.Point(441, 20);
            this.btnProfile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.Size = new System.Drawing.Size(140, 31);
            this.btnProfile.TabIndex = 1;
            this.btnProfile.Text = "システム設定取得";
            this.btnProfile.UseVisualStyleBackColor = true;
            this.btnProfile.Click += new System.EventHandler(this.btnProfile_Click);
            // 
            // pnlFormSelect
            // 
            this.pnlFormSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFormSelect.Controls.Add(this.rdbCable);
            this.pnlFormSelect.Controls.Add(this.rdbDevice);
            this.pnlFormSelect.Controls.Add(this.rdbMokuji);
            this.pnlFormSelect.Controls.Add(this.rdbTanshi);
            this.pnlFormSelect.Controls.Add(this.rdbNetList);
            this.pnlFormSelect.Controls.Add(this.rdbBuhin2);
            this.pnlFormSelect.Controls.Add(this.rdbBuhin1);
            this.pnlFormSelect.Location = new System.Drawing.Point(10, 59);
            this.pnlFormSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlFormSelect.Name = "pnlFormSelect";
            this.pnlFormSelect.Size = new System.Drawing.Size(169, 421);
            this.pnlFormSelect.TabIndex = 13;
            // 
            // rdbCable
            // 
            this.rdbCable.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCable.Location = new System.Drawing.Point(4, 356);
            this.rdbCable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbCable.Name = "rdbCable";
            this.rdbCable.Size = new System.Drawing.Size(164, 51);
            this.rdbCable.TabIndex = 6;
            this.rdbCable.Tag = "6";
            this.rdbCable.Text = "ケーブルリスト";
            this.rdbCable.UseVisualStyleBackColor = true;
            this.rdbCable.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbDevice
            // 
            this.rdbDevice.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbDevice.Location = new System.Drawing.Point(4, 298);
            this.rdbDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbDevice.Name = "rdbDevice";
            this.rdbDevice.Size = new System.Drawing.Size(164, 51);
            this.rdbDevice.TabIndex = 5;
            this.rdbDevice.Tag = "5";
            this.rdbDevice.Text = "機器リスト";
            this.rdbDevice.UseVisualStyleBackColor = true;
            this.rdbDevice.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbMokuji
            // 
            this.rdbMokuji.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbMokuji.Location = new System.Drawing.Point(4, 239);
            this.rdbMokuji.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbMokuji.Name = "rdbMokuji";
            this.rdbMokuji.Size = new System.Drawing.Size(164, 51);
            this.rdbMokuji.TabIndex = 4;
            this.rdbMokuji.Tag = "4";
            this.rdbMokuji.Text = "目次";
            this.rdbMokuji.UseVisualStyleBackColor = true;
            this.rdbMokuji.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbTanshi
            // 
            this.rdbTanshi.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbTanshi.Location = new System.Drawing.Point(4, 180);
            this.rdbTanshi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbTanshi.Name = "rdbTanshi";
            this.rdbTanshi.Size = new System.Drawing.Size(164, 51);
            this.rdbTanshi.TabIndex = 3;
            this.rdbTanshi.Tag = "3";
            this.rdbTanshi.Text = "端子台表";
            this.rdbTanshi.UseVisualStyleBackColor = true;
            this.rdbTanshi.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbNetList
            // 
            this.rdbNetList.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNetList.Location = new System.Drawing.Point(4, 121);
            this.rdbNetList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbNetList.Name = "rdbNetList";
            this.rdbNetList.Size = new System.Drawing.Size(164, 51);
            this.rdbNetList.TabIndex = 2;
            this.rdbNetList.Tag = "2";
            this.rdbNetList.Text = "接続リスト";
            this.rdbNetList.UseVisualStyleBackColor = true;
            this.rdbNetList.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbBuhin2
            // 
            this.rdbBuhin2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbBuhin2.Location = new System.Drawing.Point(4, 62);
            this.rdbBuhin2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbBuhin2.Name = "rdbBuhin2";
            this.rdbBuhin2.Size = new System.Drawing.Size(164, 51);
            this.rdbBuhin2.TabIndex = 1;
            this.rdbBuhin2.Tag = "1";
            this.rdbBuhin2.Text = "部品集計表\r\n(メーカー＋型番)";
            this.rdbBuhin2.UseVisualStyleBackColor = true;
            this.rdbBuhin2.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbBuhin1
            // 
            this.rdbBuhin1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbBuhin1.Checked = true;
            this.rdbBuhin1.Location = new System.Drawing.Point(4, 4);
            this.rdbBuhin1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbBuhin1.Name = "rdbBuhin1";
            this.rdbBuhin1.Size = new System.Drawing.Size(164, 51);
            this.rdbBuhin1.TabIndex = 0;
            this.rdbBuhin1.TabStop = true;
            this.rdbBuhin1.Tag = "0";
            this.rdbBuhin1.Text = "部品表\r\n(器具番号＋ロケーション)";
            this.rdbBuhin1.UseVisualStyleBackColor = true;
            this.rdbBuhin1.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // pnlForm
            // 
            this.pnlForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlForm.Controls.Add(this.pnlCable);
            this.pnlForm.Controls.Add(this.pnlDevice);
            this.pnlForm.Controls.Add(this.pnlMokuji);
            this.pnlForm.Controls.Add(this.pnlTanshi);
            this.pnlForm.Controls.Add(this.pnlNetList);
            this.pnlForm.Controls.Add(this.pnlBuhin2);
            this.pnlForm.Controls.Add(this.pnlBuhin1);
            this.pnlForm.Location = new System.Drawing.Point(186, 59);
            this.pnlForm.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(406, 422);
            this.pnlForm.TabIndex = 14;
            // 
            // pnlCable
            // 
            this.pnlCable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCable.Controls.Add(this.label4);
            this.pnlCable.Controls.Add(this.btnCable);
            this.pnlCable.Controls.Add(this.txtCable);
            this.pnlCable.Enabled = false;
            this.pnlCable.Location = new System.Drawing.Point(4, 358);
            this.pnlCable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlCable.Name = "pnlCable";
            this.pnlCable.Size = new System.Drawing.Size(398, 50);
            this.pnlCable.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 2);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "フォームファイル";
            // 
            // btnCable
            // 
            this.btnCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCable.Location = new System.Drawing.Point(337, 21);
            this.btnCable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCable.Name = "btnCable";
            this.btnCable.Size = new System.Drawing.Size(55, 30);
            this.btnCable.TabIndex = 2;
            this.btnCable.Text = "参照";
            this.btnCable.UseVisualStyleBackColor = true;
            this.btnCable.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtCable
            // 
            this.txtCable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCable.Location = new System.Drawing.Point(5, 25);
            this.txtCable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtCable.Name = "txtCable";
            this.txtCable.Size = new System.Drawing.Size(327, 23);
            this.txtCable.TabIndex = 1;
            // 
            // pnlDevice
            // 
            this.pnlDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDevice.Controls.Add(this.label1);
            this.pnlDevice.Controls.Add(this.btnDevice);
            this.pnlDevice.Controls.Add(this.txtDevice);
            this.pnlDevice.Enabled = false;
            this.pnlDevice.Location = new System.Drawing.Point(4, 296);
            this.pnlDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(398, 50);
            this.pnlDevice.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "フォームファイル";
            // 
            // btnDevice
            // 
            this.btnDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDevice.Location = new System.Drawing.Point(337, 21);
            this.btnDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(55, 30);
            this.btnDevice.TabIndex = 2;
            this.btnDevice.Text = "参照";
            this.btnDevice.UseVisualStyleBackColor = true;
            this.btnDevice.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtDevice
            // 
            this.txtDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevice.Location = new System.Drawing.Point(5, 25);
            this.txtDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(327, 23);
            this.txtDevice.TabIndex = 1;
            // 
            // pnlMokuji
            // 
            this.pnlMokuji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMokuji.Controls.Add(this.label12);
            this.pnlMokuji.Controls.Add(this.btnMokuji);
            this.pnlMokuji.Controls.Add(this.txtMokuji);
            this.pnlMokuji.Enabled = false;
            this.pnlMokuji.Location = new System.Drawing.Point(4, 239);
            this.pnlMokuji.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlMokuji.Name = "pnlMokuji";
            this.pnlMokuji.Size = new System.Drawing.Size(398, 50);
            this.pnlMokuji.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 2);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "フォームファイル";
            // 
            // btnMokuji
            // 
            this.btnMokuji.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMokuji.Location = new System.Drawing.Point(337, 21);
            this.btnMokuji.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMokuji.Name = "btnMokuji";
            this.btnMokuji.Size = new System.Drawing.Size(55, 30);
            this.btnMokuji.TabIndex = 2;
            this.btnMokuji.Text = "参照";
            this.btnMokuji.UseVisualStyleBackColor = true;
            this.btnMokuji.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtMokuji
            // 
            this.txtMokuji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMokuji.Location = new System.Drawing.Point(5, 25);
            this.txtMokuji.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMokuji.Name = "txtMokuji";
            this.txtMokuji.Size = new System.Drawing.Size(327, 23);
            this.txtMokuji.TabIndex = 1;
            // 
            // pnlTanshi
            // 
            this.pnlTanshi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTanshi.Controls.Add(this.label10);
            this.pnlTanshi.Controls.Add(this.btnTanshi);
            this.pnlTanshi.Controls.Add(this.txtTanshi);
            this.pnlTanshi.Enabled = false;
            this.pnlTanshi.Location = new System.Drawing.Point(4, 180);
            this.pnlTanshi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlTanshi.Name = "pnlTanshi";
            this.pnlTanshi.Size = new System.Drawing.Size(398, 50);
            this.pnlTanshi.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 2);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "フォームファイル";
            // 
            // btnTanshi
            // 
            this.btnTanshi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTanshi.Location = new System.Drawing.Point(337, 21);
            this.btnTanshi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTanshi.Name = "btnTanshi";
            this.btnTanshi.Size = new System.Drawing.Size(55, 30);
            this.btnTanshi.TabIndex = 2;
            this.btnTanshi.Text = "参照";
            this.btnTanshi.UseVisualStyleBackColor = true;
            this.btnTanshi.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtTanshi
            // 
            this.txtTanshi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTanshi.Location = new System.Drawing.Point(5, 25);
            this.txtTanshi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTanshi.Name = "txtTanshi";
            this.txtTanshi.Size = new System.Drawing.Size(327, 23);
            this.txtTanshi.TabIndex = 1;
            // 
            // pnlNetList
            // 
            this.pnlNetList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNetList.Controls.Add(this.label8);
            this.pnlNetList.Controls.Add(this.btnNetList);
            this.pnlNetList.Controls.Add(this.txtNetList);
            this.pnlNetList.Enabled = false;
            this.pnlNetList.Location = new System.Drawing.Point(4, 121);
            this.pnlNetList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlNetList.Name = "pnlNetList";
            this.pnlNetList.Size = new System.Drawing.Size(398, 50);
            this.pnlNetList.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 2);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "フォームファイル";
            // 
            // btnNetList
            // 
            this.btnNetList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetList.Location = new System.Drawing.Point(337, 21);
            this.btnNetList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnNetList.Name = "btnNetList";
            this.btnNetList.Size = new System.Drawing.Size(55, 30);
            this.btnNetList.TabIndex = 2;
            this.btnNetList.Text = "参照";
            this.btnNetList.UseVisualStyleBackColor = true;
            this.btnNetList.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtNetList
            // 
            this.txtNetList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetList.Location = new System.Drawing.Point(5, 25);
            this.txtNetList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNetList.Name = "txtNetList";
            this.txtNetList.Size = new System.Drawing.Size(327, 23);
            this.txtNetList.TabIndex = 1;
            // 
            // pnlBuhin2
            // 
            this.pnlBuhin2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBuhin2.Controls.Add(this.label6);
            this.pnlBuhin2.Controls.Add(this.btnBuhin2);
            this.pnlBuhin2.Controls.Add(this.txtBuhin2);
            this.pnlBuhin2.Enabled = false;
            this.pnlBuhin2.Location = new System.Drawing.Point(4, 62);
            this.pnlBuhin2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBuhin2.Name = "pnlBuhin2";
            this.pnlBuhin2.Size = new System.Drawing.Size(398, 50);
            this.pnlBuhin2.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 2);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "フォームファイル";
            // 
            // btnBuhin2
            // 
            this.btnBuhin2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuhin2.Location = new System.Drawing.Point(337, 21);
            this.btnBuhin2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnBuhin2.Name = "btnBuhin2";
            this.btnBuhin2.Size = new System.Drawing.Size(55, 30);
            this.btnBuhin2.TabIndex = 2;
            this.btnBuhin2.Text = "参照";
            this.btnBuhin2.UseVisualStyleBackColor = true;
            this.btnBuhin2.Click += new System.EventHandler(this.btnForm_Click);
            // 
            // txtBuhin2
            // 
            this.txtBuhin2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuhin2.Location = new System.Drawing.Point(5, 25);
            this.txtBuhin2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBuhin2.Name = "txtBuhin2";
            this.txtBuhin2.Size = new System.Drawing.Size(327, 23);
            this.txtBuhin2.TabIndex = 1;
            // 
            // pnlBuhin1
            // 
            this.pnlBuhin1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBuhin1.Controls.Add(this.label2);
            this.pnlBuhin1.Controls.Add(this.btnBuhin1);
            this.pnlBuhin1.Controls.Add(this.txtBuhin1);
            this.pnlBuhin1.Location = new System.Drawing.Point(4, 4);
            this.pnlBuhin1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBuhin1.Name = "pnlBuhin1";
            this.pnlBuhin1.Size = new System.Drawing.Size(398, 50);
            this.pnlBuhin1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "フォームファイル";
            // 
            // pnlOutput
            // 
            this.pnlOutput.Controls.Add(this.rdbSelectItem);
            this.pnlOutput.Controls.Add(this.rdbForm);
            this.pnlOutput.Location = new System.Drawing.Point(10, 19);
            this.pnlOutput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(292, 35);
            this.pnlOutput.TabIndex = 0;
            // 
            // rdbSelectItem
            // 
            this.rdbSelectItem.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSelectItem.Location = new System.Drawing.Point(147, 2);
            this.rdbSelectItem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbSelectItem.Name = "rdbSelectItem";
            this.rdbSelectItem.Size = new System.Drawing.Size(140, 31);
            this.rdbSelectItem.TabIndex = 1;
            this.rdbSelectItem.Tag = "2";
            this.rdbSelectItem.Text = "項目選択";
            this.rdbSelectItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSelectItem.UseVisualStyleBackColor = true;
            this.rdbSelectItem.CheckedChanged += new System.EventHandler(this.rdbForm_CheckedChanged);
            // 
            // rdbForm
            // 
            this.rdbForm.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbForm.Checked = true;
            this.rdbForm.Location = new System.Drawing.Point(4, 2);
            this.rdbForm.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbForm.Name = "rdbForm";
            this.rdbForm.Size = new System.Drawing.Size(140, 31);
            this.rdbForm.TabIndex = 0;
            this.rdbForm.TabStop = true;
            this.rdbForm.Tag = "1";
            this.rdbForm.Text = "フォーム使用";
            this.rdbForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbForm.UseVisualStyleBackColor = true;
            this.rdbForm.CheckedChanged += new System.EventHandler(this.rdbForm_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.treeLocation);
            this.groupBox1.Controls.Add(this.chkLocationAll);
            this.groupBox1.Controls.Add(this.gridLocation);
            this.groupBox1.Location = new System.Drawing.Point(4, 11);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(177, 760);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出力対象";
            // 
            // treeLocation
            // 
            this.treeLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeLocation.CheckBoxes = true;
            this.treeLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.treeLocation.Location = new System.Drawing.Point(9, 24);
            this.treeLocation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.treeLocation.Name = "treeLocation";
            this.treeLocation.PathSeparator = "_";
            this.treeLocation.ShowNodeToolTips = true;
            this.treeLocation.Size = new System.Drawing.Size(160, 723);
            this.treeLocation.TabIndex = 2;
            this.treeLocation.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeLocation_AfterCheck);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "dwg";
            this.openFileDialog.Filter = "DWGファイル|*.dwg";
            this.openFileDialog.Title = "フォーム選択";
            // 
            // outPathFileDialog
            // 
            this.outPathFileDialog.DefaultExt = "csv";
            this.outPathFileDialog.Filter = "CSVファイル|*.csv";
            this.outPathFileDialog.OverwritePrompt = false;
            // 
            // chkConsis
            // 
            this.chkConsis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkConsis.Location = new System.Drawing.Point(331, 796);
            this.chkConsis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConsis.Name = "chkConsis";
            this.chkConsis.Size = new System.Drawing.Size(266, 20);
            this.chkConsis.TabIndex = 4;
            this.chkConsis.Text = "整合性チェック結果の確認は終了している。";
            this.chkConsis.UseVisualStyleBackColor = true;
            this.chkConsis.CheckedChanged += new System.EventHandler(this.chkConsis_CheckedChanged);
            // 
            // checkOption
            // 
            this.checkOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkOption.AutoSize = true;
            this.checkOption.Location = new System.Drawing.Point(18, 27);
            this.checkOption.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkOption.Name = "checkOption";
            this.checkOption.Size = new System.Drawing.Size(102, 19);
            this.checkOption.TabIndex = 0;
            this.checkOption.Text = "付属品を含める";
            this.checkOption.UseVisualStyleBackColor = true;
            // 
            // groupSetting
            // 
            this.groupSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSetting.Controls.Add(this.btnTableDivideSettings);
            this.groupSetting.Controls.Add(this.checkOption);
            this.groupSetting.Location = new System.Drawing.Point(2, 702);
            this.groupSetting.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupSetting.Size = new System.Drawing.Size(603, 69);
            this.groupSetting.TabIndex = 3;
            this.groupSetting.TabStop = false;
            this.groupSetting.Text = "出力設定";
            // 
            // btnTableDivideSettings
            // 
            this.btnTableDivideSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableDivideSettings.Location = new System.Drawing.Point(138, 21);
            this.btnTableDivideSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTableDivideSettings.Name = "btnTableDivideSettings";
            this.btnTableDivideSettings.Size = new System.Drawing.Size(100, 29);
            this.btnTableDivideSettings.TabIndex = 8;
            this.btnTableDivideSettings.Text = "表の分割設定";
            this.btnTableDivideSettings.UseVisualStyleBackColor = true;
            this.btnTableDivideSettings.Click += new System.EventHandler(this.btnTableDivideSettings_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grbForm);
            this.splitContainer1.Panel2.Controls.Add(this.groupSetting);
            this.splitContainer1.Panel2.Controls.Add(this.grbOutputPath);
            this.splitContainer1.Size = new System.Drawing.Size(798, 775);
            this.splitContainer1.SplitterDistance = 183;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 7;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 30;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 30;
            // 
            // FormOutput
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(811, 831);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.chkConsis);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FormOutput";
            this.Text = "帳票出力";
            ((System.ComponentModel.ISupportInitialize)(this.gridLocation)).EndInit();
            this.grbOutputPath.ResumeLayout(false);
            this.pnlExcel.ResumeLayout(false);
            this.pnlExcel.PerformLayout();
            this.pnlCSV.ResumeLayout(false);
            this.pnlCSV.PerformLayout();
            this.grbForm.ResumeLayout(false);
            this.pnlFormSelect.ResumeLayout(false);
            this.pnlForm.ResumeLayout(false);
            this.pnlCable.ResumeLayout(false);
            this.pnlCable.PerformLayout();
            this.pnlDevice.ResumeLayout(false);
            this.pnlDevice.PerformLayout();
            this.pnlMokuji.ResumeLayout(false);
            this.pnlMokuji.PerformLayout();
            this.pnlTanshi.ResumeLayout(false);
            this.pnlTanshi.PerformLayout();
            this.pnlNetList.ResumeLayout(false);
            this.pnlNetList.PerformLayout();
            this.pnlBuhin2.ResumeLayout(false);
            this.pnlBuhin2.PerformLayout();
            this.pnlBuhin1.ResumeLayout(false);
            this.pnlBuhin1.PerformLayout();
            this.pnlOutput.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupSetting.ResumeLayout(false);
            this.groupSetting.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton rdbOutputNew;
        private System.Windows.Forms.RadioButton rdbOutputExcel;
        private System.Windows.Forms.GroupBox grbOutputPath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdbOutputCurrent;
        private System.Windows.Forms.RadioButton rdbOutputCSV;
        private System.Windows.Forms.TextBox txtBuhin1;
        private System.Windows.Forms.Button btnBuhin1;
        private System.Windows.Forms.GroupBox grbForm;
        private System.Windows.Forms.RadioButton rdbSelectItem;
        private System.Windows.Forms.RadioButton rdbForm;
        private System.Windows.Forms.DataGridView gridLocation;
        private System.Windows.Forms.CheckBox chkLocationAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnCSV;
        private System.Windows.Forms.TextBox txtCSV;
        private System.Windows.Forms.SaveFileDialog outPathFileDialog;
        private System.Windows.Forms.Panel pnlCSV;
        private System.Windows.Forms.Panel pnlBuhin1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlExcel;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.TextBox txtExcel;
        private System.Windows.Forms.Panel pnlFormSelect;
        private System.Windows.Forms.RadioButton rdbMokuji;
        private System.Windows.Forms.RadioButton rdbTanshi;
        private System.Windows.Forms.RadioButton rdbNetList;
        private System.Windows.Forms.RadioButton rdbBuhin2;
        private System.Windows.Forms.RadioButton rdbBuhin1;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Panel pnlMokuji;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnMokuji;
        private System.Windows.Forms.TextBox txtMokuji;
        private System.Windows.Forms.Panel pnlTanshi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnTanshi;
        private System.Windows.Forms.TextBox txtTanshi;
        private System.Windows.Forms.Panel pnlNetList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnNetList;
        private System.Windows.Forms.TextBox txtNetList;
        private System.Windows.Forms.Panel pnlBuhin2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBuhin2;
        private System.Windows.Forms.TextBox txtBuhin2;
        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.CheckBox chkConsis;
        private System.Windows.Forms.Button btnProfile;
        private System.Windows.Forms.RadioButton rdbDevice;
        private System.Windows.Forms.Panel pnlDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.TextBox txtDevice;
        private System.Windows.Forms.CheckBox checkOption;
        private System.Windows.Forms.GroupBox groupSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.ComboBox comboFolder;
        private System.Windows.Forms.RadioButton rdbCable;
        private System.Windows.Forms.Panel pnlCable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCable;
        private System.Windows.Forms.TextBox txtCable;
        private System.Windows.Forms.TreeView treeLocation;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnTableDivideSettings;
    }
}
