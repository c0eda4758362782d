namespace EVNETO.GUI
{
    partial class FormTableDivideSettings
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
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonBack1 = new System.Windows.Forms.Button();
            this.buttonNext1 = new System.Windows.Forms.Button();
            this.radioDivTableOff = new System.Windows.Forms.RadioButton();
            this.radioDivTableOn = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.radioRowNumAuto = new System.Windows.Forms.RadioButton();
            this.radioRowNumFix = new System.Windows.Forms.RadioButton();
            this.buttonBack2 = new System.Windows.Forms.Button();
            this.numRowNumFix = new System.Windows.Forms.NumericUpDown();
            this.buttonNext2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.radioDivToSame = new System.Windows.Forms.RadioButton();
            this.radioDivToNew = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonBack3 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.checkBoxLimTableInPage = new System.Windows.Forms.CheckBox();
            this.numLimTableInPage = new System.Windows.Forms.NumericUpDown();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.radioPageNameSeq = new System.Windows.Forms.RadioButton();
            this.radioPageNameEach = new System.Windows.Forms.RadioButton();
            this.panelSequence = new System.Windows.Forms.Panel();
            this.radioNumber = new System.Windows.Forms.RadioButton();
            this.panelAlphabet = new System.Windows.Forms.Panel();
            this.textBoxAlphabet = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radioAlphabet = new System.Windows.Forms.RadioButton();
            this.panelNumber = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.numStartNum = new System.Windows.Forms.NumericUpDown();
            this.numNumDigit = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonBack4 = new System.Windows.Forms.Button();
            this.buttonNext4 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelCur04 = new System.Windows.Forms.Label();
            this.labelCur03 = new System.Windows.Forms.Label();
            this.labelCur02 = new System.Windows.Forms.Label();
            this.labelCur01 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonComplete = new System.Windows.Forms.Button();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowNumFix)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimTableInPage)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panelSequence.SuspendLayout();
            this.panelAlphabet.SuspendLayout();
            this.panelNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumDigit)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Controls.Add(this.tabPage4);
            this.tabCtrl.Controls.Add(this.tabPage5);
            this.tabCtrl.Location = new System.Drawing.Point(9, 10);
            this.tabCtrl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(322, 288);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.buttonBack1);
            this.tabPage1.Controls.Add(this.buttonNext1);
            this.tabPage1.Controls.Add(this.radioDivTableOff);
            this.tabPage1.Controls.Add(this.radioDivTableOn);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(314, 260);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 11);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "表の分割設定";
            // 
            // buttonBack1
            // 
            this.buttonBack1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack1.Location = new System.Drawing.Point(7, 219);
            this.buttonBack1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonBack1.Name = "buttonBack1";
            this.buttonBack1.Size = new System.Drawing.Size(88, 29);
            this.buttonBack1.TabIndex = 3;
            this.buttonBack1.Text = "戻る";
            this.buttonBack1.UseVisualStyleBackColor = true;
            this.buttonBack1.Click += new System.EventHandler(this.ONBackButtonClick);
            // 
            // buttonNext1
            // 
            this.buttonNext1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext1.Location = new System.Drawing.Point(218, 219);
            this.buttonNext1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonNext1.Name = "buttonNext1";
            this.buttonNext1.Size = new System.Drawing.Size(88, 29);
            this.buttonNext1.TabIndex = 4;
            this.buttonNext1.Text = "次へ";
            this.buttonNext1.UseVisualStyleBackColor = true;
            this.buttonNext1.Click += new System.EventHandler(this.ONNextButtonClick);
            // 
            // radioDivTableOff
            // 
            this.radioDivTableOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDivTableOff.Checked = true;
            this.radioDivTableOff.Location = new System.Drawing.Point(7, 34);
            this.radioDivTableOff.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioDivTableOff.Name = "radioDivTableOff";
            this.radioDivTableOff.Size = new System.Drawing.Size(146, 29);
            this.radioDivTableOff.TabIndex = 1;
            this.radioDivTableOff.TabStop = true;
            this.radioDivTableOff.Tag = "0";
            this.radioDivTableOff.Text = "表を分割しない";
            this.radioDivTableOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDivTableOff.UseVisualStyleBackColor = true;
            // 
            // radioDivTableOn
            // 
            this.radioDivTableOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDivTableOn.Location = new System.Drawing.Point(7, 70);
            this.radioDivTableOn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioDivTableOn.Name = "radioDivTableOn";
            this.radioDivTableOn.Size = new System.Drawing.Size(146, 29);
            this.radioDivTableOn.TabIndex = 2;
            this.radioDivTableOn.Tag = "1";
            this.radioDivTableOn.Text = "表を分割する";
            this.radioDivTableOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDivTableOn.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.radioRowNumAuto);
            this.tabPage2.Controls.Add(this.radioRowNumFix);
            this.tabPage2.Controls.Add(this.buttonBack2);
            this.tabPage2.Controls.Add(this.numRowNumFix);
            this.tabPage2.Controls.Add(this.buttonNext2);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage2.Size = new System.Drawing.Size(314, 260);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "行数の設定";
            // 
            // radioRowNumAuto
            // 
            this.radioRowNumAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioRowNumAuto.Checked = true;
            this.radioRowNumAuto.Location = new System.Drawing.Point(7, 34);
            this.radioRowNumAuto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioRowNumAuto.Name = "radioRowNumAuto";
            this.radioRowNumAuto.Size = new System.Drawing.Size(195, 29);
            this.radioRowNumAuto.TabIndex = 1;
            this.radioRowNumAuto.TabStop = true;
            this.radioRowNumAuto.Tag = "0";
            this.radioRowNumAuto.Text = "図枠に合わせて自動計算";
            this.radioRowNumAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioRowNumAuto.UseVisualStyleBackColor = true;
            // 
            // radioRowNumFix
            // 
            this.radioRowNumFix.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioRowNumFix.Location = new System.Drawing.Point(7, 70);
            this.radioRowNumFix.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioRowNumFix.Name = "radioRowNumFix";
            this.radioRowNumFix.Size = new System.Drawing.Size(126, 29);
            this.radioRowNumFix.TabIndex = 2;
            this.radioRowNumFix.Tag = "1";
            this.radioRowNumFix.Text = "行数を指定する";
            this.radioRowNumFix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioRowNumFix.UseVisualStyleBackColor = true;
            this.radioRowNumFix.CheckedChanged += new System.EventHandler(this.radioRowNumFix_CheckedChanged);
            // 
            // buttonBack2
            // 
            this.buttonBack2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack2.Location = new System.Drawing.Point(7, 219);
            this.buttonBack2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonBack2.Name = "buttonBack2";
            this.buttonBack2.Size = new System.Drawing.Size(88, 29);
            this.buttonBack2.TabIndex = 4;
            this.buttonBack2.Text = "戻る";
            this.buttonBack2.UseVisualStyleBackColor = true;
            this.buttonBack2.Click += new System.EventHandler(this.ONBackButtonClick);
            // 
            // numRowNumFix
            // 
            this.numRowNumFix.Location = new System.Drawing.Point(140, 74);
            this.numRowNumFix.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numRowNumFix.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numRowNumFix.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRowNumFix.Name = "numRowNumFix";
            this.numRowNumFix.Size = new System.Drawing.Size(62, 23);
            this.numRowNumFix.TabIndex = 3;
            this.numRowNumFix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRowNumFix.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // buttonNext2
            // 
            this.buttonNext2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext2.Location = new System.Drawing.Point(218, 219);
            this.buttonNext2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonNext2.Name = "buttonNext2";
            this.buttonNext2.Size = new System.Drawing.Size(88, 29);
            this.buttonNext2.TabIndex = 5;
            this.buttonNext2.Text = "次へ";
            this.buttonNext2.UseVisualStyleBackColor = true;
            this.buttonNext2.Click += new System.EventHandler(this.ONNextButtonClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.radioDivToSame);
            this.tabPage3.Controls.Add(this.radioDivToNew);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.buttonBack3);
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.checkBoxLimTableInPage);
            this.tabPage3.Controls.Add(this.numLimTableInPage);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Size = new System.Drawing.Size(314, 260);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioDivToSame
            // 
            this.radioDivToSame.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDivToSame.Location = new System.Drawing.Point(7, 70);
            this.radioDivToSame.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioDivToSame.Name = "radioDivToSame";
            this.radioDivToSame.Size = new System.Drawing.Size(126, 29);
            this.radioDivToSame.TabIndex = 2;
            this.radioDivToSame.Tag = "1";
            this.radioDivToSame.Text = "同じページに分割";
            this.radioDivToSame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDivToSame.UseVisualStyleBackColor = true;
            this.radioDivToSame.CheckedChanged += new System.EventHandler(this.radioDivToSame_CheckedChanged);
            // 
            // radioDivToNew
            // 
            this.radioDivToNew.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDivToNew.Checked = true;
            this.radioDivToNew.Location = new System.Drawing.Point(7, 34);
            this.radioDivToNew.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioDivToNew.Name = "radioDivToNew";
            this.radioDivToNew.Size = new System.Drawing.Size(126, 29);
            this.radioDivToNew.TabIndex = 1;
            this.radioDivToNew.TabStop = true;
            this.radioDivToNew.Tag = "0";
            this.radioDivToNew.Text = "別ページに分割";
            this.radioDivToNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDivToNew.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 11);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "分割先ページ";
            // 
            // buttonBack3
            // 
            this.buttonBack3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack3.Location = new System.Drawing.Point(7, 219);
            this.buttonBack3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonBack3.Name = "buttonBack3";
            this.buttonBack3.Size = new System.Drawing.Size(88, 29);
            this.buttonBack3.TabIndex = 5;
            this.buttonBack3.Text = "戻る";
            this.buttonBack3.UseVisualStyleBackColor = true;
            this.buttonBack3.Click += new System.EventHandler(this.ONBackButtonClick);
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button7.Location = new System.Drawing.Point(218, 219);
            this.button7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(88, 29);
            this.button7.TabIndex = 6;
            this.button7.Text = "次へ";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.ONNextButtonClick);
            // 
            // checkBoxLimTableInPage
            // 
            this.checkBoxLimTableInPage.AutoSize = true;
            this.checkBoxLimTableInPage.Location = new System.Drawing.Point(22, 106);
            this.checkBoxLimTableInPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxLimTableInPage.Name = "checkBoxLimTableInPage";
            this.checkBoxLimTableInPage.Size = new System.Drawing.Size(163, 19);
            this.checkBoxLimTableInPage.TabIndex = 3;
            this.checkBoxLimTableInPage.Text = "1ページあたりの表の数(上限)";
            this.checkBoxLimTableInPage.UseVisualStyleBackColor = true;
            this.checkBoxLimTableInPage.CheckedChanged += new System.EventHandler(this.checkBoxLimTableInPage_CheckedChanged);
            // 
            // numLimTableInPage
            // 
            this.numLimTableInPage.Location = new System.Drawing.Point(218, 102);
            this.numLimTableInPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numLimTableInPage.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numLimTableInPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLimTableInPage.Name = "numLimTableInPage";
            this.numLimTableInPage.Size = new System.Drawing.Size(62, 23);
            this.numLimTableInPage.TabIndex = 4;
            this.numLimTableInPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLimTableInPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.radioPageNameSeq);
            this.tabPage4.Controls.Add(this.radioPageNameEach);
            this.tabPage4.Controls.Add(this.panelSequence);
            this.tabPage4.Controls.Add(this.buttonBack4);
            this.tabPage4.Controls.Add(this.buttonNext4);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Size = new System.Drawing.Size(314, 260);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // radioPageNameSeq
            // 
            this.radioPageNameSeq.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioPageNameSeq.Location = new System.Drawing.Point(6, 67);
            this.radioPageNameSeq.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioPageNameSeq.Name = "radioPageNameSeq";
            this.radioPageNameSeq.Size = new System.Drawing.Size(195, 29);
            this.radioPageNameSeq.TabIndex = 2;
            this.radioPageNameSeq.Tag = "1";
            this.radioPageNameSeq.Text = "末尾に連番を付ける";
            this.radioPageNameSeq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioPageNameSeq.UseVisualStyleBackColor = true;
            this.radioPageNameSeq.CheckedChanged += new System.EventHandler(this.radioPageNameSeq_CheckedChanged);
            // 
            // radioPageNameEach
            // 
            this.radioPageNameEach.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioPageNameEach.Checked = true;
            this.radioPageNameEach.Location = new System.Drawing.Point(7, 34);
            this.radioPageNameEach.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioPageNameEach.Name = "radioPageNameEach";
            this.radioPageNameEach.Size = new System.Drawing.Size(194, 29);
            this.radioPageNameEach.TabIndex = 1;
            this.radioPageNameEach.TabStop = true;
            this.radioPageNameEach.Tag = "0";
            this.radioPageNameEach.Text = "1ページずつ入力する";
            this.radioPageNameEach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioPageNameEach.UseVisualStyleBackColor = true;
            // 
            // panelSequence
            // 
            this.panelSequence.Controls.Add(this.radioNumber);
            this.panelSequence.Controls.Add(this.panelAlphabet);
            this.panelSequence.Controls.Add(this.radioAlphabet);
            this.panelSequence.Controls.Add(this.panelNumber);
            this.panelSequence.Location = new System.Drawing.Point(7, 99);
            this.panelSequence.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelSequence.Name = "panelSequence";
            this.panelSequence.Size = new System.Drawing.Size(296, 112);
            this.panelSequence.TabIndex = 3;
            // 
            // radioNumber
            // 
            this.radioNumber.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioNumber.Checked = true;
            this.radioNumber.Location = new System.Drawing.Point(4, 8);
            this.radioNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioNumber.Name = "radioNumber";
            this.radioNumber.Size = new System.Drawing.Size(97, 29);
            this.radioNumber.TabIndex = 0;
            this.radioNumber.TabStop = true;
            this.radioNumber.Tag = "0";
            this.radioNumber.Text = "数字";
            this.radioNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioNumber.UseVisualStyleBackColor = true;
            this.radioNumber.CheckedChanged += new System.EventHandler(this.radioNumber_CheckedChanged);
            // 
            // panelAlphabet
            // 
            this.panelAlphabet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAlphabet.Controls.Add(this.textBoxAlphabet);
            this.panelAlphabet.Controls.Add(this.label9);
            this.panelAlphabet.Location = new System.Drawing.Point(154, 40);
            this.panelAlphabet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelAlphabet.Name = "panelAlphabet";
            this.panelAlphabet.Size = new System.Drawing.Size(132, 67);
            this.panelAlphabet.TabIndex = 3;
            // 
            // textBoxAlphabet
            // 
            this.textBoxAlphabet.Location = new System.Drawing.Point(72, 6);
            this.textBoxAlphabet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxAlphabet.MaxLength = 1;
            this.textBoxAlphabet.Name = "textBoxAlphabet";
            this.textBoxAlphabet.Size = new System.Drawing.Size(50, 23);
            this.textBoxAlphabet.TabIndex = 1;
            this.textBoxAlphabet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAlphabet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAlphabet_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "開始文字";
            // 
            // radioAlphabet
            // 
            this.radioAlphabet.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioAlphabet.Location = new System.Drawing.Point(154, 8);
            this.radioAlphabet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioAlphabet.Name = "radioAlphabet";
            this.radioAlphabet.Size = new System.Drawing.Size(96, 29);
            this.radioAlphabet.TabIndex = 1;
            this.radioAlphabet.Tag = "1";
            this.radioAlphabet.Text = "アルファベット";
            this.radioAlphabet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioAlphabet.UseVisualStyleBackColor = true;
            // 
            // panelNumber
            // 
            this.panelNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNumber.Controls.Add(this.label10);
            this.panelNumber.Controls.Add(this.numStartNum);
            this.panelNumber.Controls.Add(this.numNumDigit);
            this.panelNumber.Controls.Add(this.label8);
            this.panelNumber.Location = new System.Drawing.Point(4, 40);
            this.panelNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Size = new System.Drawing.Size(132, 67);
            this.panelNumber.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 6);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "開始番号";
            // 
            // numStartNum
            // 
            this.numStartNum.Location = new System.Drawing.Point(72, 4);
            this.numStartNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numStartNum.Name = "numStartNum";
            this.numStartNum.Size = new System.Drawing.Size(50, 23);
            this.numStartNum.TabIndex = 1;
            this.numStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numNumDigit
            // 
            this.numNumDigit.Location = new System.Drawing.Point(72, 34);
            this.numNumDigit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numNumDigit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNumDigit.Name = "numNumDigit";
            this.numNumDigit.Size = new System.Drawing.Size(50, 23);
            this.numNumDigit.TabIndex = 3;
            this.numNumDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNumDigit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 36);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.TabIndex = 2;
            this.label8.Text = "桁数";
            // 
            // buttonBack4
            // 
            this.buttonBack4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack4.Location = new System.Drawing.Point(7, 219);
            this.buttonBack4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonBack4.Name = "buttonBack4";
            this.buttonBack4.Size = new System.Drawing.Size(88, 29);
            this.buttonBack4.TabIndex = 4;
            this.buttonBack4.Text = "戻る";
            this.buttonBack4.UseVisualStyleBackColor = true;
            this.buttonBack4.Click += new System.EventHandler(this.ONBackButtonClick);
            // 
            // buttonNext4
            // 
            this.buttonNext4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext4.Location = new System.Drawing.Point(218, 219);
            this.buttonNext4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonNext4.Name = "buttonNext4";
            this.buttonNext4.Size = new System.Drawing.Size(88, 29);
            this.buttonNext4.TabIndex = 5;
            this.buttonNext4.Text = "次へ";
            this.buttonNext4.UseVisualStyleBackColor = true;
            this.buttonNext4.Click += new System.EventHandler(this.ONNextButtonClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "追加ページの名前";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelCur04);
            this.tabPage5.Controls.Add(this.labelCur03);
            this.tabPage5.Controls.Add(this.labelCur02);
            this.tabPage5.Controls.Add(this.labelCur01);
            this.tabPage5.Controls.Add(this.button1);
            this.tabPage5.Controls.Add(this.buttonComplete);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage5.Size = new System.Drawing.Size(314, 260);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // labelCur04
            // 
            this.labelCur04.AutoSize = true;
            this.labelCur04.Location = new System.Drawing.Point(7, 91);
            this.labelCur04.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCur04.Name = "labelCur04";
            this.labelCur04.Size = new System.Drawing.Size(37, 15);
            this.labelCur04.TabIndex = 2;
            this.labelCur04.Text = "設定4";
            // 
            // labelCur03
            // 
            this.labelCur03.AutoSize = true;
            this.labelCur03.Location = new System.Drawing.Point(7, 66);
            this.labelCur03.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCur03.Name = "labelCur03";
            this.labelCur03.Size = new System.Drawing.Size(37, 15);
            this.labelCur03.TabIndex = 2;
            this.labelCur03.Text = "設定3";
            // 
            // labelCur02
            // 
            this.labelCur02.AutoSize = true;
            this.labelCur02.Location = new System.Drawing.Point(7, 41);
            this.labelCur02.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCur02.Name = "labelCur02";
            this.labelCur02.Size = new System.Drawing.Size(37, 15);
            this.labelCur02.TabIndex = 2;
            this.labelCur02.Text = "設定2";
            // 
            // labelCur01
            // 
            this.labelCur01.AutoSize = true;
            this.labelCur01.Location = new System.Drawing.Point(7, 16);
            this.labelCur01.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCur01.Name = "labelCur01";
            this.labelCur01.Size = new System.Drawing.Size(37, 15);
            this.labelCur01.TabIndex = 2;
            this.labelCur01.Text = "設定1";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(218, 219);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 29);
            this.button1.TabIndex = 0;
            this.button1.Text = "変更";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.ONNextButtonClick);
            // 
            // buttonComplete
            // 
            this.buttonComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComplete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonComplete.Location = new System.Drawing.Point(7, 219);
            this.buttonComplete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.Size = new System.Drawing.Size(88, 29);
            this.buttonComplete.TabIndex = 1;
            this.buttonComplete.Text = "完了";
            this.buttonComplete.UseVisualStyleBackColor = true;
            this.buttonComplete.Click += new System.EventHandler(this.buttonComplete_Click);
            // 
            // FormTableDivideSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 306);
            this.Controls.Add(this.tabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FormTableDivideSettings";
            this.Text = "表の分割設定";
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowNumFix)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimTableInPage)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panelSequence.ResumeLayout(false);
            this.panelAlphabet.ResumeLayout(false);
            this.panelAlphabet.PerformLayout();
            this.panelNumber.ResumeLayout(false);
            this.panelNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumDigit)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonBack1;
        private System.Windows.Forms.Button buttonNext1;
        private System.Windows.Forms.RadioButton radioDivTableOff;
        private System.Windows.Forms.RadioButton radioDivTableOn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioRowNumAuto;
        private System.Windows.Forms.RadioButton radioRowNumFix;
        private System.Windows.Forms.Button buttonBack2;
        private System.Windows.Forms.NumericUpDown numRowNumFix;
        private System.Windows.Forms.Button buttonNext2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton radioDivToSame;
        private System.Windows.Forms.RadioButton radioDivToNew;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonBack3;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox checkBoxLimTableInPage;
        private System.Windows.Forms.NumericUpDown numLimTableInPage;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panelAlphabet;
        private System.Windows.Forms.TextBox textBoxAlphabet;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numStartNum;
        private System.Windows.Forms.NumericUpDown numNumDigit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonBack4;
        private System.Windows.Forms.Button buttonNext4;
        private System.Windows.Forms.RadioButton radioAlphabet;
        private System.Windows.Forms.RadioButton radioNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioPageNameSeq;
        private System.Windows.Forms.RadioButton radioPageNameEach;
        private System.Windows.Forms.Panel panelSequence;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonComplete;
        private System.Windows.Forms.Label labelCur04;
        private System.Windows.Forms.Label labelCur03;
        private System.Windows.Forms.Label labelCur02;
        private System.Windows.Forms.Label labelCur01;
    }
}
