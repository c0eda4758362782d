namespace EVNETO.GUI
{
    partial class FormCreateSymbol
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.rdbDeviceOther = new System.Windows.Forms.RadioButton();
            this.rdbRail = new System.Windows.Forms.RadioButton();
            this.rdbDuct = new System.Windows.Forms.RadioButton();
            this.pnlCircuit = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.rdbBraker = new System.Windows.Forms.RadioButton();
            this.rdbCircuitOther = new System.Windows.Forms.RadioButton();
            this.rdbWatari = new System.Windows.Forms.RadioButton();
            this.rdbShield = new System.Windows.Forms.RadioButton();
            this.rdbTanshi = new System.Windows.Forms.RadioButton();
            this.rdbTwist = new System.Windows.Forms.RadioButton();
            this.rdbSetten = new System.Windows.Forms.RadioButton();
            this.rdbCoil = new System.Windows.Forms.RadioButton();
            this.rdbDevice = new System.Windows.Forms.RadioButton();
            this.rdbCircuit = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFamilyName = new System.Windows.Forms.ComboBox();
            this.chkSenbanKeisho = new System.Windows.Forms.CheckBox();
            this.grpBoxAtt = new System.Windows.Forms.GroupBox();
            this.chkAllVis = new System.Windows.Forms.CheckBox();
            this.chkAllInsert = new System.Windows.Forms.CheckBox();
            this.gBoxSetten = new System.Windows.Forms.GroupBox();
            this.chkIsHojo = new System.Windows.Forms.CheckBox();
            this.rdbASetten = new System.Windows.Forms.RadioButton();
            this.rdbBSetten = new System.Windows.Forms.RadioButton();
            this.chkCanSwitch = new System.Windows.Forms.CheckBox();
            this.gBoxScale = new System.Windows.Forms.GroupBox();
            this.numScale2 = new System.Windows.Forms.NumericUpDown();
            this.numScale1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.chkIsParent = new System.Windows.Forms.CheckBox();
            this.gridAtt = new System.Windows.Forms.DataGridView();
            this.ClmInsert = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTextString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLayer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.chkIsPrimary = new System.Windows.Forms.CheckBox();
            this.btnCatalog = new System.Windows.Forms.Button();
            this.btnInsertAtt = new System.Windows.Forms.Button();
            this.gBoxWatari = new System.Windows.Forms.GroupBox();
            this.rdbSrc = new System.Windows.Forms.RadioButton();
            this.rdbDesc = new System.Windows.Forms.RadioButton();
            this.btnInsertPnt = new System.Windows.Forms.Button();
            this.btnInsertHole = new System.Windows.Forms.Button();
            this.grpBoxPoint = new System.Windows.Forms.GroupBox();
            this.chkBottom = new System.Windows.Forms.CheckBox();
            this.chkTanshi = new System.Windows.Forms.CheckBox();
            this.chkTop = new System.Windows.Forms.CheckBox();
            this.chkRight = new System.Windows.Forms.CheckBox();
            this.numPntCount = new System.Windows.Forms.NumericUpDown();
            this.chkLeft = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBoxType = new System.Windows.Forms.GroupBox();
            this.cmbFamily = new System.Windows.Forms.ComboBox();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.picTorituke = new System.Windows.Forms.PictureBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox4.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlCircuit.SuspendLayout();
            this.grpBoxAtt.SuspendLayout();
            this.gBoxSetten.SuspendLayout();
            this.gBoxScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScale2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScale1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAtt)).BeginInit();
            this.gBoxWatari.SuspendLayout();
            this.grpBoxPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPntCount)).BeginInit();
            this.grpBoxType.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTorituke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pnlDevice);
            this.groupBox4.Controls.Add(this.pnlCircuit);
            this.groupBox4.Controls.Add(this.rdbDevice);
            this.groupBox4.Controls.Add(this.rdbCircuit);
            this.groupBox4.Location = new System.Drawing.Point(21, 16);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox4.Size = new System.Drawing.Size(801, 135);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "シンボル種別";
            // 
            // pnlDevice
            // 
            this.pnlDevice.Controls.Add(this.rdbDeviceOther);
            this.pnlDevice.Controls.Add(this.rdbRail);
            this.pnlDevice.Controls.Add(this.rdbDuct);
            this.pnlDevice.Location = new System.Drawing.Point(134, 83);
            this.pnlDevice.Margin = new System.Windows.Forms.Padding(5);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(534, 41);
            this.pnlDevice.TabIndex = 19;
            // 
            // rdbDeviceOther
            // 
            this.rdbDeviceOther.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbDeviceOther.Checked = true;
            this.rdbDeviceOther.Location = new System.Drawing.Point(2, 1);
            this.rdbDeviceOther.Margin = new System.Windows.Forms.Padding(5);
            this.rdbDeviceOther.Name = "rdbDeviceOther";
            this.rdbDeviceOther.Size = new System.Drawing.Size(73, 37);
            this.rdbDeviceOther.TabIndex = 0;
            this.rdbDeviceOther.TabStop = true;
            this.rdbDeviceOther.Tag = "9";
            this.rdbDeviceOther.Text = "基本";
            this.rdbDeviceOther.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbDeviceOther.UseVisualStyleBackColor = true;
            this.rdbDeviceOther.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbRail
            // 
            this.rdbRail.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbRail.Location = new System.Drawing.Point(152, 1);
            this.rdbRail.Margin = new System.Windows.Forms.Padding(5);
            this.rdbRail.Name = "rdbRail";
            this.rdbRail.Size = new System.Drawing.Size(73, 37);
            this.rdbRail.TabIndex = 2;
            this.rdbRail.Tag = "11";
            this.rdbRail.Text = "レール";
            this.rdbRail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbRail.UseVisualStyleBackColor = true;
            this.rdbRail.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbDuct
            // 
            this.rdbDuct.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbDuct.Location = new System.Drawing.Point(78, 1);
            this.rdbDuct.Margin = new System.Windows.Forms.Padding(5);
            this.rdbDuct.Name = "rdbDuct";
            this.rdbDuct.Size = new System.Drawing.Size(73, 37);
            this.rdbDuct.TabIndex = 1;
            this.rdbDuct.Tag = "10";
            this.rdbDuct.Text = "ダクト";
            this.rdbDuct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbDuct.UseVisualStyleBackColor = true;
            this.rdbDuct.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // pnlCircuit
            // 
            this.pnlCircuit.Controls.Add(this.radioButton3);
            this.pnlCircuit.Controls.Add(this.rdbBraker);
            this.pnlCircuit.Controls.Add(this.rdbCircuitOther);
            this.pnlCircuit.Controls.Add(this.rdbWatari);
            this.pnlCircuit.Controls.Add(this.rdbShield);
            this.pnlCircuit.Controls.Add(this.rdbTanshi);
            this.pnlCircuit.Controls.Add(this.rdbTwist);
            this.pnlCircuit.Controls.Add(this.rdbSetten);
            this.pnlCircuit.Controls.Add(this.rdbCoil);
            this.pnlCircuit.Location = new System.Drawing.Point(134, 35);
            this.pnlCircuit.Margin = new System.Windows.Forms.Padding(5);
            this.pnlCircuit.Name = "pnlCircuit";
            this.pnlCircuit.Size = new System.Drawing.Size(661, 41);
            this.pnlCircuit.TabIndex = 18;
            // 
            // radioButton3
            // 
            this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton3.Location = new System.Drawing.Point(367, 1);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(73, 37);
            this.radioButton3.TabIndex = 5;
            this.radioButton3.Tag = "5";
            this.radioButton3.Text = "コネクタ";
            this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbBraker
            // 
            this.rdbBraker.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbBraker.Location = new System.Drawing.Point(219, 1);
            this.rdbBraker.Margin = new System.Windows.Forms.Padding(5);
            this.rdbBraker.Name = "rdbBraker";
            this.rdbBraker.Size = new System.Drawing.Size(73, 37);
            this.rdbBraker.TabIndex = 3;
            this.rdbBraker.Tag = "3";
            this.rdbBraker.Text = "MS";
            this.rdbBraker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbBraker.UseVisualStyleBackColor = true;
            this.rdbBraker.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbCircuitOther
            // 
            this.rdbCircuitOther.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCircuitOther.Location = new System.Drawing.Point(0, 1);
            this.rdbCircuitOther.Margin = new System.Windows.Forms.Padding(5);
            this.rdbCircuitOther.Name = "rdbCircuitOther";
            this.rdbCircuitOther.Size = new System.Drawing.Size(73, 37);
            this.rdbCircuitOther.TabIndex = 0;
            this.rdbCircuitOther.Tag = "0";
            this.rdbCircuitOther.Text = "基本";
            this.rdbCircuitOther.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbCircuitOther.UseVisualStyleBackColor = true;
            this.rdbCircuitOther.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbWatari
            // 
            this.rdbWatari.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbWatari.Location = new System.Drawing.Point(440, 1);
            this.rdbWatari.Margin = new System.Windows.Forms.Padding(5);
            this.rdbWatari.Name = "rdbWatari";
            this.rdbWatari.Size = new System.Drawing.Size(73, 37);
            this.rdbWatari.TabIndex = 6;
            this.rdbWatari.Tag = "6";
            this.rdbWatari.Text = "渡り";
            this.rdbWatari.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbWatari.UseVisualStyleBackColor = true;
            this.rdbWatari.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbShield
            // 
            this.rdbShield.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbShield.Checked = true;
            this.rdbShield.Location = new System.Drawing.Point(586, 1);
            this.rdbShield.Margin = new System.Windows.Forms.Padding(5);
            this.rdbShield.Name = "rdbShield";
            this.rdbShield.Size = new System.Drawing.Size(73, 37);
            this.rdbShield.TabIndex = 8;
            this.rdbShield.TabStop = true;
            this.rdbShield.Tag = "8";
            this.rdbShield.Text = "シールド";
            this.rdbShield.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbShield.UseVisualStyleBackColor = true;
            this.rdbShield.Visible = false;
            this.rdbShield.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbTanshi
            // 
            this.rdbTanshi.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbTanshi.Location = new System.Drawing.Point(294, 1);
            this.rdbTanshi.Margin = new System.Windows.Forms.Padding(5);
            this.rdbTanshi.Name = "rdbTanshi";
            this.rdbTanshi.Size = new System.Drawing.Size(73, 37);
            this.rdbTanshi.TabIndex = 4;
            this.rdbTanshi.Tag = "4";
            this.rdbTanshi.Text = "端子";
            this.rdbTanshi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbTanshi.UseVisualStyleBackColor = true;
            this.rdbTanshi.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbTwist
            // 
            this.rdbTwist.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbTwist.Location = new System.Drawing.Point(513, 1);
            this.rdbTwist.Margin = new System.Windows.Forms.Padding(5);
            this.rdbTwist.Name = "rdbTwist";
            this.rdbTwist.Size = new System.Drawing.Size(73, 37);
            this.rdbTwist.TabIndex = 7;
            this.rdbTwist.Tag = "7";
            this.rdbTwist.Text = "ツイスト";
            this.rdbTwist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbTwist.UseVisualStyleBackColor = true;
            this.rdbTwist.Visible = false;
            this.rdbTwist.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbSetten
            // 
            this.rdbSetten.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSetten.Location = new System.Drawing.Point(146, 1);
            this.rdbSetten.Margin = new System.Windows.Forms.Padding(5);
            this.rdbSetten.Name = "rdbSetten";
            this.rdbSetten.Size = new System.Drawing.Size(73, 37);
            this.rdbSetten.TabIndex = 2;
            this.rdbSetten.Tag = "2";
            this.rdbSetten.Text = "接点";
            this.rdbSetten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSetten.UseVisualStyleBackColor = true;
            this.rdbSetten.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbCoil
            // 
            this.rdbCoil.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCoil.Location = new System.Drawing.Point(73, 1);
            this.rdbCoil.Margin = new System.Windows.Forms.Padding(5);
            this.rdbCoil.Name = "rdbCoil";
            this.rdbCoil.Size = new System.Drawing.Size(73, 37);
            this.rdbCoil.TabIndex = 1;
            this.rdbCoil.Tag = "1";
            this.rdbCoil.Text = "コイル";
            this.rdbCoil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbCoil.UseVisualStyleBackColor = true;
            this.rdbCoil.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbDevice
            // 
            this.rdbDevice.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbDevice.Location = new System.Drawing.Point(8, 85);
            this.rdbDevice.Margin = new System.Windows.Forms.Padding(5);
            this.rdbDevice.Name = "rdbDevice";
            this.rdbDevice.Size = new System.Drawing.Size(107, 37);
            this.rdbDevice.TabIndex = 1;
            this.rdbDevice.Tag = "1";
            this.rdbDevice.Text = "機器シンボル";
            this.rdbDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbDevice.UseVisualStyleBackColor = true;
            this.rdbDevice.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // rdbCircuit
            // 
            this.rdbCircuit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCircuit.Checked = true;
            this.rdbCircuit.Location = new System.Drawing.Point(8, 35);
            this.rdbCircuit.Margin = new System.Windows.Forms.Padding(5);
            this.rdbCircuit.Name = "rdbCircuit";
            this.rdbCircuit.Size = new System.Drawing.Size(107, 37);
            this.rdbCircuit.TabIndex = 0;
            this.rdbCircuit.TabStop = true;
            this.rdbCircuit.Tag = "0";
            this.rdbCircuit.Text = "回路シンボル";
            this.rdbCircuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbCircuit.UseVisualStyleBackColor = true;
            this.rdbCircuit.CheckedChanged += new System.EventHandler(this.rdbKind_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 20);
            this.label2.TabIndex = 16;
            this.label2.Text = "グループ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "種別";
            // 
            // cmbFamilyName
            // 
            this.cmbFamilyName.DisplayMember = "FamilyName";
            this.cmbFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFamilyName.DropDownWidth = 400;
            this.cmbFamilyName.FormattingEnabled = true;
            this.cmbFamilyName.Items.AddRange(new object[] {
            "CR(制御リレー)",
            "PLCIO(プログラマブル ロジック コントローラ)",
            "------------------------------------------------------",
            "ツイスト",
            "シールド",
            "渡り線",
            "端子"});
            this.cmbFamilyName.Location = new System.Drawing.Point(74, 92);
            this.cmbFamilyName.Margin = new System.Windows.Forms.Padding(5);
            this.cmbFamilyName.Name = "cmbFamilyName";
            this.cmbFamilyName.Size = new System.Drawing.Size(286, 28);
            this.cmbFamilyName.TabIndex = 2;
            this.cmbFamilyName.SelectedIndexChanged += new System.EventHandler(this.cmbFamilyName_SelectedIndexChanged);
            // 
            // chkSenbanKeisho
            // 
            this.chkSenbanKeisho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSenbanKeisho.Location = new System.Drawing.Point(831, 180);
            this.chkSenbanKeisho.Margin = new System.Windows.Forms.Padding(5);
            this.chkSenbanKeisho.Name = "chkSenbanKeisho";
            this.chkSenbanKeisho.Size = new System.Drawing.Size(136, 27);
            this.chkSenbanKeisho.TabIndex = 7;
            this.chkSenbanKeisho.Text = "線番中継する";
            this.chkSenbanKeisho.UseVisualStyleBackColor = true;
            // 
            // grpBoxAtt
            // 
            this.grpBoxAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxAtt.Controls.Add(this.chkAllVis);
            this.grpBoxAtt.Controls.Add(this.chkAllInsert);
            this.grpBoxAtt.Controls.Add(this.gBoxSetten);
            this.grpBoxAtt.Controls.Add(this.chkCanSwitch);
            this.grpBoxAtt.Controls.Add(this.gBoxScale);
            this.grpBoxAtt.Controls.Add(this.chkIsParent);
            this.grpBoxAtt.Controls.Add(this.gridAtt);
            this.grpBoxAtt.Controls.Add(this.chkIsPrimary);
            this.grpBoxAtt.Controls.Add(this.chkSenbanKeisho);
            this.grpBoxAtt.Controls.Add(this.btnCatalog);
            this.grpBoxAtt.Controls.Add(this.btnInsertAtt);
            this.grpBoxAtt.Controls.Add(this.gBoxWatari);
            this.grpBoxAtt.Location = new System.Drawing.Point(16, 161);
            this.grpBoxAtt.Margin = new System.Windows.Forms.Padding(5);
            this.grpBoxAtt.Name = "grpBoxAtt";
            this.grpBoxAtt.Padding = new System.Windows.Forms.Padding(5);
            this.grpBoxAtt.Size = new System.Drawing.Size(997, 920);
            this.grpBoxAtt.TabIndex = 2;
            this.grpBoxAtt.TabStop = false;
            this.grpBoxAtt.Text = "■ 属性情報";
            // 
            // chkAllVis
            // 
            this.chkAllVis.AutoSize = true;
            this.chkAllVis.Location = new System.Drawing.Point(96, 33);
            this.chkAllVis.Margin = new System.Windows.Forms.Padding(5);
            this.chkAllVis.Name = "chkAllVis";
            this.chkAllVis.Size = new System.Drawing.Size(61, 24);
            this.chkAllVis.TabIndex = 1;
            this.chkAllVis.Text = "表示";
            this.chkAllVis.UseVisualStyleBackColor = true;
            this.chkAllVis.CheckStateChanged += new System.EventHandler(this.chkAllVis_CheckStateChanged);
            // 
            // chkAllInsert
            // 
            this.chkAllInsert.AutoSize = true;
            this.chkAllInsert.Location = new System.Drawing.Point(13, 33);
            this.chkAllInsert.Margin = new System.Windows.Forms.Padding(5);
            this.chkAllInsert.Name = "chkAllInsert";
            this.chkAllInsert.Size = new System.Drawing.Size(61, 24);
            this.chkAllInsert.TabIndex = 0;
            this.chkAllInsert.Text = "挿入";
            this.chkAllInsert.UseVisualStyleBackColor = true;
            this.chkAllInsert.CheckedChanged += new System.EventHandler(this.chkAllInsert_CheckedChanged);
            // 
            // gBoxSetten
            // 
            this.gBoxSetten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxSetten.Controls.Add(this.chkIsHojo);
            this.gBoxSetten.Controls.Add(this.rdbASetten);
            this.gBoxSetten.Controls.Add(this.rdbBSetten);
            this.gBoxSetten.Location = new System.Drawing.Point(824, 35);
            this.gBoxSetten.Margin = new System.Windows.Forms.Padding(5);
            this.gBoxSetten.Name = "gBoxSetten";
            this.gBoxSetten.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxSetten.Size = new System.Drawing.Size(143, 140);
            this.gBoxSetten.TabIndex = 2;
            this.gBoxSetten.TabStop = false;
            this.gBoxSetten.Text = "接点種別";
            // 
            // chkIsHojo
            // 
            this.chkIsHojo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsHojo.AutoSize = true;
            this.chkIsHojo.Location = new System.Drawing.Point(16, 85);
            this.chkIsHojo.Margin = new System.Windows.Forms.Padding(5);
            this.chkIsHojo.Name = "chkIsHojo";
            this.chkIsHojo.Size = new System.Drawing.Size(91, 24);
            this.chkIsHojo.TabIndex = 0;
            this.chkIsHojo.Text = "補助接点";
            this.chkIsHojo.UseVisualStyleBackColor = true;
            // 
            // rdbASetten
            // 
            this.rdbASetten.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbASetten.Checked = true;
            this.rdbASetten.Location = new System.Drawing.Point(11, 29);
            this.rdbASetten.Margin = new System.Windows.Forms.Padding(5);
            this.rdbASetten.Name = "rdbASetten";
            this.rdbASetten.Size = new System.Drawing.Size(59, 37);
            this.rdbASetten.TabIndex = 0;
            this.rdbASetten.TabStop = true;
            this.rdbASetten.Tag = "0";
            this.rdbASetten.Text = "A接点";
            this.rdbASetten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbASetten.UseVisualStyleBackColor = true;
            // 
            // rdbBSetten
            // 
            this.rdbBSetten.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbBSetten.Location = new System.Drawing.Point(74, 29);
            this.rdbBSetten.Margin = new System.Windows.Forms.Padding(5);
            this.rdbBSetten.Name = "rdbBSetten";
            this.rdbBSetten.Size = new System.Drawing.Size(59, 37);
            this.rdbBSetten.TabIndex = 1;
            this.rdbBSetten.Tag = "1";
            this.rdbBSetten.Text = "B接点";
            this.rdbBSetten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbBSetten.UseVisualStyleBackColor = true;
            // 
            // chkCanSwitch
            // 
            this.chkCanSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCanSwitch.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCanSwitch.Location = new System.Drawing.Point(831, 104);
            this.chkCanSwitch.Margin = new System.Windows.Forms.Padding(5);
            this.chkCanSwitch.Name = "chkCanSwitch";
            this.chkCanSwitch.Size = new System.Drawing.Size(158, 67);
            this.chkCanSwitch.TabIndex = 5;
            this.chkCanSwitch.Text = "シンボル挿入時、\r\nプライマリー切替可能";
            this.chkCanSwitch.UseVisualStyleBackColor = true;
            // 
            // gBoxScale
            // 
            this.gBoxScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxScale.Controls.Add(this.numScale2);
            this.gBoxScale.Controls.Add(this.numScale1);
            this.gBoxScale.Controls.Add(this.label5);
            this.gBoxScale.Location = new System.Drawing.Point(823, 47);
            this.gBoxScale.Margin = new System.Windows.Forms.Padding(5);
            this.gBoxScale.Name = "gBoxScale";
            this.gBoxScale.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxScale.Size = new System.Drawing.Size(143, 93);
            this.gBoxScale.TabIndex = 4;
            this.gBoxScale.TabStop = false;
            this.gBoxScale.Text = "機器シンボル尺度";
            // 
            // numScale2
            // 
            this.numScale2.Location = new System.Drawing.Point(75, 37);
            this.numScale2.Margin = new System.Windows.Forms.Padding(5);
            this.numScale2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numScale2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScale2.Name = "numScale2";
            this.numScale2.Size = new System.Drawing.Size(58, 27);
            this.numScale2.TabIndex = 1;
            this.numScale2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numScale2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numScale1
            // 
            this.numScale1.Location = new System.Drawing.Point(8, 37);
            this.numScale1.Margin = new System.Windows.Forms.Padding(5);
            this.numScale1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numScale1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScale1.Name = "numScale1";
            this.numScale1.Size = new System.Drawing.Size(58, 27);
            this.numScale1.TabIndex = 1;
            this.numScale1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numScale1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(65, 43);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "/";
            // 
            // chkIsParent
            // 
            this.chkIsParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsParent.Location = new System.Drawing.Point(831, 67);
            this.chkIsParent.Margin = new System.Windows.Forms.Padding(5);
            this.chkIsParent.Name = "chkIsParent";
            this.chkIsParent.Size = new System.Drawing.Size(48, 27);
            this.chkIsParent.TabIndex = 4;
            this.chkIsParent.Text = "親";
            this.chkIsParent.UseVisualStyleBackColor = true;
            // 
            // gridAtt
            // 
            this.gridAtt.AllowUserToAddRows = false;
            this.gridAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAtt.ColumnHeadersHeight = 29;
            this.gridAtt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmInsert,
            this.ClmVisible,
            this.ClmTag,
            this.ClmPrompt,
            this.ClmTextString,
            this.ClmLayer,
            this.ClmStyle});
            this.gridAtt.Location = new System.Drawing.Point(8, 29);
            this.gridAtt.Margin = new System.Windows.Forms.Padding(5);
            this.gridAtt.Name = "gridAtt";
            this.gridAtt.RowHeadersVisible = false;
            this.gridAtt.RowHeadersWidth = 51;
            this.gridAtt.RowTemplate.Height = 16;
            this.gridAtt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAtt.Size = new System.Drawing.Size(798, 880);
            this.gridAtt.TabIndex = 2;
            this.gridAtt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellEnter);
            this.gridAtt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellValueChanged);
            this.gridAtt.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridAtt_CurrentCellDirtyStateChanged);
            // 
            // ClmInsert
            // 
            this.ClmInsert.HeaderText = "挿入";
            this.ClmInsert.MinimumWidth = 6;
            this.ClmInsert.Name = "ClmInsert";
            this.ClmInsert.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmInsert.Width = 80;
            // 
            // ClmVisible
            // 
            this.ClmVisible.HeaderText = "表示";
            this.ClmVisible.IndeterminateValue = "";
            this.ClmVisible.MinimumWidth = 6;
            this.ClmVisible.Name = "ClmVisible";
            this.ClmVisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmVisible.Width = 80;
            // 
            // ClmTag
            // 
            this.ClmTag.HeaderText = "属性";
            this.ClmTag.MinimumWidth = 6;
            this.ClmTag.Name = "ClmTag";
            this.ClmTag.ReadOnly = true;
            this.ClmTag.Width = 125;
            // 
            // ClmPrompt
            // 
            this.ClmPrompt.HeaderText = "属性名";
            this.ClmPrompt.MinimumWidth = 6;
            this.ClmPrompt.Name = "ClmPrompt";
            this.ClmPrompt.Width = 125;
            // 
            // ClmTextString
            // 
            this.ClmTextString.HeaderText = "属性値";
            this.ClmTextString.MinimumWidth = 6;
            this.ClmTextString.Name = "ClmTextString";
            this.ClmTextString.Width = 80;
            // 
            // ClmLayer
            // 
            this.ClmLayer.HeaderText = "画層";
            this.ClmLayer.MinimumWidth = 6;
            this.ClmLayer.Name = "ClmLayer";
            this.ClmLayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmLayer.Width = 125;
            // 
            // ClmStyle
            // 
            this.ClmStyle.HeaderText = "文字スタイル";
            this.ClmStyle.MinimumWidth = 6;
            this.ClmStyle.Name = "ClmStyle";
            this.ClmStyle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmStyle.Width = 80;
            // 
            // chkIsPrimary
            // 
            this.chkIsPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsPrimary.Checked = true;
            this.chkIsPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsPrimary.Location = new System.Drawing.Point(831, 29);
            this.chkIsPrimary.Margin = new System.Windows.Forms.Padding(5);
            this.chkIsPrimary.Name = "chkIsPrimary";
            this.chkIsPrimary.Size = new System.Drawing.Size(135, 32);
            this.chkIsPrimary.TabIndex = 3;
            this.chkIsPrimary.Text = "プライマリー";
            this.chkIsPrimary.UseVisualStyleBackColor = true;
            this.chkIsPrimary.CheckedChanged += new System.EventHandler(this.chkIsPrimary_CheckedChanged);
            // 
            // btnCatalog
            // 
            this.btnCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCatalog.Location = new System.Drawing.Point(831, 277);
            this.btnCatalog.Margin = new System.Windows.Forms.Padding(5);
            this.btnCatalog.Name = "btnCatalog";
            this.btnCatalog.Size = new System.Drawing.Size(143, 51);
            this.btnCatalog.TabIndex = 9;
            this.btnCatalog.Text = "カタログとリンク";
            this.btnCatalog.UseVisualStyleBackColor = true;
            this.btnCatalog.Click += new System.EventHandler(this.btnCatalog_Click);
            // 
            // btnInsertAtt
            // 
            this.btnInsertAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsertAtt.Location = new System.Drawing.Point(831, 216);
            this.btnInsertAtt.Margin = new System.Windows.Forms.Padding(5);
            this.btnInsertAtt.Name = "btnInsertAtt";
            this.btnInsertAtt.Size = new System.Drawing.Size(143, 51);
            this.btnInsertAtt.TabIndex = 8;
            this.btnInsertAtt.Text = "属性挿入";
            this.btnInsertAtt.UseVisualStyleBackColor = true;
            this.btnInsertAtt.Click += new System.EventHandler(this.btnInsertAtt_Click);
            // 
            // gBoxWatari
            // 
            this.gBoxWatari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxWatari.Controls.Add(this.rdbSrc);
            this.gBoxWatari.Controls.Add(this.rdbDesc);
            this.gBoxWatari.Location = new System.Drawing.Point(824, 35);
            this.gBoxWatari.Margin = new System.Windows.Forms.Padding(5);
            this.gBoxWatari.Name = "gBoxWatari";
            this.gBoxWatari.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxWatari.Size = new System.Drawing.Size(143, 93);
            this.gBoxWatari.TabIndex = 5;
            this.gBoxWatari.TabStop = false;
            this.gBoxWatari.Text = "渡り種別";
            // 
            // rdbSrc
            // 
            this.rdbSrc.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSrc.Checked = true;
            this.rdbSrc.Location = new System.Drawing.Point(11, 33);
            this.rdbSrc.Margin = new System.Windows.Forms.Padding(5);
            this.rdbSrc.Name = "rdbSrc";
            this.rdbSrc.Size = new System.Drawing.Size(59, 37);
            this.rdbSrc.TabIndex = 0;
            this.rdbSrc.TabStop = true;
            this.rdbSrc.Tag = "1";
            this.rdbSrc.Text = "発";
            this.rdbSrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSrc.UseVisualStyleBackColor = true;
            // 
            // rdbDesc
            // 
            this.rdbDesc.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbDesc.Location = new System.Drawing.Point(74, 33);
            this.rdbDesc.Margin = new System.Windows.Forms.Padding(5);
            this.rdbDesc.Name = "rdbDesc";
            this.rdbDesc.Size = new System.Drawing.Size(59, 37);
            this.rdbDesc.TabIndex = 1;
            this.rdbDesc.Tag = "0";
            this.rdbDesc.Text = "着";
            this.rdbDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbDesc.UseVisualStyleBackColor = true;
            // 
            // btnInsertPnt
            // 
            this.btnInsertPnt.Location = new System.Drawing.Point(104, 283);
            this.btnInsertPnt.Margin = new System.Windows.Forms.Padding(5);
            this.btnInsertPnt.Name = "btnInsertPnt";
            this.btnInsertPnt.Size = new System.Drawing.Size(135, 51);
            this.btnInsertPnt.TabIndex = 6;
            this.btnInsertPnt.Text = "接続ポイント挿入";
            this.btnInsertPnt.UseVisualStyleBackColor = true;
            this.btnInsertPnt.Click += new System.EventHandler(this.btnInsertPnt_Click);
            // 
            // btnInsertHole
            // 
            this.btnInsertHole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInsertHole.Location = new System.Drawing.Point(101, 251);
            this.btnInsertHole.Margin = new System.Windows.Forms.Padding(5);
            this.btnInsertHole.Name = "btnInsertHole";
            this.btnInsertHole.Size = new System.Drawing.Size(135, 51);
            this.btnInsertHole.TabIndex = 0;
            this.btnInsertHole.Text = "取付穴挿入";
            this.btnInsertHole.UseVisualStyleBackColor = true;
            this.btnInsertHole.Click += new System.EventHandler(this.btnInsertHole_Click);
            // 
            // grpBoxPoint
            // 
            this.grpBoxPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxPoint.Controls.Add(this.chkBottom);
            this.grpBoxPoint.Controls.Add(this.chkTanshi);
            this.grpBoxPoint.Controls.Add(this.chkTop);
            this.grpBoxPoint.Controls.Add(this.chkRight);
            this.grpBoxPoint.Controls.Add(this.numPntCount);
            this.grpBoxPoint.Controls.Add(this.chkLeft);
            this.grpBoxPoint.Controls.Add(this.btnInsertPnt);
            this.grpBoxPoint.Location = new System.Drawing.Point(1019, 161);
            this.grpBoxPoint.Margin = new System.Windows.Forms.Padding(5);
            this.grpBoxPoint.Name = "grpBoxPoint";
            this.grpBoxPoint.Padding = new System.Windows.Forms.Padding(5);
            this.grpBoxPoint.Size = new System.Drawing.Size(242, 357);
            this.grpBoxPoint.TabIndex = 3;
            this.grpBoxPoint.TabStop = false;
            this.grpBoxPoint.Text = "■ 接続ポイント";
            // 
            // chkBottom
            // 
            this.chkBottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBottom.Location = new System.Drawing.Point(71, 149);
            this.chkBottom.Margin = new System.Windows.Forms.Padding(5);
            this.chkBottom.Name = "chkBottom";
            this.chkBottom.Size = new System.Drawing.Size(94, 43);
            this.chkBottom.TabIndex = 3;
            this.chkBottom.Tag = "B";
            this.chkBottom.Text = "下側";
            this.chkBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBottom.UseVisualStyleBackColor = true;
            // 
            // chkTanshi
            // 
            this.chkTanshi.AutoSize = true;
            this.chkTanshi.Checked = true;
            this.chkTanshi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTanshi.Location = new System.Drawing.Point(22, 240);
            this.chkTanshi.Margin = new System.Windows.Forms.Padding(5);
            this.chkTanshi.Name = "chkTanshi";
            this.chkTanshi.Size = new System.Drawing.Size(132, 24);
            this.chkTanshi.TabIndex = 4;
            this.chkTanshi.Text = "端子番号を挿入";
            this.chkTanshi.UseVisualStyleBackColor = true;
            // 
            // chkTop
            // 
            this.chkTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTop.Location = new System.Drawing.Point(71, 56);
            this.chkTop.Margin = new System.Windows.Forms.Padding(5);
            this.chkTop.Name = "chkTop";
            this.chkTop.Size = new System.Drawing.Size(94, 43);
            this.chkTop.TabIndex = 0;
            this.chkTop.Tag = "T";
            this.chkTop.Text = "上側";
            this.chkTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTop.UseVisualStyleBackColor = true;
            // 
            // chkRight
            // 
            this.chkRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRight.Location = new System.Drawing.Point(117, 104);
            this.chkRight.Margin = new System.Windows.Forms.Padding(5);
            this.chkRight.Name = "chkRight";
            this.chkRight.Size = new System.Drawing.Size(94, 43);
            this.chkRight.TabIndex = 2;
            this.chkRight.Tag = "R";
            this.chkRight.Text = "右側";
            this.chkRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRight.UseVisualStyleBackColor = true;
            // 
            // numPntCount
            // 
            this.numPntCount.Location = new System.Drawing.Point(22, 295);
            this.numPntCount.Margin = new System.Windows.Forms.Padding(5);
            this.numPntCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPntCount.Name = "numPntCount";
            this.numPntCount.Size = new System.Drawing.Size(74, 27);
            this.numPntCount.TabIndex = 5;
            this.numPntCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPntCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkLeft
            // 
            this.chkLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLeft.Location = new System.Drawing.Point(22, 104);
            this.chkLeft.Margin = new System.Windows.Forms.Padding(5);
            this.chkLeft.Name = "chkLeft";
            this.chkLeft.Size = new System.Drawing.Size(94, 43);
            this.chkLeft.TabIndex = 1;
            this.chkLeft.Tag = "L";
            this.chkLeft.Text = "左側";
            this.chkLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLeft.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1151, 1032);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 51);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpBoxType
            // 
            this.grpBoxType.Controls.Add(this.label2);
            this.grpBoxType.Controls.Add(this.label1);
            this.grpBoxType.Controls.Add(this.cmbFamily);
            this.grpBoxType.Controls.Add(this.cmbStandard);
            this.grpBoxType.Controls.Add(this.cmbFamilyName);
            this.grpBoxType.Location = new System.Drawing.Point(830, 16);
            this.grpBoxType.Margin = new System.Windows.Forms.Padding(5);
            this.grpBoxType.Name = "grpBoxType";
            this.grpBoxType.Padding = new System.Windows.Forms.Padding(5);
            this.grpBoxType.Size = new System.Drawing.Size(370, 135);
            this.grpBoxType.TabIndex = 1;
            this.grpBoxType.TabStop = false;
            // 
            // cmbFamily
            // 
            this.cmbFamily.DisplayMember = "Family";
            this.cmbFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFamily.FormattingEnabled = true;
            this.cmbFamily.Location = new System.Drawing.Point(74, 56);
            this.cmbFamily.Margin = new System.Windows.Forms.Padding(5);
            this.cmbFamily.Name = "cmbFamily";
            this.cmbFamily.Size = new System.Drawing.Size(138, 28);
            this.cmbFamily.TabIndex = 1;
            this.cmbFamily.SelectedIndexChanged += new System.EventHandler(this.cmbFamily_SelectedIndexChanged);
            // 
            // cmbStandard
            // 
            this.cmbStandard.DisplayMember = "StandardName";
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.Location = new System.Drawing.Point(74, 20);
            this.cmbStandard.Margin = new System.Windows.Forms.Padding(5);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(138, 28);
            this.cmbStandard.TabIndex = 0;
            this.cmbStandard.SelectedIndexChanged += new System.EventHandler(this.cmbStandard_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.picTorituke);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.btnInsertHole);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(1019, 528);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(242, 312);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "■ 取付穴";
            this.groupBox2.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 37);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "取付穴シンボル";
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.Location = new System.Drawing.Point(185, 72);
            this.button3.Margin = new System.Windows.Forms.Padding(5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(49, 51);
            this.button3.TabIndex = 2;
            this.button3.Text = "参照";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // picTorituke
            // 
            this.picTorituke.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTorituke.Location = new System.Drawing.Point(8, 72);
            this.picTorituke.Margin = new System.Windows.Forms.Padding(5);
            this.picTorituke.Name = "picTorituke";
            this.picTorituke.Size = new System.Drawing.Size(169, 167);
            this.picTorituke.TabIndex = 15;
            this.picTorituke.TabStop = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(8, 261);
            this.numericUpDown1.Margin = new System.Windows.Forms.Padding(5);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(74, 27);
            this.numericUpDown1.TabIndex = 3;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // FormCreateSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1279, 1101);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpBoxType);
            this.Controls.Add(this.grpBoxPoint);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBoxAtt);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1295, 1138);
            this.Name = "FormCreateSymbol";
            this.Text = "シンボル";
            this.Load += new System.EventHandler(this.FormSymbol_Load);
            this.groupBox4.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            this.pnlCircuit.ResumeLayout(false);
            this.grpBoxAtt.ResumeLayout(false);
            this.grpBoxAtt.PerformLayout();
            this.gBoxSetten.ResumeLayout(false);
            this.gBoxSetten.PerformLayout();
            this.gBoxScale.ResumeLayout(false);
            this.gBoxScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScale2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScale1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAtt)).EndInit();
            this.gBoxWatari.ResumeLayout(false);
            this.grpBoxPoint.ResumeLayout(false);
            this.grpBoxPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPntCount)).EndInit();
            this.grpBoxType.ResumeLayout(false);
            this.grpBoxType.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTorituke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridAtt;
        private System.Windows.Forms.Button btnInsertPnt;
        private System.Windows.Forms.GroupBox grpBoxAtt;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbDevice;
        private System.Windows.Forms.RadioButton rdbCircuit;
        private System.Windows.Forms.Button btnCatalog;
        private System.Windows.Forms.CheckBox chkSenbanKeisho;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFamilyName;
        private System.Windows.Forms.Button btnInsertHole;
        private System.Windows.Forms.Button btnInsertAtt;
        private System.Windows.Forms.GroupBox grpBoxPoint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numPntCount;
        private System.Windows.Forms.CheckBox chkIsPrimary;
        private System.Windows.Forms.RadioButton rdbCircuitOther;
        private System.Windows.Forms.RadioButton rdbWatari;
        private System.Windows.Forms.RadioButton rdbShield;
        private System.Windows.Forms.RadioButton rdbTwist;
        private System.Windows.Forms.RadioButton rdbTanshi;
        private System.Windows.Forms.RadioButton rdbSetten;
        private System.Windows.Forms.RadioButton rdbCoil;
        private System.Windows.Forms.GroupBox grpBoxType;
        private System.Windows.Forms.Panel pnlCircuit;
        private System.Windows.Forms.RadioButton rdbSrc;
        private System.Windows.Forms.RadioButton rdbDesc;
        private System.Windows.Forms.ComboBox cmbFamily;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.PictureBox picTorituke;
        private System.Windows.Forms.CheckBox chkTanshi;
        private System.Windows.Forms.GroupBox gBoxScale;
        private System.Windows.Forms.NumericUpDown numScale2;
        private System.Windows.Forms.NumericUpDown numScale1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gBoxWatari;
        private System.Windows.Forms.GroupBox gBoxSetten;
        private System.Windows.Forms.RadioButton rdbASetten;
        private System.Windows.Forms.RadioButton rdbBSetten;
        private System.Windows.Forms.CheckBox chkIsHojo;
        private System.Windows.Forms.CheckBox chkLeft;
        private System.Windows.Forms.CheckBox chkRight;
        private System.Windows.Forms.CheckBox chkBottom;
        private System.Windows.Forms.CheckBox chkTop;
        private System.Windows.Forms.Panel pnlDevice;
        private System.Windows.Forms.RadioButton rdbDeviceOther;
        private System.Windows.Forms.RadioButton rdbRail;
        private System.Windows.Forms.RadioButton rdbDuct;
        private System.Windows.Forms.RadioButton rdbBraker;
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.CheckBox chkIsParent;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckBox chkCanSwitch;
        private System.Windows.Forms.CheckBox chkAllInsert;
        private System.Windows.Forms.CheckBox chkAllVis;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmInsert;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPrompt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTextString;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmLayer;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmStyle;
    }
}
