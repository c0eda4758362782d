namespace EVNETO.GUI
{
   partial class FormWireDefinition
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

      #region Windows フォーム デザイナーで生成されたコード

      /// <summary>
      /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
      /// コード エディターで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.btnCancel = new System.Windows.Forms.Button();
         this.btnOK = new System.Windows.Forms.Button();
         this.gBoxWireKind = new System.Windows.Forms.GroupBox();
         this.label2 = new System.Windows.Forms.Label();
         this.rdbByLayer = new System.Windows.Forms.RadioButton();
         this.rdbColor = new System.Windows.Forms.RadioButton();
         this.chkKind = new System.Windows.Forms.CheckBox();
         this.chkWidth = new System.Windows.Forms.CheckBox();
         this.chkDesc = new System.Windows.Forms.CheckBox();
         this.chkWireName = new System.Windows.Forms.CheckBox();
         this.label1 = new System.Windows.Forms.Label();
         this.chkColor = new System.Windows.Forms.CheckBox();
         this.txtDesc = new System.Windows.Forms.TextBox();
         this.label13 = new System.Windows.Forms.Label();
         this.txtWidth = new System.Windows.Forms.TextBox();
         this.label12 = new System.Windows.Forms.Label();
         this.txtKind = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.txtColor = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.cmbWire = new System.Windows.Forms.ComboBox();
         this.chkOverWrite = new System.Windows.Forms.CheckBox();
         this.gBoxWireKind.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(162, 254);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(80, 30);
         this.btnCancel.TabIndex = 3;
         this.btnCancel.Text = "キャンセル";
         this.btnCancel.UseVisualStyleBackColor = true;
         // 
         // btnOK
         // 
         this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.Location = new System.Drawing.Point(72, 254);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(80, 30);
         this.btnOK.TabIndex = 2;
         this.btnOK.Text = "OK";
         this.btnOK.UseVisualStyleBackColor = true;
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // gBoxWireKind
         // 
         this.gBoxWireKind.Controls.Add(this.label2);
         this.gBoxWireKind.Controls.Add(this.rdbByLayer);
         this.gBoxWireKind.Controls.Add(this.rdbColor);
         this.gBoxWireKind.Controls.Add(this.chkKind);
         this.gBoxWireKind.Controls.Add(this.chkWidth);
         this.gBoxWireKind.Controls.Add(this.chkDesc);
         this.gBoxWireKind.Controls.Add(this.chkWireName);
         this.gBoxWireKind.Controls.Add(this.label1);
         this.gBoxWireKind.Controls.Add(this.chkColor);
         this.gBoxWireKind.Controls.Add(this.txtDesc);
         this.gBoxWireKind.Controls.Add(this.label13);
         this.gBoxWireKind.Controls.Add(this.txtWidth);
         this.gBoxWireKind.Controls.Add(this.label12);
         this.gBoxWireKind.Controls.Add(this.txtKind);
         this.gBoxWireKind.Controls.Add(this.label9);
         this.gBoxWireKind.Controls.Add(this.txtColor);
         this.gBoxWireKind.Controls.Add(this.label3);
         this.gBoxWireKind.Controls.Add(this.label8);
         this.gBoxWireKind.Controls.Add(this.cmbWire);
         this.gBoxWireKind.Location = new System.Drawing.Point(12, 12);
         this.gBoxWireKind.Name = "gBoxWireKind";
         this.gBoxWireKind.Size = new System.Drawing.Size(289, 203);
         this.gBoxWireKind.TabIndex = 0;
         this.gBoxWireKind.TabStop = false;
         this.gBoxWireKind.Text = "ワイヤー種別";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(10, 173);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(65, 12);
         this.label2.TabIndex = 20;
         this.label2.Text = "図面表示色";
         this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // rdbByLayer
         // 
         this.rdbByLayer.Appearance = System.Windows.Forms.Appearance.Button;
         this.rdbByLayer.Checked = true;
         this.rdbByLayer.Location = new System.Drawing.Point(81, 166);
         this.rdbByLayer.Name = "rdbByLayer";
         this.rdbByLayer.Size = new System.Drawing.Size(79, 26);
         this.rdbByLayer.TabIndex = 19;
         this.rdbByLayer.TabStop = true;
         this.rdbByLayer.Tag = "0";
         this.rdbByLayer.Text = "ByLayer";
         this.rdbByLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.rdbByLayer.UseVisualStyleBackColor = true;
         // 
         // rdbColor
         // 
         this.rdbColor.Appearance = System.Windows.Forms.Appearance.Button;
         this.rdbColor.Location = new System.Drawing.Point(163, 166);
         this.rdbColor.Name = "rdbColor";
         this.rdbColor.Size = new System.Drawing.Size(79, 26);
         this.rdbColor.TabIndex = 19;
         this.rdbColor.Tag = "1";
         this.rdbColor.Text = "被覆色";
         this.rdbColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.rdbColor.UseVisualStyleBackColor = true;
         this.rdbColor.Click += new System.EventHandler(this.rdbColor_Click);
         // 
         // chkKind
         // 
         this.chkKind.AutoSize = true;
         this.chkKind.Location = new System.Drawing.Point(264, 94);
         this.chkKind.Name = "chkKind";
         this.chkKind.Size = new System.Drawing.Size(15, 14);
         this.chkKind.TabIndex = 8;
         this.chkKind.UseVisualStyleBackColor = true;
         // 
         // chkWidth
         // 
         this.chkWidth.AutoSize = true;
         this.chkWidth.Location = new System.Drawing.Point(264, 119);
         this.chkWidth.Name = "chkWidth";
         this.chkWidth.Size = new System.Drawing.Size(15, 14);
         this.chkWidth.TabIndex = 9;
         this.chkWidth.UseVisualStyleBackColor = true;
         // 
         // chkDesc
         // 
         this.chkDesc.AutoSize = true;
         this.chkDesc.Location = new System.Drawing.Point(264, 144);
         this.chkDesc.Name = "chkDesc";
         this.chkDesc.Size = new System.Drawing.Size(15, 14);
         this.chkDesc.TabIndex = 10;
         this.chkDesc.UseVisualStyleBackColor = true;
         // 
         // chkWireName
         // 
         this.chkWireName.AutoSize = true;
         this.chkWireName.Location = new System.Drawing.Point(264, 43);
         this.chkWireName.Name = "chkWireName";
         this.chkWireName.Size = new System.Drawing.Size(15, 14);
         this.chkWireName.TabIndex = 6;
         this.chkWireName.UseVisualStyleBackColor = true;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(257, 21);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(29, 12);
         this.label1.TabIndex = 18;
         this.label1.Text = "表示";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // chkColor
         // 
         this.chkColor.AutoSize = true;
         this.chkColor.Location = new System.Drawing.Point(264, 69);
         this.chkColor.Name = "chkColor";
         this.chkColor.Size = new System.Drawing.Size(15, 14);
         this.chkColor.TabIndex = 7;
         this.chkColor.UseVisualStyleBackColor = true;
         // 
         // txtDesc
         // 
         this.txtDesc.Location = new System.Drawing.Point(81, 141);
         this.txtDesc.Name = "txtDesc";
         this.txtDesc.Size = new System.Drawing.Size(161, 19);
         this.txtDesc.TabIndex = 4;
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(46, 144);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(29, 12);
         this.label13.TabIndex = 13;
         this.label13.Text = "説明";
         this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtWidth
         // 
         this.txtWidth.Location = new System.Drawing.Point(81, 116);
         this.txtWidth.Name = "txtWidth";
         this.txtWidth.Size = new System.Drawing.Size(161, 19);
         this.txtWidth.TabIndex = 3;
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(28, 119);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(47, 12);
         this.label12.TabIndex = 11;
         this.label12.Text = "線の太さ";
         this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtKind
         // 
         this.txtKind.Location = new System.Drawing.Point(81, 91);
         this.txtKind.Name = "txtKind";
         this.txtKind.Size = new System.Drawing.Size(161, 19);
         this.txtKind.TabIndex = 2;
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(46, 94);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(29, 12);
         this.label9.TabIndex = 9;
         this.label9.Text = "線種";
         this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtColor
         // 
         this.txtColor.Location = new System.Drawing.Point(81, 66);
         this.txtColor.Name = "txtColor";
         this.txtColor.Size = new System.Drawing.Size(161, 19);
         this.txtColor.TabIndex = 1;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(46, 43);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(29, 12);
         this.label3.TabIndex = 7;
         this.label3.Text = "名称";
         this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(34, 69);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(41, 12);
         this.label8.TabIndex = 7;
         this.label8.Text = "被覆色";
         this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbWire
         // 
         this.cmbWire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbWire.FormattingEnabled = true;
         this.cmbWire.Location = new System.Drawing.Point(81, 40);
         this.cmbWire.Name = "cmbWire";
         this.cmbWire.Size = new System.Drawing.Size(162, 20);
         this.cmbWire.TabIndex = 0;
         this.cmbWire.SelectedValueChanged += new System.EventHandler(this.cmbWire_SelectedValueChanged);
         // 
         // chkOverWrite
         // 
         this.chkOverWrite.AutoSize = true;
         this.chkOverWrite.Location = new System.Drawing.Point(24, 221);
         this.chkOverWrite.Name = "chkOverWrite";
         this.chkOverWrite.Size = new System.Drawing.Size(280, 16);
         this.chkOverWrite.TabIndex = 1;
         this.chkOverWrite.Text = "ワイヤー種別が既に設定されている場合、上書きする。";
         this.chkOverWrite.UseVisualStyleBackColor = true;
         // 
         // FormWireDefinition
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(313, 297);
         this.Controls.Add(this.chkOverWrite);
         this.Controls.Add(this.gBoxWireKind);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Name = "FormWireDefinition";
         this.Text = "ワイヤー種別コピー";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSenban_FormClosed);
         this.gBoxWireKind.ResumeLayout(false);
         this.gBoxWireKind.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.GroupBox gBoxWireKind;
      private System.Windows.Forms.TextBox txtDesc;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.TextBox txtWidth;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.TextBox txtKind;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.TextBox txtColor;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.ComboBox cmbWire;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.RadioButton rdbByLayer;
      private System.Windows.Forms.RadioButton rdbColor;
      private System.Windows.Forms.CheckBox chkKind;
      private System.Windows.Forms.CheckBox chkWidth;
      private System.Windows.Forms.CheckBox chkDesc;
      private System.Windows.Forms.CheckBox chkWireName;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.CheckBox chkColor;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.CheckBox chkOverWrite;
   }
}
