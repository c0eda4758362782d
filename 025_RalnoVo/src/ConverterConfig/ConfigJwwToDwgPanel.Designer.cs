namespace RalnoVo.ConverterConfig {
    partial class ConfigJwwToDwgPanel {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.gbText = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTextHeightScale = new System.Windows.Forms.TextBox();
            this.cmbTextAlignment = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkZeroPitchMText = new System.Windows.Forms.CheckBox();
            this.cmbText = new System.Windows.Forms.ComboBox();
            this.gbLayer = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLayerTarget = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbLayerName = new System.Windows.Forms.ComboBox();
            this.chkIgnoreDuplicateLayer = new System.Windows.Forms.CheckBox();
            this.gbScale = new System.Windows.Forms.GroupBox();
            this.txtScaleFactor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tcJwwToDwg = new System.Windows.Forms.TabControl();
            this.tpLineType = new System.Windows.Forms.TabPage();
            this.txtLineTypePatternPitchScale = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkUseDxfLineType = new System.Windows.Forms.CheckBox();
            this.tpColor = new System.Windows.Forms.TabPage();
            this.chkByBlockJws = new System.Windows.Forms.CheckBox();
            this.tpLineWeight = new System.Windows.Forms.TabPage();
            this.dgvLineWeight = new System.Windows.Forms.DataGridView();
            this.colLineWeightName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineWeightMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineWeightMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineWeightOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineWeightDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbLineWeight = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnBrowseLineWeightDefinition = new System.Windows.Forms.Button();
            this.cmbPrinterResolution = new System.Windows.Forms.ComboBox();
            this.txtLineWeightConfigPath = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox12.SuspendLayout();
            this.gbText.SuspendLayout();
            this.gbLayer.SuspendLayout();
            this.gbScale.SuspendLayout();
            this.tcJwwToDwg.SuspendLayout();
            this.tpLineType.SuspendLayout();
            this.tpColor.SuspendLayout();
            this.tpLineWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineWeight)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.gbText);
            this.groupBox12.Controls.Add(this.gbLayer);
            this.groupBox12.Controls.Add(this.gbScale);
            this.groupBox12.Controls.Add(this.tcJwwToDwg);
            this.groupBox12.Location = new System.Drawing.Point(3, 2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(746, 398);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "JW_CAD 入力設定";
            // 
            // gbText
            // 
            this.gbText.Controls.Add(this.label6);
            this.gbText.Controls.Add(this.txtTextHeightScale);
            this.gbText.Controls.Add(this.cmbTextAlignment);
            this.gbText.Controls.Add(this.label10);
            this.gbText.Controls.Add(this.label7);
            this.gbText.Controls.Add(this.chkZeroPitchMText);
            this.gbText.Controls.Add(this.cmbText);
            this.gbText.Location = new System.Drawing.Point(16, 230);
            this.gbText.Name = "gbText";
            this.gbText.Size = new System.Drawing.Size(287, 153);
            this.gbText.TabIndex = 3;
            this.gbText.TabStop = false;
            this.gbText.Text = "文字";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "テキストの位置合わせ";
            // 
            // txtTextHeightScale
            // 
            this.txtTextHeightScale.Location = new System.Drawing.Point(97, 52);
            this.txtTextHeightScale.Name = "txtTextHeightScale";
            this.txtTextHeightScale.Size = new System.Drawing.Size(71, 19);
            this.txtTextHeightScale.TabIndex = 3;
            // 
            // cmbTextAlignment
            // 
            this.cmbTextAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextAlignment.FormattingEnabled = true;
            this.cmbTextAlignment.Location = new System.Drawing.Point(127, 116);
            this.cmbTextAlignment.Name = "cmbTextAlignment";
            this.cmbTextAlignment.Size = new System.Drawing.Size(139, 20);
            this.cmbTextAlignment.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "高さの係数";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "生成オプション";
            // 
            // chkZeroPitchMText
            // 
            this.chkZeroPitchMText.AutoSize = true;
            this.chkZeroPitchMText.Location = new System.Drawing.Point(16, 86);
            this.chkZeroPitchMText.Name = "chkZeroPitchMText";
            this.chkZeroPitchMText.Size = new System.Drawing.Size(153, 16);
            this.chkZeroPitchMText.TabIndex = 4;
            this.chkZeroPitchMText.Text = "マルチテキストの幅を0にする";
            this.chkZeroPitchMText.UseVisualStyleBackColor = true;
            // 
            // cmbText
            // 
            this.cmbText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbText.FormattingEnabled = true;
            this.cmbText.Location = new System.Drawing.Point(97, 20);
            this.cmbText.Name = "cmbText";
            this.cmbText.Size = new System.Drawing.Size(169, 20);
            this.cmbText.TabIndex = 1;
            // 
            // gbLayer
            // 
            this.gbLayer.Controls.Add(this.label5);
            this.gbLayer.Controls.Add(this.cmbLayerTarget);
            this.gbLayer.Controls.Add(this.label4);
            this.gbLayer.Controls.Add(this.cmbLayerName);
            this.gbLayer.Controls.Add(this.chkIgnoreDuplicateLayer);
            this.gbLayer.Location = new System.Drawing.Point(16, 106);
            this.gbLayer.Name = "gbLayer";
            this.gbLayer.Size = new System.Drawing.Size(287, 118);
            this.gbLayer.TabIndex = 2;
            this.gbLayer.TabStop = false;
            this.gbLayer.Text = "レイヤー";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "レイヤーの作成";
            // 
            // cmbLayerTarget
            // 
            this.cmbLayerTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayerTarget.FormattingEnabled = true;
            this.cmbLayerTarget.Location = new System.Drawing.Point(97, 48);
            this.cmbLayerTarget.Name = "cmbLayerTarget";
            this.cmbLayerTarget.Size = new System.Drawing.Size(173, 20);
            this.cmbLayerTarget.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "名前オプション";
            // 
            // cmbLayerName
            // 
            this.cmbLayerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayerName.FormattingEnabled = true;
            this.cmbLayerName.Location = new System.Drawing.Point(97, 18);
            this.cmbLayerName.Name = "cmbLayerName";
            this.cmbLayerName.Size = new System.Drawing.Size(173, 20);
            this.cmbLayerName.TabIndex = 1;
            // 
            // chkIgnoreDuplicateLayer
            // 
            this.chkIgnoreDuplicateLayer.AutoSize = true;
            this.chkIgnoreDuplicateLayer.Location = new System.Drawing.Point(45, 81);
            this.chkIgnoreDuplicateLayer.Name = "chkIgnoreDuplicateLayer";
            this.chkIgnoreDuplicateLayer.Size = new System.Drawing.Size(225, 16);
            this.chkIgnoreDuplicateLayer.TabIndex = 4;
            this.chkIgnoreDuplicateLayer.Text = "レイヤー番号が重複する画層を作成しない";
            this.chkIgnoreDuplicateLayer.UseVisualStyleBackColor = true;
            // 
            // gbScale
            // 
            this.gbScale.Controls.Add(this.label1);
            this.gbScale.Controls.Add(this.txtScaleFactor);
            this.gbScale.Controls.Add(this.label3);
            this.gbScale.Controls.Add(this.cmbScale);
            this.gbScale.Controls.Add(this.label8);
            this.gbScale.Location = new System.Drawing.Point(16, 28);
            this.gbScale.Name = "gbScale";
            this.gbScale.Size = new System.Drawing.Size(471, 72);
            this.gbScale.TabIndex = 1;
            this.gbScale.TabStop = false;
            this.gbScale.Text = "図形の寸法";
            // 
            // txtScaleFactor
            // 
            this.txtScaleFactor.Location = new System.Drawing.Point(165, 45);
            this.txtScaleFactor.Name = "txtScaleFactor";
            this.txtScaleFactor.Size = new System.Drawing.Size(52, 19);
            this.txtScaleFactor.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(138, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "1 /";
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(97, 19);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(353, 20);
            this.cmbScale.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(100, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "倍率";
            // 
            // tcJwwToDwg
            // 
            this.tcJwwToDwg.Controls.Add(this.tpLineType);
            this.tcJwwToDwg.Controls.Add(this.tpColor);
            this.tcJwwToDwg.Controls.Add(this.tpLineWeight);
            this.tcJwwToDwg.Location = new System.Drawing.Point(309, 106);
            this.tcJwwToDwg.Name = "tcJwwToDwg";
            this.tcJwwToDwg.SelectedIndex = 0;
            this.tcJwwToDwg.Size = new System.Drawing.Size(431, 281);
            this.tcJwwToDwg.TabIndex = 4;
            // 
            // tpLineType
            // 
            this.tpLineType.Controls.Add(this.txtLineTypePatternPitchScale);
            this.tpLineType.Controls.Add(this.label11);
            this.tpLineType.Controls.Add(this.chkUseDxfLineType);
            this.tpLineType.Location = new System.Drawing.Point(4, 22);
            this.tpLineType.Name = "tpLineType";
            this.tpLineType.Padding = new System.Windows.Forms.Padding(3);
            this.tpLineType.Size = new System.Drawing.Size(423, 255);
            this.tpLineType.TabIndex = 0;
            this.tpLineType.Text = "線種";
            this.tpLineType.UseVisualStyleBackColor = true;
            // 
            // txtLineTypePatternPitchScale
            // 
            this.txtLineTypePatternPitchScale.Location = new System.Drawing.Point(130, 29);
            this.txtLineTypePatternPitchScale.Name = "txtLineTypePatternPitchScale";
            this.txtLineTypePatternPitchScale.Size = new System.Drawing.Size(71, 19);
            this.txtLineTypePatternPitchScale.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "線種パターン間隔係数";
            // 
            // chkUseDxfLineType
            // 
            this.chkUseDxfLineType.AutoSize = true;
            this.chkUseDxfLineType.Location = new System.Drawing.Point(14, 10);
            this.chkUseDxfLineType.Name = "chkUseDxfLineType";
            this.chkUseDxfLineType.Size = new System.Drawing.Size(198, 16);
            this.chkUseDxfLineType.TabIndex = 0;
            this.chkUseDxfLineType.Text = "JW_CADのDXF出力の線種名を使う";
            this.chkUseDxfLineType.UseVisualStyleBackColor = true;
            // 
            // tpColor
            // 
            this.tpColor.Controls.Add(this.chkByBlockJws);
            this.tpColor.Location = new System.Drawing.Point(4, 22);
            this.tpColor.Name = "tpColor";
            this.tpColor.Padding = new System.Windows.Forms.Padding(3);
            this.tpColor.Size = new System.Drawing.Size(423, 255);
            this.tpColor.TabIndex = 1;
            this.tpColor.Text = "色";
            this.tpColor.UseVisualStyleBackColor = true;
            // 
            // chkByBlockJws
            // 
            this.chkByBlockJws.AutoSize = true;
            this.chkByBlockJws.Location = new System.Drawing.Point(15, 10);
            this.chkByBlockJws.Name = "chkByBlockJws";
            this.chkByBlockJws.Size = new System.Drawing.Size(207, 16);
            this.chkByBlockJws.TabIndex = 0;
            this.chkByBlockJws.Text = "JWS読み込み時の色をByBlockにする";
            this.chkByBlockJws.UseVisualStyleBackColor = true;
            // 
            // tpLineWeight
            // 
            this.tpLineWeight.Controls.Add(this.dgvLineWeight);
            this.tpLineWeight.Controls.Add(this.cmbLineWeight);
            this.tpLineWeight.Controls.Add(this.label26);
            this.tpLineWeight.Controls.Add(this.btnBrowseLineWeightDefinition);
            this.tpLineWeight.Controls.Add(this.cmbPrinterResolution);
            this.tpLineWeight.Controls.Add(this.txtLineWeightConfigPath);
            this.tpLineWeight.Controls.Add(this.label23);
            this.tpLineWeight.Controls.Add(this.label22);
            this.tpLineWeight.Location = new System.Drawing.Point(4, 22);
            this.tpLineWeight.Name = "tpLineWeight";
            this.tpLineWeight.Padding = new System.Windows.Forms.Padding(3);
            this.tpLineWeight.Size = new System.Drawing.Size(423, 255);
            this.tpLineWeight.TabIndex = 2;
            this.tpLineWeight.Text = "線幅";
            this.tpLineWeight.UseVisualStyleBackColor = true;
            // 
            // dgvLineWeight
            // 
            this.dgvLineWeight.AllowUserToAddRows = false;
            this.dgvLineWeight.AllowUserToDeleteRows = false;
            this.dgvLineWeight.AllowUserToResizeRows = false;
            this.dgvLineWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLineWeight.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLineWeight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLineWeight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLineWeight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLineWeightName,
            this.colLineWeightMin,
            this.colLineWeightMax,
            this.colLineWeightOutput,
            this.colLineWeightDisplay});
            this.dgvLineWeight.Location = new System.Drawing.Point(95, 86);
            this.dgvLineWeight.Name = "dgvLineWeight";
            this.dgvLineWeight.ReadOnly = true;
            this.dgvLineWeight.RowHeadersVisible = false;
            this.dgvLineWeight.RowTemplate.Height = 21;
            this.dgvLineWeight.Size = new System.Drawing.Size(310, 159);
            this.dgvLineWeight.TabIndex = 7;
            // 
            // colLineWeightName
            // 
            this.colLineWeightName.DataPropertyName = "LineWeight";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLineWeightName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colLineWeightName.HeaderText = "線幅値";
            this.colLineWeightName.Name = "colLineWeightName";
            this.colLineWeightName.ReadOnly = true;
            this.colLineWeightName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLineWeightMin
            // 
            this.colLineWeightMin.DataPropertyName = "Minimum";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLineWeightMin.DefaultCellStyle = dataGridViewCellStyle3;
            this.colLineWeightMin.FillWeight = 50F;
            this.colLineWeightMin.HeaderText = "最小値";
            this.colLineWeightMin.Name = "colLineWeightMin";
            this.colLineWeightMin.ReadOnly = true;
            this.colLineWeightMin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLineWeightMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLineWeightMax
            // 
            this.colLineWeightMax.DataPropertyName = "Maximum";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLineWeightMax.DefaultCellStyle = dataGridViewCellStyle4;
            this.colLineWeightMax.FillWeight = 50F;
            this.colLineWeightMax.HeaderText = "最大値";
            this.colLineWeightMax.Name = "colLineWeightMax";
            this.colLineWeightMax.ReadOnly = true;
            this.colLineWeightMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLineWeightOutput
            // 
            this.colLineWeightOutput.DataPropertyName = "Output";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLineWeightOutput.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLineWeightOutput.FillWeight = 50F;
            this.colLineWeightOutput.HeaderText = "出力幅";
            this.colLineWeightOutput.Name = "colLineWeightOutput";
            this.colLineWeightOutput.ReadOnly = true;
            this.colLineWeightOutput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLineWeightDisplay
            // 
            this.colLineWeightDisplay.DataPropertyName = "Display";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLineWeightDisplay.DefaultCellStyle = dataGridViewCellStyle6;
            this.colLineWeightDisplay.FillWeight = 50F;
            this.colLineWeightDisplay.HeaderText = "表示幅";
            this.colLineWeightDisplay.Name = "colLineWeightDisplay";
            this.colLineWeightDisplay.ReadOnly = true;
            this.colLineWeightDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmbLineWeight
            // 
            this.cmbLineWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWeight.FormattingEnabled = true;
            this.cmbLineWeight.Location = new System.Drawing.Point(95, 35);
            this.cmbLineWeight.Name = "cmbLineWeight";
            this.cmbLineWeight.Size = new System.Drawing.Size(110, 20);
            this.cmbLineWeight.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(14, 38);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 2;
            this.label26.Text = "設定";
            // 
            // btnBrowseLineWeightDefinition
            // 
            this.btnBrowseLineWeightDefinition.Location = new System.Drawing.Point(378, 61);
            this.btnBrowseLineWeightDefinition.Name = "btnBrowseLineWeightDefinition";
            this.btnBrowseLineWeightDefinition.Size = new System.Drawing.Size(29, 19);
            this.btnBrowseLineWeightDefinition.TabIndex = 6;
            this.btnBrowseLineWeightDefinition.Text = "...";
            this.btnBrowseLineWeightDefinition.UseVisualStyleBackColor = true;
            this.btnBrowseLineWeightDefinition.Click += new System.EventHandler(this.BtnBrowseLineWeightDefinition_Click);
            // 
            // cmbPrinterResolution
            // 
            this.cmbPrinterResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterResolution.FormattingEnabled = true;
            this.cmbPrinterResolution.Location = new System.Drawing.Point(95, 9);
            this.cmbPrinterResolution.Name = "cmbPrinterResolution";
            this.cmbPrinterResolution.Size = new System.Drawing.Size(110, 20);
            this.cmbPrinterResolution.TabIndex = 1;
            // 
            // txtLineWeightConfigPath
            // 
            this.txtLineWeightConfigPath.Location = new System.Drawing.Point(95, 61);
            this.txtLineWeightConfigPath.Name = "txtLineWeightConfigPath";
            this.txtLineWeightConfigPath.ReadOnly = true;
            this.txtLineWeightConfigPath.Size = new System.Drawing.Size(286, 19);
            this.txtLineWeightConfigPath.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(14, 64);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "設定ファイル";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(14, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "プリンタ解像度";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "オプション";
            // 
            // ConfigJwwToDwgPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox12);
            this.Name = "ConfigJwwToDwgPanel";
            this.Size = new System.Drawing.Size(752, 402);
            this.groupBox12.ResumeLayout(false);
            this.gbText.ResumeLayout(false);
            this.gbText.PerformLayout();
            this.gbLayer.ResumeLayout(false);
            this.gbLayer.PerformLayout();
            this.gbScale.ResumeLayout(false);
            this.gbScale.PerformLayout();
            this.tcJwwToDwg.ResumeLayout(false);
            this.tpLineType.ResumeLayout(false);
            this.tpLineType.PerformLayout();
            this.tpColor.ResumeLayout(false);
            this.tpColor.PerformLayout();
            this.tpLineWeight.ResumeLayout(false);
            this.tpLineWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineWeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox gbText;
        private System.Windows.Forms.TextBox txtTextHeightScale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkZeroPitchMText;
        private System.Windows.Forms.GroupBox gbLayer;
        private System.Windows.Forms.CheckBox chkIgnoreDuplicateLayer;
        private System.Windows.Forms.GroupBox gbScale;
        private System.Windows.Forms.ComboBox cmbLayerName;
        private System.Windows.Forms.ComboBox cmbScale;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabControl tcJwwToDwg;
        private System.Windows.Forms.TabPage tpLineType;
        private System.Windows.Forms.TextBox txtLineTypePatternPitchScale;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkUseDxfLineType;
        private System.Windows.Forms.TabPage tpColor;
        private System.Windows.Forms.TabPage tpLineWeight;
        private System.Windows.Forms.DataGridView dgvLineWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineWeightName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineWeightMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineWeightMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineWeightOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineWeightDisplay;
        private System.Windows.Forms.ComboBox cmbLineWeight;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnBrowseLineWeightDefinition;
        private System.Windows.Forms.ComboBox cmbPrinterResolution;
        private System.Windows.Forms.TextBox txtLineWeightConfigPath;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtScaleFactor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbLayerTarget;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTextAlignment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbText;
        private System.Windows.Forms.CheckBox chkByBlockJws;
        private System.Windows.Forms.Label label1;
    }
}
