namespace RalnoVo.ConverterConfig
{
    partial class PdfExportConfigForm
    {
        /// <summary>
        /// 設計者が使用する変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfExportConfigForm));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxPdfFlagTrueFigure = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagLink = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagTrueOptimisation = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagSearchShx = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagTrueUse = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagSearchTrue = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagObjectZoom = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagInsen = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagHexEncode = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagEncode = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagOutFigureRange = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagOutHideLay = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagOutLay = new System.Windows.Forms.CheckBox();
			this.checkBoxPdfFlagShxFigure = new System.Windows.Forms.CheckBox();
			this.buttonPdfFlagClear = new System.Windows.Forms.Button();
			this.buttonPdfFlagOK = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonPdfFlagAllLay = new System.Windows.Forms.RadioButton();
			this.radioButtonPdfFlagActiveLay = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButtonPdfFlagSolidPass = new System.Windows.Forms.RadioButton();
			this.radioButtonPdfFlagSolidLine = new System.Windows.Forms.RadioButton();
			this.radioButtonPdfFlagSolidBit = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.radioButtonPdfFlagOtherLine = new System.Windows.Forms.RadioButton();
			this.radioButtonPdfFlagOtherBit = new System.Windows.Forms.RadioButton();
			this.groupBoxPdfFlag = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBoxPdfFlag.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagTrueFigure);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagLink);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagTrueOptimisation);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagSearchShx);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagTrueUse);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagSearchTrue);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagObjectZoom);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagInsen);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagHexEncode);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagEncode);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagOutFigureRange);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagOutHideLay);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagOutLay);
			this.groupBox2.Controls.Add(this.checkBoxPdfFlagShxFigure);
			this.groupBox2.Location = new System.Drawing.Point(322, 28);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(324, 339);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "出力フラグ";
			// 
			// checkBoxPdfFlagTrueFigure
			// 
			this.checkBoxPdfFlagTrueFigure.AutoSize = true;
			this.checkBoxPdfFlagTrueFigure.Location = new System.Drawing.Point(6, 84);
			this.checkBoxPdfFlagTrueFigure.Name = "checkBoxPdfFlagTrueFigure";
			this.checkBoxPdfFlagTrueFigure.Size = new System.Drawing.Size(211, 16);
			this.checkBoxPdfFlagTrueFigure.TabIndex = 3;
			this.checkBoxPdfFlagTrueFigure.Text = "TrueType フォントを図形として出力する";
			this.checkBoxPdfFlagTrueFigure.UseVisualStyleBackColor = true;
			this.checkBoxPdfFlagTrueFigure.CheckedChanged += new System.EventHandler(this.checkBoxPdfFlagTrueFigure_CheckedChanged);
			// 
			// checkBoxPdfFlagLink
			// 
			this.checkBoxPdfFlagLink.AutoSize = true;
			this.checkBoxPdfFlagLink.Location = new System.Drawing.Point(6, 304);
			this.checkBoxPdfFlagLink.Name = "checkBoxPdfFlagLink";
			this.checkBoxPdfFlagLink.Size = new System.Drawing.Size(139, 16);
			this.checkBoxPdfFlagLink.TabIndex = 13;
			this.checkBoxPdfFlagLink.Text = "ハイパーリンクを出力する";
			this.checkBoxPdfFlagLink.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagTrueOptimisation
			// 
			this.checkBoxPdfFlagTrueOptimisation.AutoSize = true;
			this.checkBoxPdfFlagTrueOptimisation.Location = new System.Drawing.Point(6, 62);
			this.checkBoxPdfFlagTrueOptimisation.Name = "checkBoxPdfFlagTrueOptimisation";
			this.checkBoxPdfFlagTrueOptimisation.Size = new System.Drawing.Size(238, 16);
			this.checkBoxPdfFlagTrueOptimisation.TabIndex = 2;
			this.checkBoxPdfFlagTrueOptimisation.Text = "TrueType フォントの埋め込みの最適化を行う";
			this.checkBoxPdfFlagTrueOptimisation.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagSearchShx
			// 
			this.checkBoxPdfFlagSearchShx.AutoSize = true;
			this.checkBoxPdfFlagSearchShx.Location = new System.Drawing.Point(27, 150);
			this.checkBoxPdfFlagSearchShx.Name = "checkBoxPdfFlagSearchShx";
			this.checkBoxPdfFlagSearchShx.Size = new System.Drawing.Size(262, 16);
			this.checkBoxPdfFlagSearchShx.TabIndex = 6;
			this.checkBoxPdfFlagSearchShx.Text = "図形化した SHX フォント文字列を検索可能にする";
			this.checkBoxPdfFlagSearchShx.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagTrueUse
			// 
			this.checkBoxPdfFlagTrueUse.AutoSize = true;
			this.checkBoxPdfFlagTrueUse.Location = new System.Drawing.Point(6, 40);
			this.checkBoxPdfFlagTrueUse.Name = "checkBoxPdfFlagTrueUse";
			this.checkBoxPdfFlagTrueUse.Size = new System.Drawing.Size(216, 16);
			this.checkBoxPdfFlagTrueUse.TabIndex = 1;
			this.checkBoxPdfFlagTrueUse.Text = "TrueType フォントの埋め込みを使用する";
			this.checkBoxPdfFlagTrueUse.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagSearchTrue
			// 
			this.checkBoxPdfFlagSearchTrue.AutoSize = true;
			this.checkBoxPdfFlagSearchTrue.Location = new System.Drawing.Point(27, 106);
			this.checkBoxPdfFlagSearchTrue.Name = "checkBoxPdfFlagSearchTrue";
			this.checkBoxPdfFlagSearchTrue.Size = new System.Drawing.Size(288, 16);
			this.checkBoxPdfFlagSearchTrue.TabIndex = 4;
			this.checkBoxPdfFlagSearchTrue.Text = "図形化した TrueType フォント文字列を検索可能にする";
			this.checkBoxPdfFlagSearchTrue.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagObjectZoom
			// 
			this.checkBoxPdfFlagObjectZoom.AutoSize = true;
			this.checkBoxPdfFlagObjectZoom.Location = new System.Drawing.Point(6, 18);
			this.checkBoxPdfFlagObjectZoom.Name = "checkBoxPdfFlagObjectZoom";
			this.checkBoxPdfFlagObjectZoom.Size = new System.Drawing.Size(199, 16);
			this.checkBoxPdfFlagObjectZoom.TabIndex = 0;
			this.checkBoxPdfFlagObjectZoom.Text = "オブジェクト範囲にズームして出力する";
			this.checkBoxPdfFlagObjectZoom.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagInsen
			// 
			this.checkBoxPdfFlagInsen.AutoSize = true;
			this.checkBoxPdfFlagInsen.Location = new System.Drawing.Point(6, 282);
			this.checkBoxPdfFlagInsen.Name = "checkBoxPdfFlagInsen";
			this.checkBoxPdfFlagInsen.Size = new System.Drawing.Size(124, 16);
			this.checkBoxPdfFlagInsen.TabIndex = 12;
			this.checkBoxPdfFlagInsen.Text = "陰線処理を実行する";
			this.checkBoxPdfFlagInsen.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagHexEncode
			// 
			this.checkBoxPdfFlagHexEncode.AutoSize = true;
			this.checkBoxPdfFlagHexEncode.Location = new System.Drawing.Point(6, 260);
			this.checkBoxPdfFlagHexEncode.Name = "checkBoxPdfFlagHexEncode";
			this.checkBoxPdfFlagHexEncode.Size = new System.Drawing.Size(128, 16);
			this.checkBoxPdfFlagHexEncode.TabIndex = 11;
			this.checkBoxPdfFlagHexEncode.Text = "ASCII HEX エンコード";
			this.checkBoxPdfFlagHexEncode.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagEncode
			// 
			this.checkBoxPdfFlagEncode.AutoSize = true;
			this.checkBoxPdfFlagEncode.Location = new System.Drawing.Point(6, 238);
			this.checkBoxPdfFlagEncode.Name = "checkBoxPdfFlagEncode";
			this.checkBoxPdfFlagEncode.Size = new System.Drawing.Size(224, 16);
			this.checkBoxPdfFlagEncode.TabIndex = 10;
			this.checkBoxPdfFlagEncode.Text = "ファイルをエンコード (ファイルサイズを節約) ";
			this.checkBoxPdfFlagEncode.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagOutFigureRange
			// 
			this.checkBoxPdfFlagOutFigureRange.AutoSize = true;
			this.checkBoxPdfFlagOutFigureRange.Location = new System.Drawing.Point(6, 216);
			this.checkBoxPdfFlagOutFigureRange.Name = "checkBoxPdfFlagOutFigureRange";
			this.checkBoxPdfFlagOutFigureRange.Size = new System.Drawing.Size(197, 16);
			this.checkBoxPdfFlagOutFigureRange.TabIndex = 9;
			this.checkBoxPdfFlagOutFigureRange.Text = "図形範囲を PDF ファイルに出力する";
			this.checkBoxPdfFlagOutFigureRange.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagOutHideLay
			// 
			this.checkBoxPdfFlagOutHideLay.AutoSize = true;
			this.checkBoxPdfFlagOutHideLay.Location = new System.Drawing.Point(6, 194);
			this.checkBoxPdfFlagOutHideLay.Name = "checkBoxPdfFlagOutHideLay";
			this.checkBoxPdfFlagOutHideLay.Size = new System.Drawing.Size(233, 16);
			this.checkBoxPdfFlagOutHideLay.TabIndex = 8;
			this.checkBoxPdfFlagOutHideLay.Text = "非表示のレイヤーも PDF ファイルに出力する";
			this.checkBoxPdfFlagOutHideLay.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagOutLay
			// 
			this.checkBoxPdfFlagOutLay.AutoSize = true;
			this.checkBoxPdfFlagOutLay.Location = new System.Drawing.Point(6, 172);
			this.checkBoxPdfFlagOutLay.Name = "checkBoxPdfFlagOutLay";
			this.checkBoxPdfFlagOutLay.Size = new System.Drawing.Size(187, 16);
			this.checkBoxPdfFlagOutLay.TabIndex = 7;
			this.checkBoxPdfFlagOutLay.Text = "レイヤーを PDF ファイルに出力する";
			this.checkBoxPdfFlagOutLay.UseVisualStyleBackColor = true;
			// 
			// checkBoxPdfFlagShxFigure
			// 
			this.checkBoxPdfFlagShxFigure.AutoSize = true;
			this.checkBoxPdfFlagShxFigure.Location = new System.Drawing.Point(6, 128);
			this.checkBoxPdfFlagShxFigure.Name = "checkBoxPdfFlagShxFigure";
			this.checkBoxPdfFlagShxFigure.Size = new System.Drawing.Size(185, 16);
			this.checkBoxPdfFlagShxFigure.TabIndex = 5;
			this.checkBoxPdfFlagShxFigure.Text = "SHX フォントを図形として出力する";
			this.checkBoxPdfFlagShxFigure.UseVisualStyleBackColor = true;
			this.checkBoxPdfFlagShxFigure.CheckedChanged += new System.EventHandler(this.checkBoxPdfFlagShxFigure_CheckedChanged);
			// 
			// buttonPdfFlagClear
			// 
			this.buttonPdfFlagClear.Location = new System.Drawing.Point(573, 426);
			this.buttonPdfFlagClear.Name = "buttonPdfFlagClear";
			this.buttonPdfFlagClear.Size = new System.Drawing.Size(99, 23);
			this.buttonPdfFlagClear.TabIndex = 2;
			this.buttonPdfFlagClear.Text = "キャンセル";
			this.buttonPdfFlagClear.UseVisualStyleBackColor = true;
			this.buttonPdfFlagClear.Click += new System.EventHandler(this.buttonPdfFlagClear_Click);
			// 
			// buttonPdfFlagOK
			// 
			this.buttonPdfFlagOK.Location = new System.Drawing.Point(468, 426);
			this.buttonPdfFlagOK.Name = "buttonPdfFlagOK";
			this.buttonPdfFlagOK.Size = new System.Drawing.Size(99, 23);
			this.buttonPdfFlagOK.TabIndex = 1;
			this.buttonPdfFlagOK.Text = "OK";
			this.buttonPdfFlagOK.UseVisualStyleBackColor = true;
			this.buttonPdfFlagOK.Click += new System.EventHandler(this.buttonPdfFlagOK_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonPdfFlagAllLay);
			this.groupBox3.Controls.Add(this.radioButtonPdfFlagActiveLay);
			this.groupBox3.Location = new System.Drawing.Point(16, 28);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(290, 89);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "レイアウト出力";
			// 
			// radioButtonPdfFlagAllLay
			// 
			this.radioButtonPdfFlagAllLay.AutoSize = true;
			this.radioButtonPdfFlagAllLay.Location = new System.Drawing.Point(16, 50);
			this.radioButtonPdfFlagAllLay.Name = "radioButtonPdfFlagAllLay";
			this.radioButtonPdfFlagAllLay.Size = new System.Drawing.Size(150, 16);
			this.radioButtonPdfFlagAllLay.TabIndex = 1;
			this.radioButtonPdfFlagAllLay.Text = "全てのレイアウトを出力する";
			this.radioButtonPdfFlagAllLay.UseVisualStyleBackColor = true;
			// 
			// radioButtonPdfFlagActiveLay
			// 
			this.radioButtonPdfFlagActiveLay.AutoSize = true;
			this.radioButtonPdfFlagActiveLay.Checked = true;
			this.radioButtonPdfFlagActiveLay.Location = new System.Drawing.Point(16, 28);
			this.radioButtonPdfFlagActiveLay.Name = "radioButtonPdfFlagActiveLay";
			this.radioButtonPdfFlagActiveLay.Size = new System.Drawing.Size(183, 16);
			this.radioButtonPdfFlagActiveLay.TabIndex = 0;
			this.radioButtonPdfFlagActiveLay.TabStop = true;
			this.radioButtonPdfFlagActiveLay.Text = "アクティブなレイアウトのみ出力する";
			this.radioButtonPdfFlagActiveLay.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioButtonPdfFlagSolidPass);
			this.groupBox4.Controls.Add(this.radioButtonPdfFlagSolidLine);
			this.groupBox4.Controls.Add(this.radioButtonPdfFlagSolidBit);
			this.groupBox4.Location = new System.Drawing.Point(16, 133);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(290, 109);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "ソリッド ハッチング";
			// 
			// radioButtonPdfFlagSolidPass
			// 
			this.radioButtonPdfFlagSolidPass.AutoSize = true;
			this.radioButtonPdfFlagSolidPass.Location = new System.Drawing.Point(16, 72);
			this.radioButtonPdfFlagSolidPass.Name = "radioButtonPdfFlagSolidPass";
			this.radioButtonPdfFlagSolidPass.Size = new System.Drawing.Size(270, 16);
			this.radioButtonPdfFlagSolidPass.TabIndex = 2;
			this.radioButtonPdfFlagSolidPass.Text = "ソリッド（塗りつぶし）ハッチングを PDF パスで出力する";
			this.radioButtonPdfFlagSolidPass.UseVisualStyleBackColor = true;
			// 
			// radioButtonPdfFlagSolidLine
			// 
			this.radioButtonPdfFlagSolidLine.AutoSize = true;
			this.radioButtonPdfFlagSolidLine.Location = new System.Drawing.Point(16, 50);
			this.radioButtonPdfFlagSolidLine.Name = "radioButtonPdfFlagSolidLine";
			this.radioButtonPdfFlagSolidLine.Size = new System.Drawing.Size(263, 16);
			this.radioButtonPdfFlagSolidLine.TabIndex = 1;
			this.radioButtonPdfFlagSolidLine.Text = "ソリッド（塗りつぶし）ハッチングを線を並べて出力する";
			this.radioButtonPdfFlagSolidLine.UseVisualStyleBackColor = true;
			// 
			// radioButtonPdfFlagSolidBit
			// 
			this.radioButtonPdfFlagSolidBit.AutoSize = true;
			this.radioButtonPdfFlagSolidBit.Checked = true;
			this.radioButtonPdfFlagSolidBit.Location = new System.Drawing.Point(16, 28);
			this.radioButtonPdfFlagSolidBit.Name = "radioButtonPdfFlagSolidBit";
			this.radioButtonPdfFlagSolidBit.Size = new System.Drawing.Size(269, 16);
			this.radioButtonPdfFlagSolidBit.TabIndex = 0;
			this.radioButtonPdfFlagSolidBit.TabStop = true;
			this.radioButtonPdfFlagSolidBit.Text = "ソリッド（塗りつぶし）ハッチングをビットマップで出力する";
			this.radioButtonPdfFlagSolidBit.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.radioButtonPdfFlagOtherLine);
			this.groupBox5.Controls.Add(this.radioButtonPdfFlagOtherBit);
			this.groupBox5.Location = new System.Drawing.Point(16, 252);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(290, 82);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "その他のハッチング";
			// 
			// radioButtonPdfFlagOtherLine
			// 
			this.radioButtonPdfFlagOtherLine.AutoSize = true;
			this.radioButtonPdfFlagOtherLine.Location = new System.Drawing.Point(16, 50);
			this.radioButtonPdfFlagOtherLine.Name = "radioButtonPdfFlagOtherLine";
			this.radioButtonPdfFlagOtherLine.Size = new System.Drawing.Size(212, 16);
			this.radioButtonPdfFlagOtherLine.TabIndex = 1;
			this.radioButtonPdfFlagOtherLine.Text = "その他のハッチングを線を並べて出力する";
			this.radioButtonPdfFlagOtherLine.UseVisualStyleBackColor = true;
			// 
			// radioButtonPdfFlagOtherBit
			// 
			this.radioButtonPdfFlagOtherBit.AutoSize = true;
			this.radioButtonPdfFlagOtherBit.Checked = true;
			this.radioButtonPdfFlagOtherBit.Location = new System.Drawing.Point(16, 28);
			this.radioButtonPdfFlagOtherBit.Name = "radioButtonPdfFlagOtherBit";
			this.radioButtonPdfFlagOtherBit.Size = new System.Drawing.Size(218, 16);
			this.radioButtonPdfFlagOtherBit.TabIndex = 0;
			this.radioButtonPdfFlagOtherBit.TabStop = true;
			this.radioButtonPdfFlagOtherBit.Text = "その他のハッチングをビットマップで出力する";
			this.radioButtonPdfFlagOtherBit.UseVisualStyleBackColor = true;
			// 
			// groupBoxPdfFlag
			// 
			this.groupBoxPdfFlag.Controls.Add(this.groupBox5);
			this.groupBoxPdfFlag.Controls.Add(this.groupBox3);
			this.groupBoxPdfFlag.Controls.Add(this.groupBox2);
			this.groupBoxPdfFlag.Controls.Add(this.groupBox4);
			this.groupBoxPdfFlag.Location = new System.Drawing.Point(5, 12);
			this.groupBoxPdfFlag.Name = "groupBoxPdfFlag";
			this.groupBoxPdfFlag.Size = new System.Drawing.Size(675, 408);
			this.groupBoxPdfFlag.TabIndex = 0;
			this.groupBoxPdfFlag.TabStop = false;
			this.groupBoxPdfFlag.Text = "PDF 出力 - 出力フラグ設定";
			// 
			// PdfExportConfigForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.groupBoxPdfFlag);
			this.Controls.Add(this.buttonPdfFlagOK);
			this.Controls.Add(this.buttonPdfFlagClear);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DcvPdfExportConfigForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PDF 出力 - 出力フラグ設定";
			this.Load += new System.EventHandler(this.Form2_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBoxPdfFlag.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagTrueFigure;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagTrueOptimisation;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagTrueUse;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagObjectZoom;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagLink;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagSearchShx;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagSearchTrue;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagInsen;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagHexEncode;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagEncode;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagOutFigureRange;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagOutHideLay;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagOutLay;
        private System.Windows.Forms.CheckBox checkBoxPdfFlagShxFigure;
        private System.Windows.Forms.Button buttonPdfFlagClear;
        private System.Windows.Forms.Button buttonPdfFlagOK;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagAllLay;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagActiveLay;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagSolidPass;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagSolidLine;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagSolidBit;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagOtherLine;
        private System.Windows.Forms.RadioButton radioButtonPdfFlagOtherBit;
        private System.Windows.Forms.GroupBox groupBoxPdfFlag;
    }
}
