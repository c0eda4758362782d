namespace EVNETO.GUI
{
    partial class FormMultiSenban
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbHeaderInc = new System.Windows.Forms.RadioButton();
            this.rdbHeaderKeep = new System.Windows.Forms.RadioButton();
            this.textHeader = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textNumber = new System.Windows.Forms.TextBox();
            this.numericUpDown = new EVNETO.GUI.Control.CustomNumericUpDown();
            this.rdbNumberInc = new System.Windows.Forms.RadioButton();
            this.rdbNumberKeep = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbFooterInc = new System.Windows.Forms.RadioButton();
            this.rdbFooterKeep = new System.Windows.Forms.RadioButton();
            this.textFooter = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.listNumberSample = new System.Windows.Forms.ListBox();
            this.rdbInfLayer = new System.Windows.Forms.RadioButton();
            this.rdb4Layer = new System.Windows.Forms.RadioButton();
            this.rdb3Layer = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.ClmPref = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSetHeader = new System.Windows.Forms.Button();
            this.btnSetFooter = new System.Windows.Forms.Button();
            this.chkIsOverwrite = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkSkipKakutei = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdbPageOrder = new System.Windows.Forms.RadioButton();
            this.rdbUserOrder = new System.Windows.Forms.RadioButton();
            this.gBoxCountUp = new System.Windows.Forms.GroupBox();
            this.Countup_Alphabet = new EVNETO.GUI.Control.CustomRadioButton();
            this.Countup_16 = new EVNETO.GUI.Control.CustomRadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.Countup_8 = new EVNETO.GUI.Control.CustomRadioButton();
            this.Countup_10 = new EVNETO.GUI.Control.CustomRadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelRotateUnit = new System.Windows.Forms.Label();
            this.numRotate = new System.Windows.Forms.NumericUpDown();
            this.chkIsRotate = new System.Windows.Forms.CheckBox();
            this.chkIsKakutei = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.rdbSelectSize = new EVNETO.GUI.Control.CustomRadioButton();
            this.rdbNoChange = new EVNETO.GUI.Control.CustomRadioButton();
            this.gBoxPosition = new System.Windows.Forms.GroupBox();
            this.customRadioButton1 = new EVNETO.GUI.Control.CustomRadioButton();
            this.rdbCenter = new EVNETO.GUI.Control.CustomRadioButton();
            this.rdbClick = new EVNETO.GUI.Control.CustomRadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gBoxCountUp.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRotate)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            this.gBoxPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbHeaderInc);
            this.groupBox1.Controls.Add(this.rdbHeaderKeep);
            this.groupBox1.Controls.Add(this.textHeader);
            this.groupBox1.Location = new System.Drawing.Point(240, 19);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(139, 110);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接頭";
            // 
            // rdbHeaderInc
            // 
            this.rdbHeaderInc.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbHeaderInc.Checked = true;
            this.rdbHeaderInc.Location = new System.Drawing.Point(79, 61);
            this.rdbHeaderInc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbHeaderInc.Name = "rdbHeaderInc";
            this.rdbHeaderInc.Size = new System.Drawing.Size(52, 35);
            this.rdbHeaderInc.TabIndex = 2;
            this.rdbHeaderInc.TabStop = true;
            this.rdbHeaderInc.Text = "増分";
            this.rdbHeaderInc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbHeaderInc.UseVisualStyleBackColor = true;
            this.rdbHeaderInc.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // rdbHeaderKeep
            // 
            this.rdbHeaderKeep.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbHeaderKeep.Location = new System.Drawing.Point(18, 61);
            this.rdbHeaderKeep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbHeaderKeep.Name = "rdbHeaderKeep";
            this.rdbHeaderKeep.Size = new System.Drawing.Size(52, 35);
            this.rdbHeaderKeep.TabIndex = 1;
            this.rdbHeaderKeep.Text = "保持";
            this.rdbHeaderKeep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbHeaderKeep.UseVisualStyleBackColor = true;
            this.rdbHeaderKeep.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // textHeader
            // 
            this.textHeader.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textHeader.Location = new System.Drawing.Point(18, 30);
            this.textHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textHeader.Name = "textHeader";
            this.textHeader.Size = new System.Drawing.Size(114, 23);
            this.textHeader.TabIndex = 0;
            this.textHeader.TextChanged += new System.EventHandler(this.UpdateNumberSampleList);
            this.textHeader.Validating += new System.ComponentModel.CancelEventHandler(this.textHeader_Validating);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textNumber);
            this.groupBox2.Controls.Add(this.numericUpDown);
            this.groupBox2.Controls.Add(this.rdbNumberInc);
            this.groupBox2.Controls.Add(this.rdbNumberKeep);
            this.groupBox2.Location = new System.Drawing.Point(240, 136);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(139, 110);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "番号";
            // 
            // textNumber
            // 
            this.textNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textNumber.Location = new System.Drawing.Point(18, 30);
            this.textNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textNumber.Name = "textNumber";
            this.textNumber.Size = new System.Drawing.Size(95, 23);
            this.textNumber.TabIndex = 0;
            this.textNumber.Text = "1";
            this.textNumber.TextChanged += new System.EventHandler(this.UpdateNumberSampleList);
            this.textNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textNumber_KeyPress);
            this.textNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textNumber_Validating);
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(79, 30);
            this.numericUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(52, 23);
            this.numericUpDown.TabIndex = 1;
            this.numericUpDown.UpDown += new EVNETO.GUI.Control.CustomNumericUpDown.UpDownEventHandler(this.numericUpDown_UpDown);
            // 
            // rdbNumberInc
            // 
            this.rdbNumberInc.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNumberInc.Checked = true;
            this.rdbNumberInc.Location = new System.Drawing.Point(79, 61);
            this.rdbNumberInc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbNumberInc.Name = "rdbNumberInc";
            this.rdbNumberInc.Size = new System.Drawing.Size(52, 35);
            this.rdbNumberInc.TabIndex = 3;
            this.rdbNumberInc.TabStop = true;
            this.rdbNumberInc.Text = "増分";
            this.rdbNumberInc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNumberInc.UseVisualStyleBackColor = true;
            this.rdbNumberInc.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // rdbNumberKeep
            // 
            this.rdbNumberKeep.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNumberKeep.Location = new System.Drawing.Point(18, 61);
            this.rdbNumberKeep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbNumberKeep.Name = "rdbNumberKeep";
            this.rdbNumberKeep.Size = new System.Drawing.Size(52, 35);
            this.rdbNumberKeep.TabIndex = 2;
            this.rdbNumberKeep.Text = "保持";
            this.rdbNumberKeep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNumberKeep.UseVisualStyleBackColor = true;
            this.rdbNumberKeep.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbFooterInc);
            this.groupBox3.Controls.Add(this.rdbFooterKeep);
            this.groupBox3.Controls.Add(this.textFooter);
            this.groupBox3.Location = new System.Drawing.Point(240, 254);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(139, 110);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "接尾";
            // 
            // rdbFooterInc
            // 
            this.rdbFooterInc.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbFooterInc.Checked = true;
            this.rdbFooterInc.Location = new System.Drawing.Point(79, 61);
            this.rdbFooterInc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbFooterInc.Name = "rdbFooterInc";
            this.rdbFooterInc.Size = new System.Drawing.Size(52, 35);
            this.rdbFooterInc.TabIndex = 2;
            this.rdbFooterInc.TabStop = true;
            this.rdbFooterInc.Text = "増分";
            this.rdbFooterInc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbFooterInc.UseVisualStyleBackColor = true;
            this.rdbFooterInc.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // rdbFooterKeep
            // 
            this.rdbFooterKeep.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbFooterKeep.Location = new System.Drawing.Point(18, 61);
            this.rdbFooterKeep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbFooterKeep.Name = "rdbFooterKeep";
            this.rdbFooterKeep.Size = new System.Drawing.Size(52, 35);
            this.rdbFooterKeep.TabIndex = 1;
            this.rdbFooterKeep.Text = "保持";
            this.rdbFooterKeep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbFooterKeep.UseVisualStyleBackColor = true;
            this.rdbFooterKeep.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // textFooter
            // 
            this.textFooter.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textFooter.Location = new System.Drawing.Point(18, 30);
            this.textFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textFooter.Name = "textFooter";
            this.textFooter.Size = new System.Drawing.Size(114, 23);
            this.textFooter.TabIndex = 0;
            this.textFooter.TextChanged += new System.EventHandler(this.UpdateNumberSampleList);
            this.textFooter.Validating += new System.ComponentModel.CancelEventHandler(this.textFooter_Validating);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listNumberSample);
            this.groupBox4.Controls.Add(this.rdbInfLayer);
            this.groupBox4.Controls.Add(this.rdb4Layer);
            this.groupBox4.Controls.Add(this.rdb3Layer);
            this.groupBox4.Location = new System.Drawing.Point(386, 19);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Size = new System.Drawing.Size(167, 345);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "線番";
            // 
            // listNumberSample
            // 
            this.listNumberSample.FormattingEnabled = true;
            this.listNumberSample.ItemHeight = 15;
            this.listNumberSample.Location = new System.Drawing.Point(7, 74);
            this.listNumberSample.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listNumberSample.Name = "listNumberSample";
            this.listNumberSample.Size = new System.Drawing.Size(153, 259);
            this.listNumberSample.TabIndex = 0;
            // 
            // rdbInfLayer
            // 
            this.rdbInfLayer.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbInfLayer.Location = new System.Drawing.Point(115, 24);
            this.rdbInfLayer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbInfLayer.Name = "rdbInfLayer";
            this.rdbInfLayer.Size = new System.Drawing.Size(47, 35);
            this.rdbInfLayer.TabIndex = 2;
            this.rdbInfLayer.Text = "なし";
            this.rdbInfLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbInfLayer.UseVisualStyleBackColor = true;
            this.rdbInfLayer.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // rdb4Layer
            // 
            this.rdb4Layer.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdb4Layer.Location = new System.Drawing.Point(62, 24);
            this.rdb4Layer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdb4Layer.Name = "rdb4Layer";
            this.rdb4Layer.Size = new System.Drawing.Size(47, 35);
            this.rdb4Layer.TabIndex = 1;
            this.rdb4Layer.Text = "4相";
            this.rdb4Layer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdb4Layer.UseVisualStyleBackColor = true;
            this.rdb4Layer.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // rdb3Layer
            // 
            this.rdb3Layer.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdb3Layer.Checked = true;
            this.rdb3Layer.Location = new System.Drawing.Point(7, 24);
            this.rdb3Layer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdb3Layer.Name = "rdb3Layer";
            this.rdb3Layer.Size = new System.Drawing.Size(47, 35);
            this.rdb3Layer.TabIndex = 0;
            this.rdb3Layer.TabStop = true;
            this.rdb3Layer.Text = "3相";
            this.rdb3Layer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdb3Layer.UseVisualStyleBackColor = true;
            this.rdb3Layer.CheckedChanged += new System.EventHandler(this.UpdateNumberSampleList);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(397, 609);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(478, 609);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gridList
            // 
            this.gridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.ColumnHeadersVisible = false;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmPref});
            this.gridList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.gridList.Location = new System.Drawing.Point(14, 32);
            this.gridList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersWidth = 10;
            this.gridList.RowTemplate.Height = 21;
            this.gridList.Size = new System.Drawing.Size(170, 331);
            this.gridList.TabIndex = 0;
            this.gridList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridList_CellValidating);
            this.gridList.CurrentCellChanged += new System.EventHandler(this.gridList_CurrentCellChanged);
            this.gridList.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridList_CurrentCellChanged);
            // 
            // ClmPref
            // 
            this.ClmPref.HeaderText = "接頭";
            this.ClmPref.Name = "ClmPref";
            this.ClmPref.Width = 120;
            // 
            // btnSetHeader
            // 
            this.btnSetHeader.Location = new System.Drawing.Point(196, 49);
            this.btnSetHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSetHeader.Name = "btnSetHeader";
            this.btnSetHeader.Size = new System.Drawing.Size(37, 32);
            this.btnSetHeader.TabIndex = 1;
            this.btnSetHeader.Text = ">>";
            this.btnSetHeader.UseVisualStyleBackColor = true;
            this.btnSetHeader.Click += new System.EventHandler(this.btnSetHeader_Click);
            // 
            // btnSetFooter
            // 
            this.btnSetFooter.Location = new System.Drawing.Point(196, 284);
            this.btnSetFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSetFooter.Name = "btnSetFooter";
            this.btnSetFooter.Size = new System.Drawing.Size(37, 32);
            this.btnSetFooter.TabIndex = 2;
            this.btnSetFooter.Text = ">>";
            this.btnSetFooter.UseVisualStyleBackColor = true;
            this.btnSetFooter.Click += new System.EventHandler(this.btnSetFooter_Click);
            // 
            // chkIsOverwrite
            // 
            this.chkIsOverwrite.AutoSize = true;
            this.chkIsOverwrite.Checked = true;
            this.chkIsOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsOverwrite.Location = new System.Drawing.Point(19, 26);
            this.chkIsOverwrite.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIsOverwrite.Name = "chkIsOverwrite";
            this.chkIsOverwrite.Size = new System.Drawing.Size(111, 19);
            this.chkIsOverwrite.TabIndex = 7;
            this.chkIsOverwrite.Text = "線番を上書きする";
            this.chkIsOverwrite.UseVisualStyleBackColor = true;
            this.chkIsOverwrite.CheckedChanged += new System.EventHandler(this.chkIsOverwrite_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkSkipKakutei);
            this.groupBox5.Controls.Add(this.chkIsOverwrite);
            this.groupBox5.Location = new System.Drawing.Point(14, 371);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox5.Size = new System.Drawing.Size(365, 59);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "線番が配置済みの場合";
            // 
            // chkSkipKakutei
            // 
            this.chkSkipKakutei.AutoSize = true;
            this.chkSkipKakutei.Checked = true;
            this.chkSkipKakutei.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSkipKakutei.Location = new System.Drawing.Point(153, 26);
            this.chkSkipKakutei.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkSkipKakutei.Name = "chkSkipKakutei";
            this.chkSkipKakutei.Size = new System.Drawing.Size(162, 19);
            this.chkSkipKakutei.TabIndex = 7;
            this.chkSkipKakutei.Text = "確定線番の場合スキップする";
            this.chkSkipKakutei.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rdbPageOrder);
            this.groupBox6.Controls.Add(this.rdbUserOrder);
            this.groupBox6.Location = new System.Drawing.Point(14, 438);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox6.Size = new System.Drawing.Size(365, 59);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "線番配置順";
            // 
            // rdbPageOrder
            // 
            this.rdbPageOrder.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbPageOrder.Location = new System.Drawing.Point(153, 22);
            this.rdbPageOrder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbPageOrder.Name = "rdbPageOrder";
            this.rdbPageOrder.Size = new System.Drawing.Size(196, 29);
            this.rdbPageOrder.TabIndex = 4;
            this.rdbPageOrder.Text = "ページ設定の線番の順序に従う";
            this.rdbPageOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbPageOrder.UseVisualStyleBackColor = true;
            // 
            // rdbUserOrder
            // 
            this.rdbUserOrder.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbUserOrder.Checked = true;
            this.rdbUserOrder.Location = new System.Drawing.Point(19, 22);
            this.rdbUserOrder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbUserOrder.Name = "rdbUserOrder";
            this.rdbUserOrder.Size = new System.Drawing.Size(127, 29);
            this.rdbUserOrder.TabIndex = 0;
            this.rdbUserOrder.TabStop = true;
            this.rdbUserOrder.Text = "ユーザ指定順";
            this.rdbUserOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbUserOrder.UseVisualStyleBackColor = true;
            // 
            // gBoxCountUp
            // 
            this.gBoxCountUp.Controls.Add(this.Countup_Alphabet);
            this.gBoxCountUp.Controls.Add(this.Countup_16);
            this.gBoxCountUp.Controls.Add(this.label5);
            this.gBoxCountUp.Controls.Add(this.Countup_8);
            this.gBoxCountUp.Controls.Add(this.Countup_10);
            this.gBoxCountUp.Location = new System.Drawing.Point(386, 371);
            this.gBoxCountUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gBoxCountUp.Name = "gBoxCountUp";
            this.gBoxCountUp.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gBoxCountUp.Size = new System.Drawing.Size(167, 90);
            this.gBoxCountUp.TabIndex = 9;
            this.gBoxCountUp.TabStop = false;
            // 
            // Countup_Alphabet
            // 
            this.Countup_Alphabet.Appearance = System.Windows.Forms.Appearance.Button;
            this.Countup_Alphabet.Location = new System.Drawing.Point(13, 55);
            this.Countup_Alphabet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Countup_Alphabet.Name = "Countup_Alphabet";
            this.Countup_Alphabet.Size = new System.Drawing.Size(94, 28);
            this.Countup_Alphabet.TabIndex = 18;
            this.Countup_Alphabet.Tag = "2";
            this.Countup_Alphabet.Text = "アルファベット";
            this.Countup_Alphabet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Countup_Alphabet.UseVisualStyleBackColor = true;
            this.Countup_Alphabet.CheckedChanged += new System.EventHandler(this.Countup_CheckedChanged);
            // 
            // Countup_16
            // 
            this.Countup_16.Appearance = System.Windows.Forms.Appearance.Button;
            this.Countup_16.Location = new System.Drawing.Point(78, 20);
            this.Countup_16.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Countup_16.Name = "Countup_16";
            this.Countup_16.Size = new System.Drawing.Size(31, 28);
            this.Countup_16.TabIndex = 15;
            this.Countup_16.Tag = "2";
            this.Countup_16.Text = "16";
            this.Countup_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Countup_16.UseVisualStyleBackColor = true;
            this.Countup_16.CheckedChanged += new System.EventHandler(this.Countup_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(118, 26);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 15);
            this.label5.TabIndex = 17;
            this.label5.Text = "進数";
            // 
            // Countup_8
            // 
            this.Countup_8.Appearance = System.Windows.Forms.Appearance.Button;
            this.Countup_8.Location = new System.Drawing.Point(10, 20);
            this.Countup_8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Countup_8.Name = "Countup_8";
            this.Countup_8.Size = new System.Drawing.Size(31, 28);
            this.Countup_8.TabIndex = 13;
            this.Countup_8.Tag = "0";
            this.Countup_8.Text = "8";
            this.Countup_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Countup_8.UseVisualStyleBackColor = true;
            this.Countup_8.CheckedChanged += new System.EventHandler(this.Countup_CheckedChanged);
            // 
            // Countup_10
            // 
            this.Countup_10.Appearance = System.Windows.Forms.Appearance.Button;
            this.Countup_10.Checked = true;
            this.Countup_10.Location = new System.Drawing.Point(44, 20);
            this.Countup_10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Countup_10.Name = "Countup_10";
            this.Countup_10.Size = new System.Drawing.Size(31, 28);
            this.Countup_10.TabIndex = 14;
            this.Countup_10.TabStop = true;
            this.Countup_10.Tag = "1";
            this.Countup_10.Text = "10";
            this.Countup_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Countup_10.UseVisualStyleBackColor = true;
            this.Countup_10.CheckedChanged += new System.EventHandler(this.Countup_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.labelRotateUnit);
            this.groupBox7.Controls.Add(this.numRotate);
            this.groupBox7.Controls.Add(this.chkIsRotate);
            this.groupBox7.Location = new System.Drawing.Point(14, 504);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox7.Size = new System.Drawing.Size(365, 59);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "角度指定";
            // 
            // labelRotateUnit
            // 
            this.labelRotateUnit.AutoSize = true;
            this.labelRotateUnit.Location = new System.Drawing.Point(288, 24);
            this.labelRotateUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRotateUnit.Name = "labelRotateUnit";
            this.labelRotateUnit.Size = new System.Drawing.Size(19, 15);
            this.labelRotateUnit.TabIndex = 5;
            this.labelRotateUnit.Text = "度";
            // 
            // numRotate
            // 
            this.numRotate.Location = new System.Drawing.Point(182, 21);
            this.numRotate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numRotate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numRotate.Name = "numRotate";
            this.numRotate.Size = new System.Drawing.Size(105, 23);
            this.numRotate.TabIndex = 1;
            this.numRotate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkIsRotate
            // 
            this.chkIsRotate.AutoSize = true;
            this.chkIsRotate.Checked = true;
            this.chkIsRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsRotate.Location = new System.Drawing.Point(19, 22);
            this.chkIsRotate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIsRotate.Name = "chkIsRotate";
            this.chkIsRotate.Size = new System.Drawing.Size(136, 19);
            this.chkIsRotate.TabIndex = 0;
            this.chkIsRotate.Text = "線番の角度を指定する";
            this.chkIsRotate.UseVisualStyleBackColor = true;
            this.chkIsRotate.CheckedChanged += new System.EventHandler(this.chkIsRotate_CheckedChanged);
            // 
            // chkIsKakutei
            // 
            this.chkIsKakutei.AutoSize = true;
            this.chkIsKakutei.Location = new System.Drawing.Point(397, 469);
            this.chkIsKakutei.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIsKakutei.Name = "chkIsKakutei";
            this.chkIsKakutei.Size = new System.Drawing.Size(102, 19);
            this.chkIsKakutei.TabIndex = 14;
            this.chkIsKakutei.Text = "確定線番とする";
            this.chkIsKakutei.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.numSize);
            this.groupBox9.Controls.Add(this.rdbSelectSize);
            this.groupBox9.Controls.Add(this.rdbNoChange);
            this.groupBox9.Location = new System.Drawing.Point(14, 570);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox9.Size = new System.Drawing.Size(365, 59);
            this.groupBox9.TabIndex = 16;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "文字サイズ";
            // 
            // numSize
            // 
            this.numSize.DecimalPlaces = 1;
            this.numSize.Increment = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numSize.Location = new System.Drawing.Point(266, 22);
            this.numSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numSize.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSize.Name = "numSize";
            this.numSize.Size = new System.Drawing.Size(83, 23);
            this.numSize.TabIndex = 8;
            this.numSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // rdbSelectSize
            // 
            this.rdbSelectSize.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSelectSize.Location = new System.Drawing.Point(142, 19);
            this.rdbSelectSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbSelectSize.Name = "rdbSelectSize";
            this.rdbSelectSize.Size = new System.Drawing.Size(117, 28);
            this.rdbSelectSize.TabIndex = 7;
            this.rdbSelectSize.Tag = "1";
            this.rdbSelectSize.Text = "指定したサイズ";
            this.rdbSelectSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSelectSize.UseVisualStyleBackColor = true;
            // 
            // rdbNoChange
            // 
            this.rdbNoChange.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNoChange.Checked = true;
            this.rdbNoChange.Location = new System.Drawing.Point(19, 19);
            this.rdbNoChange.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbNoChange.Name = "rdbNoChange";
            this.rdbNoChange.Size = new System.Drawing.Size(117, 28);
            this.rdbNoChange.TabIndex = 6;
            this.rdbNoChange.TabStop = true;
            this.rdbNoChange.Tag = "0";
            this.rdbNoChange.Text = "変更しない";
            this.rdbNoChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNoChange.UseVisualStyleBackColor = true;
            // 
            // gBoxPosition
            // 
            this.gBoxPosition.Controls.Add(this.customRadioButton1);
            this.gBoxPosition.Controls.Add(this.rdbCenter);
            this.gBoxPosition.Controls.Add(this.rdbClick);
            this.gBoxPosition.Location = new System.Drawing.Point(386, 496);
            this.gBoxPosition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gBoxPosition.Name = "gBoxPosition";
            this.gBoxPosition.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gBoxPosition.Size = new System.Drawing.Size(167, 105);
            this.gBoxPosition.TabIndex = 15;
            this.gBoxPosition.TabStop = false;
            this.gBoxPosition.Text = "配置";
            // 
            // customRadioButton1
            // 
            this.customRadioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.customRadioButton1.Location = new System.Drawing.Point(9, 75);
            this.customRadioButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.customRadioButton1.Name = "customRadioButton1";
            this.customRadioButton1.Size = new System.Drawing.Size(148, 25);
            this.customRadioButton1.TabIndex = 5;
            this.customRadioButton1.Tag = "2";
            this.customRadioButton1.Text = "クリックした配線の端点";
            this.customRadioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.customRadioButton1.UseVisualStyleBackColor = true;
            // 
            // rdbCenter
            // 
            this.rdbCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCenter.Location = new System.Drawing.Point(9, 47);
            this.rdbCenter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbCenter.Name = "rdbCenter";
            this.rdbCenter.Size = new System.Drawing.Size(148, 25);
            this.rdbCenter.TabIndex = 4;
            this.rdbCenter.Tag = "1";
            this.rdbCenter.Text = "クリックした配線の中央";
            this.rdbCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbCenter.UseVisualStyleBackColor = true;
            // 
            // rdbClick
            // 
            this.rdbClick.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbClick.Checked = true;
            this.rdbClick.Location = new System.Drawing.Point(9, 18);
            this.rdbClick.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdbClick.Name = "rdbClick";
            this.rdbClick.Size = new System.Drawing.Size(148, 25);
            this.rdbClick.TabIndex = 3;
            this.rdbClick.TabStop = true;
            this.rdbClick.Tag = "0";
            this.rdbClick.Text = "クリックした位置";
            this.rdbClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbClick.UseVisualStyleBackColor = true;
            // 
            // FormMultiSenban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(568, 656);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.gBoxPosition);
            this.Controls.Add(this.chkIsKakutei);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.gBoxCountUp);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnSetFooter);
            this.Controls.Add(this.btnSetHeader);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FormMultiSenban";
            this.Text = "複相線番配置";
            this.Load += new System.EventHandler(this.FormMultiSenban_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.gBoxCountUp.ResumeLayout(false);
            this.gBoxCountUp.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRotate)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            this.gBoxPosition.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbHeaderInc;
        private System.Windows.Forms.RadioButton rdbHeaderKeep;
        private System.Windows.Forms.TextBox textHeader;
        private System.Windows.Forms.GroupBox groupBox2;
        private EVNETO.GUI.Control.CustomNumericUpDown numericUpDown;
        private System.Windows.Forms.RadioButton rdbNumberInc;
        private System.Windows.Forms.RadioButton rdbNumberKeep;
        private System.Windows.Forms.TextBox textNumber;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbFooterInc;
        private System.Windows.Forms.RadioButton rdbFooterKeep;
        private System.Windows.Forms.TextBox textFooter;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbInfLayer;
        private System.Windows.Forms.RadioButton rdb4Layer;
        private System.Windows.Forms.RadioButton rdb3Layer;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPref;
        private System.Windows.Forms.Button btnSetHeader;
        private System.Windows.Forms.Button btnSetFooter;
        private System.Windows.Forms.ListBox listNumberSample;
        private System.Windows.Forms.CheckBox chkIsOverwrite;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkSkipKakutei;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rdbPageOrder;
        private System.Windows.Forms.RadioButton rdbUserOrder;
        private System.Windows.Forms.GroupBox gBoxCountUp;
        public EVNETO.GUI.Control.CustomRadioButton Countup_16;
        public System.Windows.Forms.Label label5;
        public EVNETO.GUI.Control.CustomRadioButton Countup_8;
        public EVNETO.GUI.Control.CustomRadioButton Countup_10;
        public EVNETO.GUI.Control.CustomRadioButton Countup_Alphabet;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numRotate;
        private System.Windows.Forms.CheckBox chkIsRotate;
        private System.Windows.Forms.CheckBox chkIsKakutei;
        private System.Windows.Forms.Label labelRotateUnit;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox gBoxPosition;
        public EVNETO.GUI.Control.CustomRadioButton customRadioButton1;
        public EVNETO.GUI.Control.CustomRadioButton rdbCenter;
        public EVNETO.GUI.Control.CustomRadioButton rdbClick;
        private System.Windows.Forms.NumericUpDown numSize;
        public EVNETO.GUI.Control.CustomRadioButton rdbSelectSize;
        public EVNETO.GUI.Control.CustomRadioButton rdbNoChange;
    }
}
