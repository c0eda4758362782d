namespace RalnoVo.ConverterConfig
{
    partial class ConfigForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.buttonOKConfig = new System.Windows.Forms.Button();
            this.buttonCancelConfig = new System.Windows.Forms.Button();
            this.buttonClearConfig = new System.Windows.Forms.Button();
            this.TpOutJWW = new System.Windows.Forms.TabPage();
            this.pnlDwgToJww = new RalnoVo.ConverterConfig.ConfigDwgToJwwPanel();
            this.TpOutDWG = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxDxfOpt = new System.Windows.Forms.GroupBox();
            this.radioButtonTextDxf = new System.Windows.Forms.RadioButton();
            this.radioButtonBinaryDxf = new System.Windows.Forms.RadioButton();
            this.groupBoxDwgVersion = new System.Windows.Forms.GroupBox();
            this.radioButton2018dwg = new System.Windows.Forms.RadioButton();
            this.radioButtonR12dxf = new System.Windows.Forms.RadioButton();
            this.radioButton2013dwg = new System.Windows.Forms.RadioButton();
            this.radioButtonR13dxf = new System.Windows.Forms.RadioButton();
            this.radioButton2010dwg = new System.Windows.Forms.RadioButton();
            this.radioButtonR14dxf = new System.Windows.Forms.RadioButton();
            this.radioButton2007dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2000dxf = new System.Windows.Forms.RadioButton();
            this.radioButton2004dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2004dxf = new System.Windows.Forms.RadioButton();
            this.radioButton2000dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2007dxf = new System.Windows.Forms.RadioButton();
            this.radioButtonR14dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2010dxf = new System.Windows.Forms.RadioButton();
            this.radioButtonR13dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2013dxf = new System.Windows.Forms.RadioButton();
            this.radioButtonR12dwg = new System.Windows.Forms.RadioButton();
            this.radioButton2018dxf = new System.Windows.Forms.RadioButton();
            this.TpBasic = new System.Windows.Forms.TabPage();
            this.groupBoxPrefix = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkNameDelete = new System.Windows.Forms.CheckBox();
            this.chkBlockExplode = new System.Windows.Forms.CheckBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.chkSuffix = new System.Windows.Forms.CheckBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.chkPrefix = new System.Windows.Forms.CheckBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.groupBoxDefaultFolder = new System.Windows.Forms.GroupBox();
            this.textBoxDefaultFolder = new System.Windows.Forms.TextBox();
            this.buttonDefaultFolder = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TpOutSXF = new System.Windows.Forms.TabPage();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.groupBoxSxfInOut = new System.Windows.Forms.GroupBox();
            this.buttonSxfOut = new System.Windows.Forms.Button();
            this.groupBoxSxfFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonSFC = new System.Windows.Forms.RadioButton();
            this.radioButtonP21 = new System.Windows.Forms.RadioButton();
            this.TpInSXF = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonSxfIn = new System.Windows.Forms.Button();
            this.TpInJWW = new System.Windows.Forms.TabPage();
            this.pnlJwwToDwg = new RalnoVo.ConverterConfig.ConfigJwwToDwgPanel();
            this.TpOutIMG = new System.Windows.Forms.TabPage();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.groupBoxOutputRange = new System.Windows.Forms.GroupBox();
            this.radioButtonExtendImage = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentImage = new System.Windows.Forms.RadioButton();
            this.groupBoxImageExtension = new System.Windows.Forms.GroupBox();
            this.radioButtonGif = new System.Windows.Forms.RadioButton();
            this.radioButtonJpg = new System.Windows.Forms.RadioButton();
            this.radioButtonTif = new System.Windows.Forms.RadioButton();
            this.radioButtonPng = new System.Windows.Forms.RadioButton();
            this.radioButtonBmp = new System.Windows.Forms.RadioButton();
            this.groupBoxImageBackgroundColor = new System.Windows.Forms.GroupBox();
            this.radioButtonBlack = new System.Windows.Forms.RadioButton();
            this.radioButtonWhite = new System.Windows.Forms.RadioButton();
            this.groupBoxImageBit = new System.Windows.Forms.GroupBox();
            this.radioButton24bit = new System.Windows.Forms.RadioButton();
            this.radioButton8bit = new System.Windows.Forms.RadioButton();
            this.radioButton1bit = new System.Windows.Forms.RadioButton();
            this.groupBoxImageStyle = new System.Windows.Forms.GroupBox();
            this.checkBoxImageStyle = new System.Windows.Forms.CheckBox();
            this.groupBoxPxSize = new System.Windows.Forms.GroupBox();
            this.numericUpDownImageHeight = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownImageWidth = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TpOutPDF = new System.Windows.Forms.TabPage();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.groupBoxPdfCompOp = new System.Windows.Forms.GroupBox();
            this.comboBoxPdfCompOp = new System.Windows.Forms.ComboBox();
            this.groupBoxPdfDpi = new System.Windows.Forms.GroupBox();
            this.numericUpDownPdfMonoDpi = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.numericUpDownPdfColorBitDpi = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.numericUpDownPdfVectorDpi = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxPdfColorConfig = new System.Windows.Forms.GroupBox();
            this.comboBoxPdfColorConfig = new System.Windows.Forms.ComboBox();
            this.groupBoxPdfOutputFlag = new System.Windows.Forms.GroupBox();
            this.buttonLoadPdfOutputFlag = new System.Windows.Forms.Button();
            this.groupBoxPdfCustom = new System.Windows.Forms.GroupBox();
            this.numericUpDownPdfHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPdfWidth = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxPdfPaperSize = new System.Windows.Forms.GroupBox();
            this.comboBoxPdfPaperSize = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.groupBoxPdfBackgroundColor = new System.Windows.Forms.GroupBox();
            this.radioButtonPdfBlack = new System.Windows.Forms.RadioButton();
            this.radioButtonPdfWhite = new System.Windows.Forms.RadioButton();
            this.TpOutSVG = new System.Windows.Forms.TabPage();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.groupBoxSvgPxSize = new System.Windows.Forms.GroupBox();
            this.numericUpDownSvgHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSvgWidth = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TpOutWMF = new System.Windows.Forms.TabPage();
            this.groupBoxWmfFormat = new System.Windows.Forms.GroupBox();
            this.groupBoxWmfBackColor = new System.Windows.Forms.GroupBox();
            this.radioButtonWmfBackColor5 = new System.Windows.Forms.RadioButton();
            this.radioButtonWmfBackColor4 = new System.Windows.Forms.RadioButton();
            this.radioButtonWmfBackColor3 = new System.Windows.Forms.RadioButton();
            this.radioButtonWmfBackColor2 = new System.Windows.Forms.RadioButton();
            this.radioButtonWmfBackColor1 = new System.Windows.Forms.RadioButton();
            this.radioButtonWmfBackColor0 = new System.Windows.Forms.RadioButton();
            this.groupBoxWmfPxSize = new System.Windows.Forms.GroupBox();
            this.numericUpDownWmfHeight = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownWmfWidth = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBoxConfigWmfFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonEmf = new System.Windows.Forms.RadioButton();
            this.radioButtonWmf = new System.Windows.Forms.RadioButton();
            this.TpOutDWF = new System.Windows.Forms.TabPage();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.groupBoxDwfFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonDwfFormat3D = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatXPS = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatC4 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatC5_5 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatB4 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatB5_5 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatB6 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatA4 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatA5_5 = new System.Windows.Forms.RadioButton();
            this.radioButtonDwfFormatA6 = new System.Windows.Forms.RadioButton();
            this.TpOutJWW.SuspendLayout();
            this.TpOutDWG.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxDxfOpt.SuspendLayout();
            this.groupBoxDwgVersion.SuspendLayout();
            this.TpBasic.SuspendLayout();
            this.groupBoxPrefix.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBoxDefaultFolder.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TpOutSXF.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBoxSxfInOut.SuspendLayout();
            this.groupBoxSxfFormat.SuspendLayout();
            this.TpInSXF.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.TpInJWW.SuspendLayout();
            this.TpOutIMG.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBoxOutputRange.SuspendLayout();
            this.groupBoxImageExtension.SuspendLayout();
            this.groupBoxImageBackgroundColor.SuspendLayout();
            this.groupBoxImageBit.SuspendLayout();
            this.groupBoxImageStyle.SuspendLayout();
            this.groupBoxPxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageWidth)).BeginInit();
            this.TpOutPDF.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.groupBoxPdfCompOp.SuspendLayout();
            this.groupBoxPdfDpi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfMonoDpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfColorBitDpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfVectorDpi)).BeginInit();
            this.groupBoxPdfColorConfig.SuspendLayout();
            this.groupBoxPdfOutputFlag.SuspendLayout();
            this.groupBoxPdfCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfWidth)).BeginInit();
            this.groupBoxPdfPaperSize.SuspendLayout();
            this.groupBoxPdfBackgroundColor.SuspendLayout();
            this.TpOutSVG.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBoxSvgPxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSvgHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSvgWidth)).BeginInit();
            this.TpOutWMF.SuspendLayout();
            this.groupBoxWmfFormat.SuspendLayout();
            this.groupBoxWmfBackColor.SuspendLayout();
            this.groupBoxWmfPxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWmfHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWmfWidth)).BeginInit();
            this.groupBoxConfigWmfFormat.SuspendLayout();
            this.TpOutDWF.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBoxDwfFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOKConfig
            // 
            this.buttonOKConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOKConfig.Location = new System.Drawing.Point(564, 467);
            this.buttonOKConfig.Name = "buttonOKConfig";
            this.buttonOKConfig.Size = new System.Drawing.Size(99, 23);
            this.buttonOKConfig.TabIndex = 2;
            this.buttonOKConfig.Text = "OK";
            this.buttonOKConfig.UseVisualStyleBackColor = true;
            this.buttonOKConfig.Click += new System.EventHandler(this.buttonOKConfig_Click);
            // 
            // buttonCancelConfig
            // 
            this.buttonCancelConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelConfig.Location = new System.Drawing.Point(669, 467);
            this.buttonCancelConfig.Name = "buttonCancelConfig";
            this.buttonCancelConfig.Size = new System.Drawing.Size(99, 23);
            this.buttonCancelConfig.TabIndex = 3;
            this.buttonCancelConfig.Text = "キャンセル";
            this.buttonCancelConfig.UseVisualStyleBackColor = true;
            this.buttonCancelConfig.Click += new System.EventHandler(this.buttonCancelConfig_Click);
            // 
            // buttonClearConfig
            // 
            this.buttonClearConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearConfig.Location = new System.Drawing.Point(386, 467);
            this.buttonClearConfig.Name = "buttonClearConfig";
            this.buttonClearConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonClearConfig.TabIndex = 1;
            this.buttonClearConfig.Text = "設定初期化";
            this.buttonClearConfig.UseVisualStyleBackColor = true;
            this.buttonClearConfig.Click += new System.EventHandler(this.buttonClearConfig_Click);
            // 
            // TpOutJWW
            // 
            this.TpOutJWW.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutJWW.Controls.Add(this.pnlDwgToJww);
            this.TpOutJWW.Location = new System.Drawing.Point(4, 22);
            this.TpOutJWW.Name = "TpOutJWW";
            this.TpOutJWW.Padding = new System.Windows.Forms.Padding(3);
            this.TpOutJWW.Size = new System.Drawing.Size(752, 423);
            this.TpOutJWW.TabIndex = 10;
            this.TpOutJWW.Text = "JW出力";
            // 
            // pnlDwgToJww
            // 
            this.pnlDwgToJww.Location = new System.Drawing.Point(0, 1);
            this.pnlDwgToJww.Name = "pnlDwgToJww";
            this.pnlDwgToJww.Size = new System.Drawing.Size(752, 402);
            this.pnlDwgToJww.TabIndex = 0;
            // 
            // TpOutDWG
            // 
            this.TpOutDWG.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutDWG.Controls.Add(this.groupBox2);
            this.TpOutDWG.Location = new System.Drawing.Point(4, 22);
            this.TpOutDWG.Name = "TpOutDWG";
            this.TpOutDWG.Size = new System.Drawing.Size(752, 423);
            this.TpOutDWG.TabIndex = 0;
            this.TpOutDWG.Text = "DWG,DXF出力";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBoxDxfOpt);
            this.groupBox2.Controls.Add(this.groupBoxDwgVersion);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(746, 396);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DWG,DXF 出力設定";
            // 
            // groupBoxDxfOpt
            // 
            this.groupBoxDxfOpt.Controls.Add(this.radioButtonTextDxf);
            this.groupBoxDxfOpt.Controls.Add(this.radioButtonBinaryDxf);
            this.groupBoxDxfOpt.Location = new System.Drawing.Point(16, 18);
            this.groupBoxDxfOpt.Name = "groupBoxDxfOpt";
            this.groupBoxDxfOpt.Size = new System.Drawing.Size(254, 60);
            this.groupBoxDxfOpt.TabIndex = 1;
            this.groupBoxDxfOpt.TabStop = false;
            this.groupBoxDxfOpt.Text = "DXF オプション：";
            // 
            // radioButtonTextDxf
            // 
            this.radioButtonTextDxf.AutoSize = true;
            this.radioButtonTextDxf.Checked = true;
            this.radioButtonTextDxf.Location = new System.Drawing.Point(16, 28);
            this.radioButtonTextDxf.Name = "radioButtonTextDxf";
            this.radioButtonTextDxf.Size = new System.Drawing.Size(126, 16);
            this.radioButtonTextDxf.TabIndex = 0;
            this.radioButtonTextDxf.TabStop = true;
            this.radioButtonTextDxf.Text = "テキスト DXF (ASCII)";
            this.radioButtonTextDxf.UseVisualStyleBackColor = true;
            // 
            // radioButtonBinaryDxf
            // 
            this.radioButtonBinaryDxf.AutoSize = true;
            this.radioButtonBinaryDxf.Location = new System.Drawing.Point(148, 28);
            this.radioButtonBinaryDxf.Name = "radioButtonBinaryDxf";
            this.radioButtonBinaryDxf.Size = new System.Drawing.Size(85, 16);
            this.radioButtonBinaryDxf.TabIndex = 1;
            this.radioButtonBinaryDxf.Text = "バイナリ DXF";
            this.radioButtonBinaryDxf.UseVisualStyleBackColor = true;
            // 
            // groupBoxDwgVersion
            // 
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2018dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR12dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2013dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR13dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2010dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR14dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2007dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2000dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2004dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2004dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2000dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2007dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR14dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2010dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR13dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2013dxf);
            this.groupBoxDwgVersion.Controls.Add(this.radioButtonR12dwg);
            this.groupBoxDwgVersion.Controls.Add(this.radioButton2018dxf);
            this.groupBoxDwgVersion.Location = new System.Drawing.Point(16, 84);
            this.groupBoxDwgVersion.Name = "groupBoxDwgVersion";
            this.groupBoxDwgVersion.Size = new System.Drawing.Size(459, 244);
            this.groupBoxDwgVersion.TabIndex = 0;
            this.groupBoxDwgVersion.TabStop = false;
            this.groupBoxDwgVersion.Text = "図面形式とバージョン：";
            this.groupBoxDwgVersion.Visible = false;
            // 
            // radioButton2018dwg
            // 
            this.radioButton2018dwg.AutoSize = true;
            this.radioButton2018dwg.Location = new System.Drawing.Point(16, 28);
            this.radioButton2018dwg.Name = "radioButton2018dwg";
            this.radioButton2018dwg.Size = new System.Drawing.Size(139, 16);
            this.radioButton2018dwg.TabIndex = 0;
            this.radioButton2018dwg.TabStop = true;
            this.radioButton2018dwg.Text = "AutoCAD 2018 (*.dwg)";
            this.radioButton2018dwg.UseVisualStyleBackColor = true;
            // 
            // radioButtonR12dxf
            // 
            this.radioButtonR12dxf.AutoSize = true;
            this.radioButtonR12dxf.Location = new System.Drawing.Point(230, 204);
            this.radioButtonR12dxf.Name = "radioButtonR12dxf";
            this.radioButtonR12dxf.Size = new System.Drawing.Size(157, 16);
            this.radioButtonR12dxf.TabIndex = 17;
            this.radioButtonR12dxf.Text = "AutoCAD R12 DXF (*.dxf)";
            this.radioButtonR12dxf.UseVisualStyleBackColor = true;
            // 
            // radioButton2013dwg
            // 
            this.radioButton2013dwg.AutoSize = true;
            this.radioButton2013dwg.Checked = true;
            this.radioButton2013dwg.Location = new System.Drawing.Point(16, 50);
            this.radioButton2013dwg.Name = "radioButton2013dwg";
            this.radioButton2013dwg.Size = new System.Drawing.Size(139, 16);
            this.radioButton2013dwg.TabIndex = 1;
            this.radioButton2013dwg.TabStop = true;
            this.radioButton2013dwg.Text = "AutoCAD 2013 (*.dwg)";
            this.radioButton2013dwg.UseVisualStyleBackColor = true;
            // 
            // radioButtonR13dxf
            // 
            this.radioButtonR13dxf.AutoSize = true;
            this.radioButtonR13dxf.Location = new System.Drawing.Point(230, 182);
            this.radioButtonR13dxf.Name = "radioButtonR13dxf";
            this.radioButtonR13dxf.Size = new System.Drawing.Size(157, 16);
            this.radioButtonR13dxf.TabIndex = 16;
            this.radioButtonR13dxf.Text = "AutoCAD R13 DXF (*.dxf)";
            this.radioButtonR13dxf.UseVisualStyleBackColor = true;
            // 
            // radioButton2010dwg
            // 
            this.radioButton2010dwg.AutoSize = true;
            this.radioButton2010dwg.Location = new System.Drawing.Point(16, 72);
            this.radioButton2010dwg.Name = "radioButton2010dwg";
            this.radioButton2010dwg.Size = new System.Drawing.Size(139, 16);
            this.radioButton2010dwg.TabIndex = 2;
            this.radioButton2010dwg.Text = "AutoCAD 2010 (*.dwg)";
            this.radioButton2010dwg.UseVisualStyleBackColor = true;
            // 
            // radioButtonR14dxf
            // 
            this.radioButtonR14dxf.AutoSize = true;
            this.radioButtonR14dxf.Location = new System.Drawing.Point(230, 160);
            this.radioButtonR14dxf.Name = "radioButtonR14dxf";
            this.radioButtonR14dxf.Size = new System.Drawing.Size(157, 16);
            this.radioButtonR14dxf.TabIndex = 15;
            this.radioButtonR14dxf.Text = "AutoCAD R14 DXF (*.dxf)";
            this.radioButtonR14dxf.UseVisualStyleBackColor = true;
            // 
            // radioButton2007dwg
            // 
            this.radioButton2007dwg.AutoSize = true;
            this.radioButton2007dwg.Location = new System.Drawing.Point(16, 94);
            this.radioButton2007dwg.Name = "radioButton2007dwg";
            this.radioButton2007dwg.Size = new System.Drawing.Size(188, 16);
            this.radioButton2007dwg.TabIndex = 3;
            this.radioButton2007dwg.Text = "AutoCAD 2007 (LT2007) (*.dwg)";
            this.radioButton2007dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2000dxf
            // 
            this.radioButton2000dxf.AutoSize = true;
            this.radioButton2000dxf.Location = new System.Drawing.Point(230, 138);
            this.radioButton2000dxf.Name = "radioButton2000dxf";
            this.radioButton2000dxf.Size = new System.Drawing.Size(210, 16);
            this.radioButton2000dxf.TabIndex = 14;
            this.radioButton2000dxf.Text = "AutoCAD 2000 (LT2000) DXF (*.dxf)";
            this.radioButton2000dxf.UseVisualStyleBackColor = true;
            // 
            // radioButton2004dwg
            // 
            this.radioButton2004dwg.AutoSize = true;
            this.radioButton2004dwg.Location = new System.Drawing.Point(16, 116);
            this.radioButton2004dwg.Name = "radioButton2004dwg";
            this.radioButton2004dwg.Size = new System.Drawing.Size(188, 16);
            this.radioButton2004dwg.TabIndex = 4;
            this.radioButton2004dwg.Text = "AutoCAD 2004 (LT2004) (*.dwg)";
            this.radioButton2004dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2004dxf
            // 
            this.radioButton2004dxf.AutoSize = true;
            this.radioButton2004dxf.Location = new System.Drawing.Point(230, 116);
            this.radioButton2004dxf.Name = "radioButton2004dxf";
            this.radioButton2004dxf.Size = new System.Drawing.Size(210, 16);
            this.radioButton2004dxf.TabIndex = 13;
            this.radioButton2004dxf.Text = "AutoCAD 2004 (LT2004) DXF (*.dxf)";
            this.radioButton2004dxf.UseVisualStyleBackColor = true;
            // 
            // radioButton2000dwg
            // 
            this.radioButton2000dwg.AutoSize = true;
            this.radioButton2000dwg.Location = new System.Drawing.Point(16, 138);
            this.radioButton2000dwg.Name = "radioButton2000dwg";
            this.radioButton2000dwg.Size = new System.Drawing.Size(188, 16);
            this.radioButton2000dwg.TabIndex = 5;
            this.radioButton2000dwg.Text = "AutoCAD 2000 (LT2000) (*.dwg)";
            this.radioButton2000dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2007dxf
            // 
            this.radioButton2007dxf.AutoSize = true;
            this.radioButton2007dxf.Location = new System.Drawing.Point(230, 94);
            this.radioButton2007dxf.Name = "radioButton2007dxf";
            this.radioButton2007dxf.Size = new System.Drawing.Size(210, 16);
            this.radioButton2007dxf.TabIndex = 12;
            this.radioButton2007dxf.Text = "AutoCAD 2007 (LT2007) DXF (*.dxf)";
            this.radioButton2007dxf.UseVisualStyleBackColor = true;
            // 
            // radioButtonR14dwg
            // 
            this.radioButtonR14dwg.AutoSize = true;
            this.radioButtonR14dwg.Location = new System.Drawing.Point(16, 160);
            this.radioButtonR14dwg.Name = "radioButtonR14dwg";
            this.radioButtonR14dwg.Size = new System.Drawing.Size(135, 16);
            this.radioButtonR14dwg.TabIndex = 6;
            this.radioButtonR14dwg.Text = "AutoCAD R14 (*.dwg)";
            this.radioButtonR14dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2010dxf
            // 
            this.radioButton2010dxf.AutoSize = true;
            this.radioButton2010dxf.Location = new System.Drawing.Point(230, 72);
            this.radioButton2010dxf.Name = "radioButton2010dxf";
            this.radioButton2010dxf.Size = new System.Drawing.Size(161, 16);
            this.radioButton2010dxf.TabIndex = 11;
            this.radioButton2010dxf.Text = "AutoCAD 2010 DXF (*.dxf)";
            this.radioButton2010dxf.UseVisualStyleBackColor = true;
            // 
            // radioButtonR13dwg
            // 
            this.radioButtonR13dwg.AutoSize = true;
            this.radioButtonR13dwg.Location = new System.Drawing.Point(16, 182);
            this.radioButtonR13dwg.Name = "radioButtonR13dwg";
            this.radioButtonR13dwg.Size = new System.Drawing.Size(135, 16);
            this.radioButtonR13dwg.TabIndex = 7;
            this.radioButtonR13dwg.Text = "AutoCAD R13 (*.dwg)";
            this.radioButtonR13dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2013dxf
            // 
            this.radioButton2013dxf.AutoSize = true;
            this.radioButton2013dxf.Location = new System.Drawing.Point(230, 50);
            this.radioButton2013dxf.Name = "radioButton2013dxf";
            this.radioButton2013dxf.Size = new System.Drawing.Size(161, 16);
            this.radioButton2013dxf.TabIndex = 10;
            this.radioButton2013dxf.Text = "AutoCAD 2013 DXF (*.dxf)";
            this.radioButton2013dxf.UseVisualStyleBackColor = true;
            // 
            // radioButtonR12dwg
            // 
            this.radioButtonR12dwg.AutoSize = true;
            this.radioButtonR12dwg.Location = new System.Drawing.Point(16, 204);
            this.radioButtonR12dwg.Name = "radioButtonR12dwg";
            this.radioButtonR12dwg.Size = new System.Drawing.Size(135, 16);
            this.radioButtonR12dwg.TabIndex = 8;
            this.radioButtonR12dwg.Text = "AutoCAD R12 (*.dwg)";
            this.radioButtonR12dwg.UseVisualStyleBackColor = true;
            // 
            // radioButton2018dxf
            // 
            this.radioButton2018dxf.AutoSize = true;
            this.radioButton2018dxf.Location = new System.Drawing.Point(230, 28);
            this.radioButton2018dxf.Name = "radioButton2018dxf";
            this.radioButton2018dxf.Size = new System.Drawing.Size(161, 16);
            this.radioButton2018dxf.TabIndex = 9;
            this.radioButton2018dxf.Text = "AutoCAD 2018 DXF (*.dxf)";
            this.radioButton2018dxf.UseVisualStyleBackColor = true;
            // 
            // TpBasic
            // 
            this.TpBasic.BackColor = System.Drawing.SystemColors.Control;
            this.TpBasic.Controls.Add(this.groupBoxPrefix);
            this.TpBasic.Location = new System.Drawing.Point(4, 22);
            this.TpBasic.Name = "TpBasic";
            this.TpBasic.Size = new System.Drawing.Size(752, 423);
            this.TpBasic.TabIndex = 8;
            this.TpBasic.Text = "基本設定";
            // 
            // groupBoxPrefix
            // 
            this.groupBoxPrefix.Controls.Add(this.groupBox4);
            this.groupBoxPrefix.Controls.Add(this.groupBox22);
            this.groupBoxPrefix.Controls.Add(this.groupBoxDefaultFolder);
            this.groupBoxPrefix.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPrefix.Name = "groupBoxPrefix";
            this.groupBoxPrefix.Size = new System.Drawing.Size(746, 396);
            this.groupBoxPrefix.TabIndex = 0;
            this.groupBoxPrefix.TabStop = false;
            this.groupBoxPrefix.Text = "基本設定";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkNameDelete);
            this.groupBox4.Controls.Add(this.chkBlockExplode);
            this.groupBox4.Location = new System.Drawing.Point(16, 122);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 88);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "レイアウト出力：";
            // 
            // chkNameDelete
            // 
            this.chkNameDelete.AutoSize = true;
            this.chkNameDelete.Location = new System.Drawing.Point(16, 56);
            this.chkNameDelete.Name = "chkNameDelete";
            this.chkNameDelete.Size = new System.Drawing.Size(100, 16);
            this.chkNameDelete.TabIndex = 2;
            this.chkNameDelete.Text = "名前削除を行う";
            this.chkNameDelete.UseVisualStyleBackColor = true;
            // 
            // chkBlockExplode
            // 
            this.chkBlockExplode.AutoSize = true;
            this.chkBlockExplode.Location = new System.Drawing.Point(16, 28);
            this.chkBlockExplode.Name = "chkBlockExplode";
            this.chkBlockExplode.Size = new System.Drawing.Size(172, 16);
            this.chkBlockExplode.TabIndex = 0;
            this.chkBlockExplode.Text = "すべてのブロック参照を分解する";
            this.chkBlockExplode.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.chkSuffix);
            this.groupBox22.Controls.Add(this.txtSuffix);
            this.groupBox22.Controls.Add(this.chkPrefix);
            this.groupBox22.Controls.Add(this.txtPrefix);
            this.groupBox22.Location = new System.Drawing.Point(16, 28);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(400, 88);
            this.groupBox22.TabIndex = 0;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "変換後ファイル名：";
            // 
            // chkSuffix
            // 
            this.chkSuffix.AutoSize = true;
            this.chkSuffix.Location = new System.Drawing.Point(16, 56);
            this.chkSuffix.Name = "chkSuffix";
            this.chkSuffix.Size = new System.Drawing.Size(133, 16);
            this.chkSuffix.TabIndex = 2;
            this.chkSuffix.Text = "後に文字列を付加する";
            this.chkSuffix.UseVisualStyleBackColor = true;
            // 
            // txtSuffix
            // 
            this.txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuffix.Location = new System.Drawing.Point(151, 54);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(232, 19);
            this.txtSuffix.TabIndex = 3;
            // 
            // chkPrefix
            // 
            this.chkPrefix.AutoSize = true;
            this.chkPrefix.Location = new System.Drawing.Point(16, 28);
            this.chkPrefix.Name = "chkPrefix";
            this.chkPrefix.Size = new System.Drawing.Size(133, 16);
            this.chkPrefix.TabIndex = 0;
            this.chkPrefix.Text = "前に文字列を付加する";
            this.chkPrefix.UseVisualStyleBackColor = true;
            // 
            // txtPrefix
            // 
            this.txtPrefix.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrefix.Location = new System.Drawing.Point(151, 25);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(232, 19);
            this.txtPrefix.TabIndex = 1;
            // 
            // groupBoxDefaultFolder
            // 
            this.groupBoxDefaultFolder.Controls.Add(this.textBoxDefaultFolder);
            this.groupBoxDefaultFolder.Controls.Add(this.buttonDefaultFolder);
            this.groupBoxDefaultFolder.Location = new System.Drawing.Point(16, 216);
            this.groupBoxDefaultFolder.Name = "groupBoxDefaultFolder";
            this.groupBoxDefaultFolder.Size = new System.Drawing.Size(400, 67);
            this.groupBoxDefaultFolder.TabIndex = 1;
            this.groupBoxDefaultFolder.TabStop = false;
            this.groupBoxDefaultFolder.Text = "デフォルトの出力先フォルダ：";
            this.groupBoxDefaultFolder.Visible = false;
            // 
            // textBoxDefaultFolder
            // 
            this.textBoxDefaultFolder.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDefaultFolder.Location = new System.Drawing.Point(16, 28);
            this.textBoxDefaultFolder.Name = "textBoxDefaultFolder";
            this.textBoxDefaultFolder.Size = new System.Drawing.Size(332, 19);
            this.textBoxDefaultFolder.TabIndex = 0;
            // 
            // buttonDefaultFolder
            // 
            this.buttonDefaultFolder.Location = new System.Drawing.Point(354, 28);
            this.buttonDefaultFolder.Name = "buttonDefaultFolder";
            this.buttonDefaultFolder.Size = new System.Drawing.Size(29, 19);
            this.buttonDefaultFolder.TabIndex = 1;
            this.buttonDefaultFolder.Text = "...";
            this.buttonDefaultFolder.UseVisualStyleBackColor = true;
            this.buttonDefaultFolder.Click += new System.EventHandler(this.buttonDefaultFolder_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TpBasic);
            this.tabControl1.Controls.Add(this.TpOutDWG);
            this.tabControl1.Controls.Add(this.TpInSXF);
            this.tabControl1.Controls.Add(this.TpOutSXF);
            this.tabControl1.Controls.Add(this.TpInJWW);
            this.tabControl1.Controls.Add(this.TpOutJWW);
            this.tabControl1.Controls.Add(this.TpOutIMG);
            this.tabControl1.Controls.Add(this.TpOutPDF);
            this.tabControl1.Controls.Add(this.TpOutSVG);
            this.tabControl1.Controls.Add(this.TpOutWMF);
            this.tabControl1.Controls.Add(this.TpOutDWF);
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 18);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 449);
            this.tabControl1.TabIndex = 0;
            // 
            // TpOutSXF
            // 
            this.TpOutSXF.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutSXF.Controls.Add(this.groupBox27);
            this.TpOutSXF.Location = new System.Drawing.Point(4, 22);
            this.TpOutSXF.Name = "TpOutSXF";
            this.TpOutSXF.Size = new System.Drawing.Size(752, 423);
            this.TpOutSXF.TabIndex = 1;
            this.TpOutSXF.Text = "SXF出力";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.groupBoxSxfInOut);
            this.groupBox27.Controls.Add(this.groupBoxSxfFormat);
            this.groupBox27.Location = new System.Drawing.Point(3, 3);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(746, 396);
            this.groupBox27.TabIndex = 0;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "SXF 入出力設定";
            // 
            // groupBoxSxfInOut
            // 
            this.groupBoxSxfInOut.Controls.Add(this.buttonSxfOut);
            this.groupBoxSxfInOut.Location = new System.Drawing.Point(16, 28);
            this.groupBoxSxfInOut.Name = "groupBoxSxfInOut";
            this.groupBoxSxfInOut.Size = new System.Drawing.Size(249, 69);
            this.groupBoxSxfInOut.TabIndex = 1;
            this.groupBoxSxfInOut.TabStop = false;
            this.groupBoxSxfInOut.Text = "詳細設定：";
            // 
            // buttonSxfOut
            // 
            this.buttonSxfOut.Location = new System.Drawing.Point(16, 28);
            this.buttonSxfOut.Name = "buttonSxfOut";
            this.buttonSxfOut.Size = new System.Drawing.Size(99, 23);
            this.buttonSxfOut.TabIndex = 1;
            this.buttonSxfOut.Text = "出力設定";
            this.buttonSxfOut.UseVisualStyleBackColor = true;
            this.buttonSxfOut.Click += new System.EventHandler(this.buttonSxfOut_Click);
            // 
            // groupBoxSxfFormat
            // 
            this.groupBoxSxfFormat.Controls.Add(this.radioButtonSFC);
            this.groupBoxSxfFormat.Controls.Add(this.radioButtonP21);
            this.groupBoxSxfFormat.Location = new System.Drawing.Point(16, 103);
            this.groupBoxSxfFormat.Name = "groupBoxSxfFormat";
            this.groupBoxSxfFormat.Size = new System.Drawing.Size(249, 85);
            this.groupBoxSxfFormat.TabIndex = 0;
            this.groupBoxSxfFormat.TabStop = false;
            this.groupBoxSxfFormat.Text = "出力図面形式：";
            this.groupBoxSxfFormat.Visible = false;
            // 
            // radioButtonSFC
            // 
            this.radioButtonSFC.AutoSize = true;
            this.radioButtonSFC.Checked = true;
            this.radioButtonSFC.Location = new System.Drawing.Point(16, 28);
            this.radioButtonSFC.Name = "radioButtonSFC";
            this.radioButtonSFC.Size = new System.Drawing.Size(83, 16);
            this.radioButtonSFC.TabIndex = 0;
            this.radioButtonSFC.TabStop = true;
            this.radioButtonSFC.Text = "SFC ファイル";
            this.radioButtonSFC.UseVisualStyleBackColor = true;
            // 
            // radioButtonP21
            // 
            this.radioButtonP21.AutoSize = true;
            this.radioButtonP21.Location = new System.Drawing.Point(16, 50);
            this.radioButtonP21.Name = "radioButtonP21";
            this.radioButtonP21.Size = new System.Drawing.Size(80, 16);
            this.radioButtonP21.TabIndex = 1;
            this.radioButtonP21.TabStop = true;
            this.radioButtonP21.Text = "P21 ファイル";
            this.radioButtonP21.UseVisualStyleBackColor = true;
            // 
            // TpInSXF
            // 
            this.TpInSXF.BackColor = System.Drawing.SystemColors.Control;
            this.TpInSXF.Controls.Add(this.groupBox1);
            this.TpInSXF.Location = new System.Drawing.Point(4, 22);
            this.TpInSXF.Name = "TpInSXF";
            this.TpInSXF.Size = new System.Drawing.Size(752, 423);
            this.TpInSXF.TabIndex = 11;
            this.TpInSXF.Text = "SXF入力";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(746, 406);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SXF 入出力設定";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonSxfIn);
            this.groupBox3.Location = new System.Drawing.Point(16, 28);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 69);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "詳細設定：";
            // 
            // buttonSxfIn
            // 
            this.buttonSxfIn.Location = new System.Drawing.Point(16, 28);
            this.buttonSxfIn.Name = "buttonSxfIn";
            this.buttonSxfIn.Size = new System.Drawing.Size(99, 23);
            this.buttonSxfIn.TabIndex = 0;
            this.buttonSxfIn.Text = "入力設定";
            this.buttonSxfIn.UseVisualStyleBackColor = true;
            this.buttonSxfIn.Click += new System.EventHandler(this.buttonSxfIn_Click);
            // 
            // TpInJWW
            // 
            this.TpInJWW.BackColor = System.Drawing.SystemColors.Control;
            this.TpInJWW.Controls.Add(this.pnlJwwToDwg);
            this.TpInJWW.Location = new System.Drawing.Point(4, 22);
            this.TpInJWW.Name = "TpInJWW";
            this.TpInJWW.Padding = new System.Windows.Forms.Padding(3);
            this.TpInJWW.Size = new System.Drawing.Size(752, 423);
            this.TpInJWW.TabIndex = 9;
            this.TpInJWW.Text = "JW入力";
            // 
            // pnlJwwToDwg
            // 
            this.pnlJwwToDwg.Location = new System.Drawing.Point(0, 1);
            this.pnlJwwToDwg.Name = "pnlJwwToDwg";
            this.pnlJwwToDwg.Size = new System.Drawing.Size(752, 402);
            this.pnlJwwToDwg.TabIndex = 0;
            // 
            // TpOutIMG
            // 
            this.TpOutIMG.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutIMG.Controls.Add(this.groupBox29);
            this.TpOutIMG.Location = new System.Drawing.Point(4, 22);
            this.TpOutIMG.Name = "TpOutIMG";
            this.TpOutIMG.Size = new System.Drawing.Size(752, 423);
            this.TpOutIMG.TabIndex = 3;
            this.TpOutIMG.Text = "画像出力";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.groupBoxImageBackgroundColor);
            this.groupBox29.Controls.Add(this.groupBoxImageExtension);
            this.groupBox29.Controls.Add(this.groupBoxImageStyle);
            this.groupBox29.Controls.Add(this.groupBoxPxSize);
            this.groupBox29.Controls.Add(this.groupBoxImageBit);
            this.groupBox29.Controls.Add(this.groupBoxOutputRange);
            this.groupBox29.Location = new System.Drawing.Point(3, 3);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(746, 396);
            this.groupBox29.TabIndex = 0;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "画像ファイル 出力設定";
            // 
            // groupBoxOutputRange
            // 
            this.groupBoxOutputRange.Controls.Add(this.radioButtonExtendImage);
            this.groupBoxOutputRange.Controls.Add(this.radioButtonCurrentImage);
            this.groupBoxOutputRange.Location = new System.Drawing.Point(277, 111);
            this.groupBoxOutputRange.Name = "groupBoxOutputRange";
            this.groupBoxOutputRange.Size = new System.Drawing.Size(441, 89);
            this.groupBoxOutputRange.TabIndex = 3;
            this.groupBoxOutputRange.TabStop = false;
            this.groupBoxOutputRange.Text = "出力範囲：";
            // 
            // radioButtonExtendImage
            // 
            this.radioButtonExtendImage.AutoSize = true;
            this.radioButtonExtendImage.Location = new System.Drawing.Point(16, 50);
            this.radioButtonExtendImage.Name = "radioButtonExtendImage";
            this.radioButtonExtendImage.Size = new System.Drawing.Size(406, 16);
            this.radioButtonExtendImage.TabIndex = 2;
            this.radioButtonExtendImage.Text = "オブジェクト表示範囲： アクティブなレイアウトのオブジェクト表示範囲を出力します。";
            this.radioButtonExtendImage.UseVisualStyleBackColor = true;
            // 
            // radioButtonCurrentImage
            // 
            this.radioButtonCurrentImage.AutoSize = true;
            this.radioButtonCurrentImage.Checked = true;
            this.radioButtonCurrentImage.Location = new System.Drawing.Point(16, 28);
            this.radioButtonCurrentImage.Name = "radioButtonCurrentImage";
            this.radioButtonCurrentImage.Size = new System.Drawing.Size(374, 16);
            this.radioButtonCurrentImage.TabIndex = 0;
            this.radioButtonCurrentImage.TabStop = true;
            this.radioButtonCurrentImage.Text = "現在の表示範囲： アクティブなレイアウトの現在のビュー範囲を出力します。";
            this.radioButtonCurrentImage.UseVisualStyleBackColor = true;
            // 
            // groupBoxImageExtension
            // 
            this.groupBoxImageExtension.Controls.Add(this.radioButtonGif);
            this.groupBoxImageExtension.Controls.Add(this.radioButtonJpg);
            this.groupBoxImageExtension.Controls.Add(this.radioButtonTif);
            this.groupBoxImageExtension.Controls.Add(this.radioButtonPng);
            this.groupBoxImageExtension.Controls.Add(this.radioButtonBmp);
            this.groupBoxImageExtension.Location = new System.Drawing.Point(16, 213);
            this.groupBoxImageExtension.Name = "groupBoxImageExtension";
            this.groupBoxImageExtension.Size = new System.Drawing.Size(245, 67);
            this.groupBoxImageExtension.TabIndex = 0;
            this.groupBoxImageExtension.TabStop = false;
            this.groupBoxImageExtension.Text = "拡張子：";
            this.groupBoxImageExtension.Visible = false;
            // 
            // radioButtonGif
            // 
            this.radioButtonGif.AutoSize = true;
            this.radioButtonGif.Location = new System.Drawing.Point(157, 28);
            this.radioButtonGif.Name = "radioButtonGif";
            this.radioButtonGif.Size = new System.Drawing.Size(36, 16);
            this.radioButtonGif.TabIndex = 3;
            this.radioButtonGif.Text = "gif";
            this.radioButtonGif.UseVisualStyleBackColor = true;
            // 
            // radioButtonJpg
            // 
            this.radioButtonJpg.AutoSize = true;
            this.radioButtonJpg.Checked = true;
            this.radioButtonJpg.Location = new System.Drawing.Point(16, 28);
            this.radioButtonJpg.Name = "radioButtonJpg";
            this.radioButtonJpg.Size = new System.Drawing.Size(38, 16);
            this.radioButtonJpg.TabIndex = 0;
            this.radioButtonJpg.TabStop = true;
            this.radioButtonJpg.Text = "jpg";
            this.radioButtonJpg.UseVisualStyleBackColor = true;
            // 
            // radioButtonTif
            // 
            this.radioButtonTif.AutoSize = true;
            this.radioButtonTif.Location = new System.Drawing.Point(199, 29);
            this.radioButtonTif.Name = "radioButtonTif";
            this.radioButtonTif.Size = new System.Drawing.Size(34, 16);
            this.radioButtonTif.TabIndex = 4;
            this.radioButtonTif.Text = "tif";
            this.radioButtonTif.UseVisualStyleBackColor = true;
            // 
            // radioButtonPng
            // 
            this.radioButtonPng.AutoSize = true;
            this.radioButtonPng.Location = new System.Drawing.Point(60, 28);
            this.radioButtonPng.Name = "radioButtonPng";
            this.radioButtonPng.Size = new System.Drawing.Size(41, 16);
            this.radioButtonPng.TabIndex = 1;
            this.radioButtonPng.Text = "png";
            this.radioButtonPng.UseVisualStyleBackColor = true;
            // 
            // radioButtonBmp
            // 
            this.radioButtonBmp.AutoSize = true;
            this.radioButtonBmp.Location = new System.Drawing.Point(107, 28);
            this.radioButtonBmp.Name = "radioButtonBmp";
            this.radioButtonBmp.Size = new System.Drawing.Size(44, 16);
            this.radioButtonBmp.TabIndex = 2;
            this.radioButtonBmp.Text = "bmp";
            this.radioButtonBmp.UseVisualStyleBackColor = true;
            // 
            // groupBoxImageBackgroundColor
            // 
            this.groupBoxImageBackgroundColor.Controls.Add(this.radioButtonBlack);
            this.groupBoxImageBackgroundColor.Controls.Add(this.radioButtonWhite);
            this.groupBoxImageBackgroundColor.Location = new System.Drawing.Point(16, 137);
            this.groupBoxImageBackgroundColor.Name = "groupBoxImageBackgroundColor";
            this.groupBoxImageBackgroundColor.Size = new System.Drawing.Size(245, 63);
            this.groupBoxImageBackgroundColor.TabIndex = 5;
            this.groupBoxImageBackgroundColor.TabStop = false;
            this.groupBoxImageBackgroundColor.Text = "背景色：";
            // 
            // radioButtonBlack
            // 
            this.radioButtonBlack.AutoSize = true;
            this.radioButtonBlack.Checked = true;
            this.radioButtonBlack.Location = new System.Drawing.Point(16, 28);
            this.radioButtonBlack.Name = "radioButtonBlack";
            this.radioButtonBlack.Size = new System.Drawing.Size(35, 16);
            this.radioButtonBlack.TabIndex = 0;
            this.radioButtonBlack.TabStop = true;
            this.radioButtonBlack.Text = "黒";
            this.radioButtonBlack.UseVisualStyleBackColor = true;
            // 
            // radioButtonWhite
            // 
            this.radioButtonWhite.AutoSize = true;
            this.radioButtonWhite.Location = new System.Drawing.Point(66, 28);
            this.radioButtonWhite.Name = "radioButtonWhite";
            this.radioButtonWhite.Size = new System.Drawing.Size(35, 16);
            this.radioButtonWhite.TabIndex = 1;
            this.radioButtonWhite.Text = "白";
            this.radioButtonWhite.UseVisualStyleBackColor = true;
            // 
            // groupBoxImageBit
            // 
            this.groupBoxImageBit.Controls.Add(this.radioButton24bit);
            this.groupBoxImageBit.Controls.Add(this.radioButton8bit);
            this.groupBoxImageBit.Controls.Add(this.radioButton1bit);
            this.groupBoxImageBit.Location = new System.Drawing.Point(277, 28);
            this.groupBoxImageBit.Name = "groupBoxImageBit";
            this.groupBoxImageBit.Size = new System.Drawing.Size(359, 67);
            this.groupBoxImageBit.TabIndex = 2;
            this.groupBoxImageBit.TabStop = false;
            this.groupBoxImageBit.Text = "色深さ（ビット深さ）：";
            // 
            // radioButton24bit
            // 
            this.radioButton24bit.AutoSize = true;
            this.radioButton24bit.Checked = true;
            this.radioButton24bit.Location = new System.Drawing.Point(222, 28);
            this.radioButton24bit.Name = "radioButton24bit";
            this.radioButton24bit.Size = new System.Drawing.Size(119, 16);
            this.radioButton24bit.TabIndex = 2;
            this.radioButton24bit.TabStop = true;
            this.radioButton24bit.Text = "24 ビット（フルカラー）";
            this.radioButton24bit.UseVisualStyleBackColor = true;
            // 
            // radioButton8bit
            // 
            this.radioButton8bit.AutoSize = true;
            this.radioButton8bit.Location = new System.Drawing.Point(114, 28);
            this.radioButton8bit.Name = "radioButton8bit";
            this.radioButton8bit.Size = new System.Drawing.Size(102, 16);
            this.radioButton8bit.TabIndex = 1;
            this.radioButton8bit.Text = "8 ビット（256 色）";
            this.radioButton8bit.UseVisualStyleBackColor = true;
            // 
            // radioButton1bit
            // 
            this.radioButton1bit.AutoSize = true;
            this.radioButton1bit.Location = new System.Drawing.Point(16, 28);
            this.radioButton1bit.Name = "radioButton1bit";
            this.radioButton1bit.Size = new System.Drawing.Size(92, 16);
            this.radioButton1bit.TabIndex = 0;
            this.radioButton1bit.Text = "1 ビット（単色）";
            this.radioButton1bit.UseVisualStyleBackColor = true;
            // 
            // groupBoxImageStyle
            // 
            this.groupBoxImageStyle.Controls.Add(this.checkBoxImageStyle);
            this.groupBoxImageStyle.Location = new System.Drawing.Point(277, 217);
            this.groupBoxImageStyle.Name = "groupBoxImageStyle";
            this.groupBoxImageStyle.Size = new System.Drawing.Size(349, 63);
            this.groupBoxImageStyle.TabIndex = 4;
            this.groupBoxImageStyle.TabStop = false;
            this.groupBoxImageStyle.Text = "印刷スタイル：";
            // 
            // checkBoxImageStyle
            // 
            this.checkBoxImageStyle.AutoSize = true;
            this.checkBoxImageStyle.Location = new System.Drawing.Point(16, 28);
            this.checkBoxImageStyle.Name = "checkBoxImageStyle";
            this.checkBoxImageStyle.Size = new System.Drawing.Size(315, 16);
            this.checkBoxImageStyle.TabIndex = 0;
            this.checkBoxImageStyle.Text = "レイアウトに割り当てられている印刷スタイルテーブルを使用する";
            this.checkBoxImageStyle.UseVisualStyleBackColor = true;
            // 
            // groupBoxPxSize
            // 
            this.groupBoxPxSize.Controls.Add(this.numericUpDownImageHeight);
            this.groupBoxPxSize.Controls.Add(this.label14);
            this.groupBoxPxSize.Controls.Add(this.numericUpDownImageWidth);
            this.groupBoxPxSize.Controls.Add(this.label15);
            this.groupBoxPxSize.Controls.Add(this.label13);
            this.groupBoxPxSize.Controls.Add(this.label12);
            this.groupBoxPxSize.Location = new System.Drawing.Point(16, 28);
            this.groupBoxPxSize.Name = "groupBoxPxSize";
            this.groupBoxPxSize.Size = new System.Drawing.Size(245, 89);
            this.groupBoxPxSize.TabIndex = 1;
            this.groupBoxPxSize.TabStop = false;
            this.groupBoxPxSize.Text = "ピクセル サイズ：";
            // 
            // numericUpDownImageHeight
            // 
            this.numericUpDownImageHeight.Location = new System.Drawing.Point(53, 51);
            this.numericUpDownImageHeight.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownImageHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownImageHeight.Name = "numericUpDownImageHeight";
            this.numericUpDownImageHeight.Size = new System.Drawing.Size(102, 19);
            this.numericUpDownImageHeight.TabIndex = 4;
            this.numericUpDownImageHeight.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(159, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "ピクセル";
            // 
            // numericUpDownImageWidth
            // 
            this.numericUpDownImageWidth.Location = new System.Drawing.Point(53, 26);
            this.numericUpDownImageWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownImageWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownImageWidth.Name = "numericUpDownImageWidth";
            this.numericUpDownImageWidth.Size = new System.Drawing.Size(102, 19);
            this.numericUpDownImageWidth.TabIndex = 1;
            this.numericUpDownImageWidth.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "高さ：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(159, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "ピクセル";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "幅：";
            // 
            // TpOutPDF
            // 
            this.TpOutPDF.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutPDF.Controls.Add(this.groupBox);
            this.TpOutPDF.Location = new System.Drawing.Point(4, 22);
            this.TpOutPDF.Name = "TpOutPDF";
            this.TpOutPDF.Size = new System.Drawing.Size(752, 423);
            this.TpOutPDF.TabIndex = 4;
            this.TpOutPDF.Text = "PDF出力";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupBoxPdfBackgroundColor);
            this.groupBox.Controls.Add(this.groupBoxPdfCompOp);
            this.groupBox.Controls.Add(this.groupBoxPdfDpi);
            this.groupBox.Controls.Add(this.groupBoxPdfColorConfig);
            this.groupBox.Controls.Add(this.groupBoxPdfOutputFlag);
            this.groupBox.Controls.Add(this.groupBoxPdfCustom);
            this.groupBox.Controls.Add(this.groupBoxPdfPaperSize);
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(746, 396);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "PDF 出力設定";
            // 
            // groupBoxPdfCompOp
            // 
            this.groupBoxPdfCompOp.Controls.Add(this.comboBoxPdfCompOp);
            this.groupBoxPdfCompOp.Location = new System.Drawing.Point(392, 232);
            this.groupBoxPdfCompOp.Name = "groupBoxPdfCompOp";
            this.groupBoxPdfCompOp.Size = new System.Drawing.Size(270, 68);
            this.groupBoxPdfCompOp.TabIndex = 5;
            this.groupBoxPdfCompOp.TabStop = false;
            this.groupBoxPdfCompOp.Text = "圧縮オプション：";
            // 
            // comboBoxPdfCompOp
            // 
            this.comboBoxPdfCompOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPdfCompOp.FormattingEnabled = true;
            this.comboBoxPdfCompOp.Items.AddRange(new object[] {
            "なし",
            "1b",
            "2b"});
            this.comboBoxPdfCompOp.Location = new System.Drawing.Point(16, 28);
            this.comboBoxPdfCompOp.Name = "comboBoxPdfCompOp";
            this.comboBoxPdfCompOp.Size = new System.Drawing.Size(121, 20);
            this.comboBoxPdfCompOp.TabIndex = 0;
            // 
            // groupBoxPdfDpi
            // 
            this.groupBoxPdfDpi.Controls.Add(this.numericUpDownPdfMonoDpi);
            this.groupBoxPdfDpi.Controls.Add(this.label43);
            this.groupBoxPdfDpi.Controls.Add(this.numericUpDownPdfColorBitDpi);
            this.groupBoxPdfDpi.Controls.Add(this.label44);
            this.groupBoxPdfDpi.Controls.Add(this.numericUpDownPdfVectorDpi);
            this.groupBoxPdfDpi.Controls.Add(this.label7);
            this.groupBoxPdfDpi.Controls.Add(this.label45);
            this.groupBoxPdfDpi.Controls.Add(this.label6);
            this.groupBoxPdfDpi.Controls.Add(this.label5);
            this.groupBoxPdfDpi.Location = new System.Drawing.Point(392, 28);
            this.groupBoxPdfDpi.Name = "groupBoxPdfDpi";
            this.groupBoxPdfDpi.Size = new System.Drawing.Size(270, 106);
            this.groupBoxPdfDpi.TabIndex = 3;
            this.groupBoxPdfDpi.TabStop = false;
            this.groupBoxPdfDpi.Text = "解像度：";
            // 
            // numericUpDownPdfMonoDpi
            // 
            this.numericUpDownPdfMonoDpi.Location = new System.Drawing.Point(149, 69);
            this.numericUpDownPdfMonoDpi.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownPdfMonoDpi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPdfMonoDpi.Name = "numericUpDownPdfMonoDpi";
            this.numericUpDownPdfMonoDpi.Size = new System.Drawing.Size(74, 19);
            this.numericUpDownPdfMonoDpi.TabIndex = 7;
            this.numericUpDownPdfMonoDpi.Value = new decimal(new int[] {
            72,
            0,
            0,
            0});
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(16, 28);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(81, 12);
            this.label43.TabIndex = 0;
            this.label43.Text = "ベクトル 解像度";
            // 
            // numericUpDownPdfColorBitDpi
            // 
            this.numericUpDownPdfColorBitDpi.Location = new System.Drawing.Point(149, 46);
            this.numericUpDownPdfColorBitDpi.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownPdfColorBitDpi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPdfColorBitDpi.Name = "numericUpDownPdfColorBitDpi";
            this.numericUpDownPdfColorBitDpi.Size = new System.Drawing.Size(74, 19);
            this.numericUpDownPdfColorBitDpi.TabIndex = 4;
            this.numericUpDownPdfColorBitDpi.Value = new decimal(new int[] {
            72,
            0,
            0,
            0});
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(16, 50);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(120, 12);
            this.label44.TabIndex = 3;
            this.label44.Text = "カラービットマップ 解像度";
            // 
            // numericUpDownPdfVectorDpi
            // 
            this.numericUpDownPdfVectorDpi.Location = new System.Drawing.Point(149, 23);
            this.numericUpDownPdfVectorDpi.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownPdfVectorDpi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPdfVectorDpi.Name = "numericUpDownPdfVectorDpi";
            this.numericUpDownPdfVectorDpi.Size = new System.Drawing.Size(74, 19);
            this.numericUpDownPdfVectorDpi.TabIndex = 1;
            this.numericUpDownPdfVectorDpi.Value = new decimal(new int[] {
            72,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(229, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "DPI";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(16, 72);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(127, 12);
            this.label45.TabIndex = 6;
            this.label45.Text = "モノクロビットマップ 解像度";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(229, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "DPI";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(229, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "DPI";
            // 
            // groupBoxPdfColorConfig
            // 
            this.groupBoxPdfColorConfig.Controls.Add(this.comboBoxPdfColorConfig);
            this.groupBoxPdfColorConfig.Location = new System.Drawing.Point(392, 150);
            this.groupBoxPdfColorConfig.Name = "groupBoxPdfColorConfig";
            this.groupBoxPdfColorConfig.Size = new System.Drawing.Size(270, 70);
            this.groupBoxPdfColorConfig.TabIndex = 4;
            this.groupBoxPdfColorConfig.TabStop = false;
            this.groupBoxPdfColorConfig.Text = "出力色設定：";
            // 
            // comboBoxPdfColorConfig
            // 
            this.comboBoxPdfColorConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPdfColorConfig.FormattingEnabled = true;
            this.comboBoxPdfColorConfig.Items.AddRange(new object[] {
            "カラー",
            "白黒",
            "グレースケール"});
            this.comboBoxPdfColorConfig.Location = new System.Drawing.Point(16, 28);
            this.comboBoxPdfColorConfig.Name = "comboBoxPdfColorConfig";
            this.comboBoxPdfColorConfig.Size = new System.Drawing.Size(121, 20);
            this.comboBoxPdfColorConfig.TabIndex = 0;
            // 
            // groupBoxPdfOutputFlag
            // 
            this.groupBoxPdfOutputFlag.Controls.Add(this.buttonLoadPdfOutputFlag);
            this.groupBoxPdfOutputFlag.Location = new System.Drawing.Point(16, 28);
            this.groupBoxPdfOutputFlag.Name = "groupBoxPdfOutputFlag";
            this.groupBoxPdfOutputFlag.Size = new System.Drawing.Size(184, 73);
            this.groupBoxPdfOutputFlag.TabIndex = 0;
            this.groupBoxPdfOutputFlag.TabStop = false;
            this.groupBoxPdfOutputFlag.Text = "出力フラグ：";
            // 
            // buttonLoadPdfOutputFlag
            // 
            this.buttonLoadPdfOutputFlag.Location = new System.Drawing.Point(16, 28);
            this.buttonLoadPdfOutputFlag.Name = "buttonLoadPdfOutputFlag";
            this.buttonLoadPdfOutputFlag.Size = new System.Drawing.Size(148, 23);
            this.buttonLoadPdfOutputFlag.TabIndex = 0;
            this.buttonLoadPdfOutputFlag.Text = "出力フラグ設定";
            this.buttonLoadPdfOutputFlag.UseVisualStyleBackColor = true;
            this.buttonLoadPdfOutputFlag.Click += new System.EventHandler(this.buttonLoadPdfOutputFlag_Click);
            // 
            // groupBoxPdfCustom
            // 
            this.groupBoxPdfCustom.Controls.Add(this.numericUpDownPdfHeight);
            this.groupBoxPdfCustom.Controls.Add(this.numericUpDownPdfWidth);
            this.groupBoxPdfCustom.Controls.Add(this.label40);
            this.groupBoxPdfCustom.Controls.Add(this.label41);
            this.groupBoxPdfCustom.Controls.Add(this.label4);
            this.groupBoxPdfCustom.Controls.Add(this.label49);
            this.groupBoxPdfCustom.Controls.Add(this.label3);
            this.groupBoxPdfCustom.Location = new System.Drawing.Point(16, 222);
            this.groupBoxPdfCustom.Name = "groupBoxPdfCustom";
            this.groupBoxPdfCustom.Size = new System.Drawing.Size(360, 78);
            this.groupBoxPdfCustom.TabIndex = 2;
            this.groupBoxPdfCustom.TabStop = false;
            this.groupBoxPdfCustom.Text = "カスタム用紙幅と高さを指定：";
            // 
            // numericUpDownPdfHeight
            // 
            this.numericUpDownPdfHeight.Enabled = false;
            this.numericUpDownPdfHeight.Location = new System.Drawing.Point(186, 25);
            this.numericUpDownPdfHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownPdfHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPdfHeight.Name = "numericUpDownPdfHeight";
            this.numericUpDownPdfHeight.Size = new System.Drawing.Size(74, 19);
            this.numericUpDownPdfHeight.TabIndex = 4;
            this.numericUpDownPdfHeight.Value = new decimal(new int[] {
            297,
            0,
            0,
            0});
            // 
            // numericUpDownPdfWidth
            // 
            this.numericUpDownPdfWidth.Enabled = false;
            this.numericUpDownPdfWidth.Location = new System.Drawing.Point(39, 25);
            this.numericUpDownPdfWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownPdfWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPdfWidth.Name = "numericUpDownPdfWidth";
            this.numericUpDownPdfWidth.Size = new System.Drawing.Size(74, 19);
            this.numericUpDownPdfWidth.TabIndex = 1;
            this.numericUpDownPdfWidth.Value = new decimal(new int[] {
            210,
            0,
            0,
            0});
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(16, 28);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(17, 12);
            this.label40.TabIndex = 0;
            this.label40.Text = "幅";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(155, 28);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(25, 12);
            this.label41.TabIndex = 3;
            this.label41.Text = "高さ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(266, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "mm";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(14, 47);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(298, 12);
            this.label49.TabIndex = 6;
            this.label49.Text = "※[用紙サイズを指定] にカスタムが設定されている時のみ有効";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(116, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "mm";
            // 
            // groupBoxPdfPaperSize
            // 
            this.groupBoxPdfPaperSize.Controls.Add(this.comboBoxPdfPaperSize);
            this.groupBoxPdfPaperSize.Controls.Add(this.label48);
            this.groupBoxPdfPaperSize.Location = new System.Drawing.Point(16, 117);
            this.groupBoxPdfPaperSize.Name = "groupBoxPdfPaperSize";
            this.groupBoxPdfPaperSize.Size = new System.Drawing.Size(360, 89);
            this.groupBoxPdfPaperSize.TabIndex = 1;
            this.groupBoxPdfPaperSize.TabStop = false;
            this.groupBoxPdfPaperSize.Text = "用紙サイズを指定 ：";
            // 
            // comboBoxPdfPaperSize
            // 
            this.comboBoxPdfPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPdfPaperSize.Enabled = false;
            this.comboBoxPdfPaperSize.FormattingEnabled = true;
            this.comboBoxPdfPaperSize.Items.AddRange(new object[] {
            "A4",
            "Letter",
            "カスタム"});
            this.comboBoxPdfPaperSize.Location = new System.Drawing.Point(16, 28);
            this.comboBoxPdfPaperSize.Name = "comboBoxPdfPaperSize";
            this.comboBoxPdfPaperSize.Size = new System.Drawing.Size(121, 20);
            this.comboBoxPdfPaperSize.TabIndex = 0;
            this.comboBoxPdfPaperSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxPdfPaperSize_SelectedIndexChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(14, 51);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(330, 12);
            this.label48.TabIndex = 1;
            this.label48.Text = "※[出力フラグ] オブジェクト範囲にズームが設定されている時のみ有効";
            // 
            // groupBoxPdfBackgroundColor
            // 
            this.groupBoxPdfBackgroundColor.Controls.Add(this.radioButtonPdfBlack);
            this.groupBoxPdfBackgroundColor.Controls.Add(this.radioButtonPdfWhite);
            this.groupBoxPdfBackgroundColor.Location = new System.Drawing.Point(16, 306);
            this.groupBoxPdfBackgroundColor.Name = "groupBoxPdfBackgroundColor";
            this.groupBoxPdfBackgroundColor.Size = new System.Drawing.Size(184, 67);
            this.groupBoxPdfBackgroundColor.TabIndex = 6;
            this.groupBoxPdfBackgroundColor.TabStop = false;
            this.groupBoxPdfBackgroundColor.Text = "背景色：";
            // 
            // radioButtonPdfBlack
            // 
            this.radioButtonPdfBlack.AutoSize = true;
            this.radioButtonPdfBlack.Location = new System.Drawing.Point(16, 28);
            this.radioButtonPdfBlack.Name = "radioButtonPdfBlack";
            this.radioButtonPdfBlack.Size = new System.Drawing.Size(35, 16);
            this.radioButtonPdfBlack.TabIndex = 0;
            this.radioButtonPdfBlack.Text = "黒";
            this.radioButtonPdfBlack.UseVisualStyleBackColor = true;
            // 
            // radioButtonPdfWhite
            // 
            this.radioButtonPdfWhite.AutoSize = true;
            this.radioButtonPdfWhite.Checked = true;
            this.radioButtonPdfWhite.Location = new System.Drawing.Point(66, 28);
            this.radioButtonPdfWhite.Name = "radioButtonPdfWhite";
            this.radioButtonPdfWhite.Size = new System.Drawing.Size(35, 16);
            this.radioButtonPdfWhite.TabIndex = 1;
            this.radioButtonPdfWhite.TabStop = true;
            this.radioButtonPdfWhite.Text = "白";
            this.radioButtonPdfWhite.UseVisualStyleBackColor = true;
            // 
            // TpOutSVG
            // 
            this.TpOutSVG.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutSVG.Controls.Add(this.groupBox30);
            this.TpOutSVG.Location = new System.Drawing.Point(4, 22);
            this.TpOutSVG.Name = "TpOutSVG";
            this.TpOutSVG.Size = new System.Drawing.Size(752, 423);
            this.TpOutSVG.TabIndex = 5;
            this.TpOutSVG.Text = "SVG出力";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.groupBoxSvgPxSize);
            this.groupBox30.Location = new System.Drawing.Point(3, 3);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(746, 396);
            this.groupBox30.TabIndex = 0;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "SVG 出力設定";
            // 
            // groupBoxSvgPxSize
            // 
            this.groupBoxSvgPxSize.Controls.Add(this.numericUpDownSvgHeight);
            this.groupBoxSvgPxSize.Controls.Add(this.numericUpDownSvgWidth);
            this.groupBoxSvgPxSize.Controls.Add(this.label16);
            this.groupBoxSvgPxSize.Controls.Add(this.label17);
            this.groupBoxSvgPxSize.Controls.Add(this.label18);
            this.groupBoxSvgPxSize.Controls.Add(this.label19);
            this.groupBoxSvgPxSize.Location = new System.Drawing.Point(16, 28);
            this.groupBoxSvgPxSize.Name = "groupBoxSvgPxSize";
            this.groupBoxSvgPxSize.Size = new System.Drawing.Size(181, 142);
            this.groupBoxSvgPxSize.TabIndex = 0;
            this.groupBoxSvgPxSize.TabStop = false;
            this.groupBoxSvgPxSize.Text = "ピクセル サイズ";
            // 
            // numericUpDownSvgHeight
            // 
            this.numericUpDownSvgHeight.Location = new System.Drawing.Point(18, 90);
            this.numericUpDownSvgHeight.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownSvgHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSvgHeight.Name = "numericUpDownSvgHeight";
            this.numericUpDownSvgHeight.Size = new System.Drawing.Size(100, 19);
            this.numericUpDownSvgHeight.TabIndex = 4;
            this.numericUpDownSvgHeight.Value = new decimal(new int[] {
            768,
            0,
            0,
            0});
            // 
            // numericUpDownSvgWidth
            // 
            this.numericUpDownSvgWidth.Location = new System.Drawing.Point(18, 43);
            this.numericUpDownSvgWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownSvgWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSvgWidth.Name = "numericUpDownSvgWidth";
            this.numericUpDownSvgWidth.Size = new System.Drawing.Size(100, 19);
            this.numericUpDownSvgWidth.TabIndex = 1;
            this.numericUpDownSvgWidth.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(124, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 12);
            this.label16.TabIndex = 5;
            this.label16.Text = "ピクセル";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 75);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 12);
            this.label17.TabIndex = 3;
            this.label17.Text = "高さ：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(124, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "ピクセル";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(23, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "幅：";
            // 
            // TpOutWMF
            // 
            this.TpOutWMF.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutWMF.Controls.Add(this.groupBoxWmfFormat);
            this.TpOutWMF.Location = new System.Drawing.Point(4, 22);
            this.TpOutWMF.Name = "TpOutWMF";
            this.TpOutWMF.Size = new System.Drawing.Size(752, 423);
            this.TpOutWMF.TabIndex = 6;
            this.TpOutWMF.Text = "WMF出力";
            // 
            // groupBoxWmfFormat
            // 
            this.groupBoxWmfFormat.Controls.Add(this.groupBoxWmfBackColor);
            this.groupBoxWmfFormat.Controls.Add(this.groupBoxWmfPxSize);
            this.groupBoxWmfFormat.Controls.Add(this.groupBoxConfigWmfFormat);
            this.groupBoxWmfFormat.Location = new System.Drawing.Point(3, 3);
            this.groupBoxWmfFormat.Name = "groupBoxWmfFormat";
            this.groupBoxWmfFormat.Size = new System.Drawing.Size(746, 396);
            this.groupBoxWmfFormat.TabIndex = 0;
            this.groupBoxWmfFormat.TabStop = false;
            this.groupBoxWmfFormat.Text = "WMF 出力設定";
            // 
            // groupBoxWmfBackColor
            // 
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor5);
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor4);
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor3);
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor2);
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor1);
            this.groupBoxWmfBackColor.Controls.Add(this.radioButtonWmfBackColor0);
            this.groupBoxWmfBackColor.Location = new System.Drawing.Point(377, 28);
            this.groupBoxWmfBackColor.Name = "groupBoxWmfBackColor";
            this.groupBoxWmfBackColor.Size = new System.Drawing.Size(300, 180);
            this.groupBoxWmfBackColor.TabIndex = 2;
            this.groupBoxWmfBackColor.TabStop = false;
            this.groupBoxWmfBackColor.Text = "背景色設定：";
            // 
            // radioButtonWmfBackColor5
            // 
            this.radioButtonWmfBackColor5.AutoSize = true;
            this.radioButtonWmfBackColor5.Location = new System.Drawing.Point(16, 138);
            this.radioButtonWmfBackColor5.Name = "radioButtonWmfBackColor5";
            this.radioButtonWmfBackColor5.Size = new System.Drawing.Size(251, 16);
            this.radioButtonWmfBackColor5.TabIndex = 5;
            this.radioButtonWmfBackColor5.TabStop = true;
            this.radioButtonWmfBackColor5.Text = "暗い標準色で出力するが、背景色は出力しない";
            this.radioButtonWmfBackColor5.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmfBackColor4
            // 
            this.radioButtonWmfBackColor4.AutoSize = true;
            this.radioButtonWmfBackColor4.Location = new System.Drawing.Point(16, 116);
            this.radioButtonWmfBackColor4.Name = "radioButtonWmfBackColor4";
            this.radioButtonWmfBackColor4.Size = new System.Drawing.Size(220, 16);
            this.radioButtonWmfBackColor4.TabIndex = 4;
            this.radioButtonWmfBackColor4.TabStop = true;
            this.radioButtonWmfBackColor4.Text = "暗い標準色で出力し、背景色を出力する";
            this.radioButtonWmfBackColor4.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmfBackColor3
            // 
            this.radioButtonWmfBackColor3.AutoSize = true;
            this.radioButtonWmfBackColor3.Location = new System.Drawing.Point(16, 94);
            this.radioButtonWmfBackColor3.Name = "radioButtonWmfBackColor3";
            this.radioButtonWmfBackColor3.Size = new System.Drawing.Size(260, 16);
            this.radioButtonWmfBackColor3.TabIndex = 3;
            this.radioButtonWmfBackColor3.TabStop = true;
            this.radioButtonWmfBackColor3.Text = "明るい標準色で出力するが、背景色は出力しない";
            this.radioButtonWmfBackColor3.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmfBackColor2
            // 
            this.radioButtonWmfBackColor2.AutoSize = true;
            this.radioButtonWmfBackColor2.Location = new System.Drawing.Point(16, 72);
            this.radioButtonWmfBackColor2.Name = "radioButtonWmfBackColor2";
            this.radioButtonWmfBackColor2.Size = new System.Drawing.Size(229, 16);
            this.radioButtonWmfBackColor2.TabIndex = 2;
            this.radioButtonWmfBackColor2.TabStop = true;
            this.radioButtonWmfBackColor2.Text = "明るい標準色で出力し、背景色を出力する";
            this.radioButtonWmfBackColor2.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmfBackColor1
            // 
            this.radioButtonWmfBackColor1.AutoSize = true;
            this.radioButtonWmfBackColor1.Location = new System.Drawing.Point(16, 50);
            this.radioButtonWmfBackColor1.Name = "radioButtonWmfBackColor1";
            this.radioButtonWmfBackColor1.Size = new System.Drawing.Size(270, 16);
            this.radioButtonWmfBackColor1.TabIndex = 1;
            this.radioButtonWmfBackColor1.TabStop = true;
            this.radioButtonWmfBackColor1.Text = "図面の表示通りに出力するが、背景色は出力しない";
            this.radioButtonWmfBackColor1.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmfBackColor0
            // 
            this.radioButtonWmfBackColor0.AutoSize = true;
            this.radioButtonWmfBackColor0.Checked = true;
            this.radioButtonWmfBackColor0.Location = new System.Drawing.Point(16, 28);
            this.radioButtonWmfBackColor0.Name = "radioButtonWmfBackColor0";
            this.radioButtonWmfBackColor0.Size = new System.Drawing.Size(239, 16);
            this.radioButtonWmfBackColor0.TabIndex = 0;
            this.radioButtonWmfBackColor0.TabStop = true;
            this.radioButtonWmfBackColor0.Text = "図面の表示通りに出力し、背景色を出力する";
            this.radioButtonWmfBackColor0.UseVisualStyleBackColor = true;
            // 
            // groupBoxWmfPxSize
            // 
            this.groupBoxWmfPxSize.Controls.Add(this.numericUpDownWmfHeight);
            this.groupBoxWmfPxSize.Controls.Add(this.label20);
            this.groupBoxWmfPxSize.Controls.Add(this.numericUpDownWmfWidth);
            this.groupBoxWmfPxSize.Controls.Add(this.label21);
            this.groupBoxWmfPxSize.Controls.Add(this.label24);
            this.groupBoxWmfPxSize.Controls.Add(this.label25);
            this.groupBoxWmfPxSize.Location = new System.Drawing.Point(16, 28);
            this.groupBoxWmfPxSize.Name = "groupBoxWmfPxSize";
            this.groupBoxWmfPxSize.Size = new System.Drawing.Size(345, 138);
            this.groupBoxWmfPxSize.TabIndex = 1;
            this.groupBoxWmfPxSize.TabStop = false;
            this.groupBoxWmfPxSize.Text = "WMF データのサイズ（ディスプレイ解像度でのピクセル値相当）：";
            // 
            // numericUpDownWmfHeight
            // 
            this.numericUpDownWmfHeight.Location = new System.Drawing.Point(16, 90);
            this.numericUpDownWmfHeight.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownWmfHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownWmfHeight.Name = "numericUpDownWmfHeight";
            this.numericUpDownWmfHeight.Size = new System.Drawing.Size(100, 19);
            this.numericUpDownWmfHeight.TabIndex = 4;
            this.numericUpDownWmfHeight.Value = new decimal(new int[] {
            768,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(122, 93);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 12);
            this.label20.TabIndex = 5;
            this.label20.Text = "ピクセル";
            // 
            // numericUpDownWmfWidth
            // 
            this.numericUpDownWmfWidth.Location = new System.Drawing.Point(16, 43);
            this.numericUpDownWmfWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownWmfWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownWmfWidth.Name = "numericUpDownWmfWidth";
            this.numericUpDownWmfWidth.Size = new System.Drawing.Size(100, 19);
            this.numericUpDownWmfWidth.TabIndex = 1;
            this.numericUpDownWmfWidth.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 75);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 12);
            this.label21.TabIndex = 3;
            this.label21.Text = "高さ：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(122, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "ピクセル";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(23, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "幅：";
            // 
            // groupBoxConfigWmfFormat
            // 
            this.groupBoxConfigWmfFormat.Controls.Add(this.radioButtonEmf);
            this.groupBoxConfigWmfFormat.Controls.Add(this.radioButtonWmf);
            this.groupBoxConfigWmfFormat.Location = new System.Drawing.Point(16, 172);
            this.groupBoxConfigWmfFormat.Name = "groupBoxConfigWmfFormat";
            this.groupBoxConfigWmfFormat.Size = new System.Drawing.Size(345, 91);
            this.groupBoxConfigWmfFormat.TabIndex = 0;
            this.groupBoxConfigWmfFormat.TabStop = false;
            this.groupBoxConfigWmfFormat.Text = "出力フォーマット：";
            this.groupBoxConfigWmfFormat.Visible = false;
            // 
            // radioButtonEmf
            // 
            this.radioButtonEmf.AutoSize = true;
            this.radioButtonEmf.Location = new System.Drawing.Point(16, 50);
            this.radioButtonEmf.Name = "radioButtonEmf";
            this.radioButtonEmf.Size = new System.Drawing.Size(100, 16);
            this.radioButtonEmf.TabIndex = 1;
            this.radioButtonEmf.TabStop = true;
            this.radioButtonEmf.Text = "EMF フォーマット";
            this.radioButtonEmf.UseVisualStyleBackColor = true;
            // 
            // radioButtonWmf
            // 
            this.radioButtonWmf.AutoSize = true;
            this.radioButtonWmf.Checked = true;
            this.radioButtonWmf.Location = new System.Drawing.Point(16, 28);
            this.radioButtonWmf.Name = "radioButtonWmf";
            this.radioButtonWmf.Size = new System.Drawing.Size(102, 16);
            this.radioButtonWmf.TabIndex = 0;
            this.radioButtonWmf.TabStop = true;
            this.radioButtonWmf.Text = "WMF フォーマット";
            this.radioButtonWmf.UseVisualStyleBackColor = true;
            // 
            // TpOutDWF
            // 
            this.TpOutDWF.BackColor = System.Drawing.SystemColors.Control;
            this.TpOutDWF.Controls.Add(this.groupBox32);
            this.TpOutDWF.Location = new System.Drawing.Point(4, 22);
            this.TpOutDWF.Name = "TpOutDWF";
            this.TpOutDWF.Size = new System.Drawing.Size(752, 423);
            this.TpOutDWF.TabIndex = 7;
            this.TpOutDWF.Text = "DWF出力";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.groupBoxDwfFormat);
            this.groupBox32.Location = new System.Drawing.Point(3, 3);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(746, 396);
            this.groupBox32.TabIndex = 0;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "DWF 出力設定";
            // 
            // groupBoxDwfFormat
            // 
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormat3D);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatXPS);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatC4);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatC5_5);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatB4);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatB5_5);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatB6);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatA4);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatA5_5);
            this.groupBoxDwfFormat.Controls.Add(this.radioButtonDwfFormatA6);
            this.groupBoxDwfFormat.Location = new System.Drawing.Point(16, 28);
            this.groupBoxDwfFormat.Name = "groupBoxDwfFormat";
            this.groupBoxDwfFormat.Size = new System.Drawing.Size(457, 198);
            this.groupBoxDwfFormat.TabIndex = 0;
            this.groupBoxDwfFormat.TabStop = false;
            this.groupBoxDwfFormat.Text = "DWF フォーマット：";
            // 
            // radioButtonDwfFormat3D
            // 
            this.radioButtonDwfFormat3D.AutoSize = true;
            this.radioButtonDwfFormat3D.Location = new System.Drawing.Point(215, 158);
            this.radioButtonDwfFormat3D.Name = "radioButtonDwfFormat3D";
            this.radioButtonDwfFormat3D.Size = new System.Drawing.Size(119, 16);
            this.radioButtonDwfFormat3D.TabIndex = 9;
            this.radioButtonDwfFormat3D.TabStop = true;
            this.radioButtonDwfFormat3D.Text = "3D DWF フォーマット";
            this.radioButtonDwfFormat3D.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatXPS
            // 
            this.radioButtonDwfFormatXPS.AutoSize = true;
            this.radioButtonDwfFormatXPS.Checked = true;
            this.radioButtonDwfFormatXPS.Location = new System.Drawing.Point(16, 28);
            this.radioButtonDwfFormatXPS.Name = "radioButtonDwfFormatXPS";
            this.radioButtonDwfFormatXPS.Size = new System.Drawing.Size(107, 16);
            this.radioButtonDwfFormatXPS.TabIndex = 0;
            this.radioButtonDwfFormatXPS.TabStop = true;
            this.radioButtonDwfFormatXPS.Text = "DWFx フォーマット";
            this.radioButtonDwfFormatXPS.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatC4
            // 
            this.radioButtonDwfFormatC4.AutoSize = true;
            this.radioButtonDwfFormatC4.Location = new System.Drawing.Point(215, 126);
            this.radioButtonDwfFormatC4.Name = "radioButtonDwfFormatC4";
            this.radioButtonDwfFormatC4.Size = new System.Drawing.Size(204, 16);
            this.radioButtonDwfFormatC4.TabIndex = 8;
            this.radioButtonDwfFormatC4.TabStop = true;
            this.radioButtonDwfFormatC4.Text = "圧縮バイナリーフォーマット (Version 4)";
            this.radioButtonDwfFormatC4.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatC5_5
            // 
            this.radioButtonDwfFormatC5_5.AutoSize = true;
            this.radioButtonDwfFormatC5_5.Location = new System.Drawing.Point(215, 104);
            this.radioButtonDwfFormatC5_5.Name = "radioButtonDwfFormatC5_5";
            this.radioButtonDwfFormatC5_5.Size = new System.Drawing.Size(212, 16);
            this.radioButtonDwfFormatC5_5.TabIndex = 7;
            this.radioButtonDwfFormatC5_5.TabStop = true;
            this.radioButtonDwfFormatC5_5.Text = "圧縮バイナリーフォーマット (Version 5.5)";
            this.radioButtonDwfFormatC5_5.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatB4
            // 
            this.radioButtonDwfFormatB4.AutoSize = true;
            this.radioButtonDwfFormatB4.Location = new System.Drawing.Point(215, 72);
            this.radioButtonDwfFormatB4.Name = "radioButtonDwfFormatB4";
            this.radioButtonDwfFormatB4.Size = new System.Drawing.Size(216, 16);
            this.radioButtonDwfFormatB4.TabIndex = 6;
            this.radioButtonDwfFormatB4.TabStop = true;
            this.radioButtonDwfFormatB4.Text = "非圧縮バイナリーフォーマット (Version 4)";
            this.radioButtonDwfFormatB4.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatB5_5
            // 
            this.radioButtonDwfFormatB5_5.AutoSize = true;
            this.radioButtonDwfFormatB5_5.Location = new System.Drawing.Point(215, 50);
            this.radioButtonDwfFormatB5_5.Name = "radioButtonDwfFormatB5_5";
            this.radioButtonDwfFormatB5_5.Size = new System.Drawing.Size(224, 16);
            this.radioButtonDwfFormatB5_5.TabIndex = 5;
            this.radioButtonDwfFormatB5_5.TabStop = true;
            this.radioButtonDwfFormatB5_5.Text = "非圧縮バイナリーフォーマット (Version 5.5)";
            this.radioButtonDwfFormatB5_5.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatB6
            // 
            this.radioButtonDwfFormatB6.AutoSize = true;
            this.radioButtonDwfFormatB6.Location = new System.Drawing.Point(215, 28);
            this.radioButtonDwfFormatB6.Name = "radioButtonDwfFormatB6";
            this.radioButtonDwfFormatB6.Size = new System.Drawing.Size(216, 16);
            this.radioButtonDwfFormatB6.TabIndex = 4;
            this.radioButtonDwfFormatB6.TabStop = true;
            this.radioButtonDwfFormatB6.Text = "非圧縮バイナリーフォーマット (Version 6)";
            this.radioButtonDwfFormatB6.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatA4
            // 
            this.radioButtonDwfFormatA4.AutoSize = true;
            this.radioButtonDwfFormatA4.Location = new System.Drawing.Point(16, 104);
            this.radioButtonDwfFormatA4.Name = "radioButtonDwfFormatA4";
            this.radioButtonDwfFormatA4.Size = new System.Drawing.Size(170, 16);
            this.radioButtonDwfFormatA4.TabIndex = 3;
            this.radioButtonDwfFormatA4.TabStop = true;
            this.radioButtonDwfFormatA4.Text = "テキストフォーマット (Version 4)";
            this.radioButtonDwfFormatA4.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatA5_5
            // 
            this.radioButtonDwfFormatA5_5.AutoSize = true;
            this.radioButtonDwfFormatA5_5.Location = new System.Drawing.Point(16, 82);
            this.radioButtonDwfFormatA5_5.Name = "radioButtonDwfFormatA5_5";
            this.radioButtonDwfFormatA5_5.Size = new System.Drawing.Size(178, 16);
            this.radioButtonDwfFormatA5_5.TabIndex = 2;
            this.radioButtonDwfFormatA5_5.TabStop = true;
            this.radioButtonDwfFormatA5_5.Text = "テキストフォーマット (Version 5.5)";
            this.radioButtonDwfFormatA5_5.UseVisualStyleBackColor = true;
            // 
            // radioButtonDwfFormatA6
            // 
            this.radioButtonDwfFormatA6.AutoSize = true;
            this.radioButtonDwfFormatA6.Location = new System.Drawing.Point(16, 60);
            this.radioButtonDwfFormatA6.Name = "radioButtonDwfFormatA6";
            this.radioButtonDwfFormatA6.Size = new System.Drawing.Size(170, 16);
            this.radioButtonDwfFormatA6.TabIndex = 1;
            this.radioButtonDwfFormatA6.TabStop = true;
            this.radioButtonDwfFormatA6.Text = "テキストフォーマット (Version 6)";
            this.radioButtonDwfFormatA6.UseVisualStyleBackColor = true;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 502);
            this.Controls.Add(this.buttonClearConfig);
            this.Controls.Add(this.buttonCancelConfig);
            this.Controls.Add(this.buttonOKConfig);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "変換設定";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConfigForm_KeyPress);
            this.TpOutJWW.ResumeLayout(false);
            this.TpOutDWG.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxDxfOpt.ResumeLayout(false);
            this.groupBoxDxfOpt.PerformLayout();
            this.groupBoxDwgVersion.ResumeLayout(false);
            this.groupBoxDwgVersion.PerformLayout();
            this.TpBasic.ResumeLayout(false);
            this.groupBoxPrefix.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBoxDefaultFolder.ResumeLayout(false);
            this.groupBoxDefaultFolder.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TpOutSXF.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBoxSxfInOut.ResumeLayout(false);
            this.groupBoxSxfFormat.ResumeLayout(false);
            this.groupBoxSxfFormat.PerformLayout();
            this.TpInSXF.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.TpInJWW.ResumeLayout(false);
            this.TpOutIMG.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBoxOutputRange.ResumeLayout(false);
            this.groupBoxOutputRange.PerformLayout();
            this.groupBoxImageExtension.ResumeLayout(false);
            this.groupBoxImageExtension.PerformLayout();
            this.groupBoxImageBackgroundColor.ResumeLayout(false);
            this.groupBoxImageBackgroundColor.PerformLayout();
            this.groupBoxImageBit.ResumeLayout(false);
            this.groupBoxImageBit.PerformLayout();
            this.groupBoxImageStyle.ResumeLayout(false);
            this.groupBoxImageStyle.PerformLayout();
            this.groupBoxPxSize.ResumeLayout(false);
            this.groupBoxPxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageWidth)).EndInit();
            this.TpOutPDF.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.groupBoxPdfCompOp.ResumeLayout(false);
            this.groupBoxPdfDpi.ResumeLayout(false);
            this.groupBoxPdfDpi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfMonoDpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfColorBitDpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfVectorDpi)).EndInit();
            this.groupBoxPdfColorConfig.ResumeLayout(false);
            this.groupBoxPdfOutputFlag.ResumeLayout(false);
            this.groupBoxPdfCustom.ResumeLayout(false);
            this.groupBoxPdfCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPdfWidth)).EndInit();
            this.groupBoxPdfPaperSize.ResumeLayout(false);
            this.groupBoxPdfPaperSize.PerformLayout();
            this.groupBoxPdfBackgroundColor.ResumeLayout(false);
            this.groupBoxPdfBackgroundColor.PerformLayout();
            this.TpOutSVG.ResumeLayout(false);
            this.groupBox30.ResumeLayout(false);
            this.groupBoxSvgPxSize.ResumeLayout(false);
            this.groupBoxSvgPxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSvgHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSvgWidth)).EndInit();
            this.TpOutWMF.ResumeLayout(false);
            this.groupBoxWmfFormat.ResumeLayout(false);
            this.groupBoxWmfBackColor.ResumeLayout(false);
            this.groupBoxWmfBackColor.PerformLayout();
            this.groupBoxWmfPxSize.ResumeLayout(false);
            this.groupBoxWmfPxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWmfHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWmfWidth)).EndInit();
            this.groupBoxConfigWmfFormat.ResumeLayout(false);
            this.groupBoxConfigWmfFormat.PerformLayout();
            this.TpOutDWF.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBoxDwfFormat.ResumeLayout(false);
            this.groupBoxDwfFormat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        //Dwgファイルを読み込んで出力する際の出力設定
        public static string dwgVersion { get; set; } = Properties.Settings.Default.dwgVersion;

        // フォーム間の受け渡し用
        public static string imageExtension { get; set; } = Properties.Settings.Default.imageExtension;
        // 画像出力の出力範囲設定
        public static string outputRange { get; set; } = Properties.Settings.Default.outputRange;
        // 画像出力の色深さ設定
        public static string imageBit { get; set; } = Properties.Settings.Default.imageBit;
        public static string SaveImageWidth { get; set; } = Properties.Settings.Default.SaveImageWidth;
        public static string SaveImageHeight { get; set; } = Properties.Settings.Default.SaveImageHeight;
        public static string SaveImageStyle { get; set; } = Properties.Settings.Default.SaveImageStyle;
        public static string ImageBackgroundColor { get; set; } = Properties.Settings.Default.ImageBackgroundColor;
        public static string PdfBackgroundColor { get; set; } = Properties.Settings.Default.PdfBackgroundColor;
        private System.Windows.Forms.Button buttonOKConfig;
        private System.Windows.Forms.Button buttonCancelConfig;
        private System.Windows.Forms.Button buttonClearConfig;
        private System.Windows.Forms.TabPage TpOutJWW;
        private RalnoVo.ConverterConfig.ConfigDwgToJwwPanel pnlDwgToJww;
        private System.Windows.Forms.TabPage TpOutDWF;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.GroupBox groupBoxDwfFormat;
        private System.Windows.Forms.RadioButton radioButtonDwfFormat3D;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatXPS;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatC4;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatC5_5;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatB4;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatB5_5;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatB6;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatA4;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatA5_5;
        private System.Windows.Forms.RadioButton radioButtonDwfFormatA6;
        private System.Windows.Forms.TabPage TpOutWMF;
        private System.Windows.Forms.GroupBox groupBoxWmfFormat;
        private System.Windows.Forms.GroupBox groupBoxWmfBackColor;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor5;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor4;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor3;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor2;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor1;
        private System.Windows.Forms.RadioButton radioButtonWmfBackColor0;
        private System.Windows.Forms.GroupBox groupBoxWmfPxSize;
        private System.Windows.Forms.NumericUpDown numericUpDownWmfHeight;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numericUpDownWmfWidth;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBoxConfigWmfFormat;
        private System.Windows.Forms.RadioButton radioButtonEmf;
        private System.Windows.Forms.RadioButton radioButtonWmf;
        private System.Windows.Forms.TabPage TpOutSVG;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.GroupBox groupBoxSvgPxSize;
        private System.Windows.Forms.NumericUpDown numericUpDownSvgHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownSvgWidth;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage TpOutPDF;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.GroupBox groupBoxPdfCompOp;
        private System.Windows.Forms.ComboBox comboBoxPdfCompOp;
        private System.Windows.Forms.GroupBox groupBoxPdfDpi;
        private System.Windows.Forms.NumericUpDown numericUpDownPdfMonoDpi;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numericUpDownPdfColorBitDpi;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numericUpDownPdfVectorDpi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBoxPdfColorConfig;
        private System.Windows.Forms.ComboBox comboBoxPdfColorConfig;
        private System.Windows.Forms.GroupBox groupBoxPdfOutputFlag;
        private System.Windows.Forms.Button buttonLoadPdfOutputFlag;
        private System.Windows.Forms.GroupBox groupBoxPdfCustom;
        private System.Windows.Forms.NumericUpDown numericUpDownPdfHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownPdfWidth;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxPdfPaperSize;
        private System.Windows.Forms.ComboBox comboBoxPdfPaperSize;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TabPage TpOutIMG;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.GroupBox groupBoxImageExtension;
        private System.Windows.Forms.RadioButton radioButtonGif;
        private System.Windows.Forms.RadioButton radioButtonJpg;
        private System.Windows.Forms.RadioButton radioButtonTif;
        private System.Windows.Forms.RadioButton radioButtonPng;
        private System.Windows.Forms.RadioButton radioButtonBmp;
        private System.Windows.Forms.GroupBox groupBoxImageStyle;
        private System.Windows.Forms.CheckBox checkBoxImageStyle;
        private System.Windows.Forms.GroupBox groupBoxPxSize;
        private System.Windows.Forms.NumericUpDown numericUpDownImageHeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownImageWidth;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBoxImageBit;
        private System.Windows.Forms.RadioButton radioButton24bit;
        private System.Windows.Forms.RadioButton radioButton8bit;
        private System.Windows.Forms.RadioButton radioButton1bit;
        private System.Windows.Forms.GroupBox groupBoxOutputRange;
        private System.Windows.Forms.RadioButton radioButtonExtendImage;
        private System.Windows.Forms.RadioButton radioButtonCurrentImage;
        private System.Windows.Forms.TabPage TpInJWW;
        private RalnoVo.ConverterConfig.ConfigJwwToDwgPanel pnlJwwToDwg;
        private System.Windows.Forms.TabPage TpOutSXF;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.GroupBox groupBoxSxfInOut;
        private System.Windows.Forms.Button buttonSxfIn;
        private System.Windows.Forms.Button buttonSxfOut;
        private System.Windows.Forms.GroupBox groupBoxSxfFormat;
        private System.Windows.Forms.RadioButton radioButtonSFC;
        private System.Windows.Forms.RadioButton radioButtonP21;
        private System.Windows.Forms.TabPage TpOutDWG;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBoxDxfOpt;
        private System.Windows.Forms.RadioButton radioButtonTextDxf;
        private System.Windows.Forms.RadioButton radioButtonBinaryDxf;
        private System.Windows.Forms.GroupBox groupBoxDwgVersion;
        private System.Windows.Forms.RadioButton radioButton2018dwg;
        private System.Windows.Forms.RadioButton radioButtonR12dxf;
        private System.Windows.Forms.RadioButton radioButton2013dwg;
        private System.Windows.Forms.RadioButton radioButtonR13dxf;
        private System.Windows.Forms.RadioButton radioButton2010dwg;
        private System.Windows.Forms.RadioButton radioButtonR14dxf;
        private System.Windows.Forms.RadioButton radioButton2007dwg;
        private System.Windows.Forms.RadioButton radioButton2000dxf;
        private System.Windows.Forms.RadioButton radioButton2004dwg;
        private System.Windows.Forms.RadioButton radioButton2004dxf;
        private System.Windows.Forms.RadioButton radioButton2000dwg;
        private System.Windows.Forms.RadioButton radioButton2007dxf;
        private System.Windows.Forms.RadioButton radioButtonR14dwg;
        private System.Windows.Forms.RadioButton radioButton2010dxf;
        private System.Windows.Forms.RadioButton radioButtonR13dwg;
        private System.Windows.Forms.RadioButton radioButton2013dxf;
        private System.Windows.Forms.RadioButton radioButtonR12dwg;
        private System.Windows.Forms.RadioButton radioButton2018dxf;
        private System.Windows.Forms.TabPage TpBasic;
        private System.Windows.Forms.GroupBox groupBoxPrefix;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.CheckBox chkPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.GroupBox groupBoxDefaultFolder;
        private System.Windows.Forms.TextBox textBoxDefaultFolder;
        private System.Windows.Forms.Button buttonDefaultFolder;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBoxPdfBackgroundColor;
        private System.Windows.Forms.RadioButton radioButtonPdfBlack;
        private System.Windows.Forms.RadioButton radioButtonPdfWhite;
        private System.Windows.Forms.CheckBox chkSuffix;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.TabPage TpInSXF;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBoxImageBackgroundColor;
        private System.Windows.Forms.RadioButton radioButtonBlack;
        private System.Windows.Forms.RadioButton radioButtonWhite;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkNameDelete;
        private System.Windows.Forms.CheckBox chkBlockExplode;
        // インスタンスの生成
        private PdfExportConfigForm form = new PdfExportConfigForm();
    }
}
