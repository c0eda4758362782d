#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.ApplicationServices;

using EVNETO.Common.Utility;
using EVNETO.Common.Attribute;

#endregion

namespace EVNETO.Cabinet
{
  public partial class FormCabinet
  {
    #region 自動生成メンバ

    private System.ComponentModel.IContainer components = null;

    #endregion

    #region 自動生成メンバ - リソース破棄

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region 自動生成メンバ - フォーム初期化

    private void InitializeComponent()
    {
      this.labelName = new System.Windows.Forms.Label();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.groupSize = new System.Windows.Forms.GroupBox();
      this.numT = new System.Windows.Forms.NumericUpDown();
      this.numD = new System.Windows.Forms.NumericUpDown();
      this.numH = new System.Windows.Forms.NumericUpDown();
      this.labelT = new System.Windows.Forms.Label();
      this.numW = new System.Windows.Forms.NumericUpDown();
      this.labelD = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.labelH = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.labelW = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.groupOptions = new System.Windows.Forms.GroupBox();
      this.groupDimOptions = new System.Windows.Forms.GroupBox();
      this.comboDimStyle = new System.Windows.Forms.ComboBox();
      this.checkDrawDim = new System.Windows.Forms.CheckBox();
      this.numDimScale = new System.Windows.Forms.NumericUpDown();
      this.labelDimstyle = new System.Windows.Forms.Label();
      this.labelDimscale = new System.Windows.Forms.Label();
      this.numPitch = new System.Windows.Forms.NumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.labelPitch = new System.Windows.Forms.Label();
      this.checkBottom = new System.Windows.Forms.CheckBox();
      this.checkTop = new System.Windows.Forms.CheckBox();
      this.checkDoor = new System.Windows.Forms.CheckBox();
      this.checkLeft = new System.Windows.Forms.CheckBox();
      this.checkRight = new System.Windows.Forms.CheckBox();
      this.checkFront = new System.Windows.Forms.CheckBox();
      this.groupDoorSize = new System.Windows.Forms.GroupBox();
      this.numDoorD = new System.Windows.Forms.NumericUpDown();
      this.numDoorH = new System.Windows.Forms.NumericUpDown();
      this.numDoorW = new System.Windows.Forms.NumericUpDown();
      this.labelDoorD = new System.Windows.Forms.Label();
      this.labelDoorH = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.labelDoorW = new System.Windows.Forms.Label();
      this.labelLocation = new System.Windows.Forms.Label();
      this.textBoxLocation = new System.Windows.Forms.TextBox();
      this.textBoxMaker = new System.Windows.Forms.TextBox();
      this.labelMaker = new System.Windows.Forms.Label();
      this.textBoxCatalogNo = new System.Windows.Forms.TextBox();
      this.labelCatalogNo = new System.Windows.Forms.Label();
      this.buttonOptions = new System.Windows.Forms.Button();
      this.buttonCatalog = new System.Windows.Forms.Button();
      this.groupSize.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numW)).BeginInit();
      this.groupOptions.SuspendLayout();
      this.groupDimOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDimScale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPitch)).BeginInit();
      this.groupDoorSize.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorH)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorW)).BeginInit();
      this.SuspendLayout();
      // 
      // labelName
      // 
      this.labelName.AutoSize = true;
      this.labelName.Location = new System.Drawing.Point(12, 15);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(41, 12);
      this.labelName.TabIndex = 0;
      this.labelName.Text = "筐体名";
      // 
      // textBoxName
      // 
      this.textBoxName.Location = new System.Drawing.Point(72, 12);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(142, 19);
      this.textBoxName.TabIndex = 1;
      this.textBoxName.Enter += new System.EventHandler(this.textBoxName_Enter);
      this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
      // 
      // groupSize
      // 
      this.groupSize.Controls.Add(this.numT);
      this.groupSize.Controls.Add(this.numD);
      this.groupSize.Controls.Add(this.numH);
      this.groupSize.Controls.Add(this.labelT);
      this.groupSize.Controls.Add(this.numW);
      this.groupSize.Controls.Add(this.labelD);
      this.groupSize.Controls.Add(this.label8);
      this.groupSize.Controls.Add(this.labelH);
      this.groupSize.Controls.Add(this.label7);
      this.groupSize.Controls.Add(this.label6);
      this.groupSize.Controls.Add(this.label5);
      this.groupSize.Controls.Add(this.labelW);
      this.groupSize.Location = new System.Drawing.Point(14, 100);
      this.groupSize.Name = "groupSize";
      this.groupSize.Size = new System.Drawing.Size(200, 127);
      this.groupSize.TabIndex = 10;
      this.groupSize.TabStop = false;
      this.groupSize.Text = "全体サイズ";
      // 
      // numT
      // 
      this.numT.DecimalPlaces = 2;
      this.numT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numT.Location = new System.Drawing.Point(80, 97);
      this.numT.Name = "numT";
      this.numT.Size = new System.Drawing.Size(85, 19);
      this.numT.TabIndex = 10;
      this.numT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // numD
      // 
      this.numD.DecimalPlaces = 2;
      this.numD.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numD.Location = new System.Drawing.Point(80, 72);
      this.numD.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numD.Name = "numD";
      this.numD.Size = new System.Drawing.Size(85, 19);
      this.numD.TabIndex = 7;
      this.numD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numD.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
      // 
      // numH
      // 
      this.numH.DecimalPlaces = 2;
      this.numH.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numH.Location = new System.Drawing.Point(80, 47);
      this.numH.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numH.Name = "numH";
      this.numH.Size = new System.Drawing.Size(85, 19);
      this.numH.TabIndex = 4;
      this.numH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numH.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
      // 
      // labelT
      // 
      this.labelT.AutoSize = true;
      this.labelT.Location = new System.Drawing.Point(16, 99);
      this.labelT.Name = "labelT";
      this.labelT.Size = new System.Drawing.Size(44, 12);
      this.labelT.TabIndex = 9;
      this.labelT.Text = "板厚(T)";
      // 
      // numW
      // 
      this.numW.DecimalPlaces = 2;
      this.numW.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numW.Location = new System.Drawing.Point(80, 22);
      this.numW.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numW.Name = "numW";
      this.numW.Size = new System.Drawing.Size(85, 19);
      this.numW.TabIndex = 1;
      this.numW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numW.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
      // 
      // labelD
      // 
      this.labelD.AutoSize = true;
      this.labelD.Location = new System.Drawing.Point(16, 74);
      this.labelD.Name = "labelD";
      this.labelD.Size = new System.Drawing.Size(45, 12);
      this.labelD.TabIndex = 6;
      this.labelD.Text = "奥行(D)";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(171, 99);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(23, 12);
      this.label8.TabIndex = 11;
      this.label8.Text = "mm";
      // 
      // labelH
      // 
      this.labelH.AutoSize = true;
      this.labelH.Location = new System.Drawing.Point(16, 49);
      this.labelH.Name = "labelH";
      this.labelH.Size = new System.Drawing.Size(41, 12);
      this.labelH.TabIndex = 3;
      this.labelH.Text = "高さ(H)";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(171, 74);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(23, 12);
      this.label7.TabIndex = 8;
      this.label7.Text = "mm";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(171, 49);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(23, 12);
      this.label6.TabIndex = 5;
      this.label6.Text = "mm";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(171, 24);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(23, 12);
      this.label5.TabIndex = 2;
      this.label5.Text = "mm";
      // 
      // labelW
      // 
      this.labelW.AutoSize = true;
      this.labelW.Location = new System.Drawing.Point(16, 24);
      this.labelW.Name = "labelW";
      this.labelW.Size = new System.Drawing.Size(34, 12);
      this.labelW.TabIndex = 0;
      this.labelW.Text = "幅(W)";
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Location = new System.Drawing.Point(277, 353);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 13;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(358, 353);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 14;
      this.buttonCancel.Text = "キャンセル";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // groupOptions
      // 
      this.groupOptions.Controls.Add(this.groupDimOptions);
      this.groupOptions.Controls.Add(this.numPitch);
      this.groupOptions.Controls.Add(this.label11);
      this.groupOptions.Controls.Add(this.labelPitch);
      this.groupOptions.Controls.Add(this.checkBottom);
      this.groupOptions.Controls.Add(this.checkTop);
      this.groupOptions.Controls.Add(this.checkDoor);
      this.groupOptions.Controls.Add(this.checkLeft);
      this.groupOptions.Controls.Add(this.checkRight);
      this.groupOptions.Controls.Add(this.checkFront);
      this.groupOptions.Location = new System.Drawing.Point(220, 100);
      this.groupOptions.Name = "groupOptions";
      this.groupOptions.Size = new System.Drawing.Size(213, 245);
      this.groupOptions.TabIndex = 12;
      this.groupOptions.TabStop = false;
      this.groupOptions.Text = "作図オプション";
      this.groupOptions.Enter += new System.EventHandler(this.groupOptions_Enter);
      // 
      // groupDimOptions
      // 
      this.groupDimOptions.Controls.Add(this.comboDimStyle);
      this.groupDimOptions.Controls.Add(this.checkDrawDim);
      this.groupDimOptions.Controls.Add(this.numDimScale);
      this.groupDimOptions.Controls.Add(this.labelDimstyle);
      this.groupDimOptions.Controls.Add(this.labelDimscale);
      this.groupDimOptions.Location = new System.Drawing.Point(6, 133);
      this.groupDimOptions.Name = "groupDimOptions";
      this.groupDimOptions.Size = new System.Drawing.Size(201, 106);
      this.groupDimOptions.TabIndex = 9;
      this.groupDimOptions.TabStop = false;
      this.groupDimOptions.Text = "寸法線";
      // 
      // comboDimStyle
      // 
      this.comboDimStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboDimStyle.FormattingEnabled = true;
      this.comboDimStyle.Location = new System.Drawing.Point(86, 46);
      this.comboDimStyle.Name = "comboDimStyle";
      this.comboDimStyle.Size = new System.Drawing.Size(86, 20);
      this.comboDimStyle.TabIndex = 2;
      // 
      // checkDrawDim
      // 
      this.checkDrawDim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkDrawDim.Location = new System.Drawing.Point(18, 19);
      this.checkDrawDim.Name = "checkDrawDim";
      this.checkDrawDim.Size = new System.Drawing.Size(123, 24);
      this.checkDrawDim.TabIndex = 0;
      this.checkDrawDim.Text = "作図する";
      this.checkDrawDim.UseVisualStyleBackColor = true;
      // 
      // numDimScale
      // 
      this.numDimScale.DecimalPlaces = 1;
      this.numDimScale.Location = new System.Drawing.Point(87, 72);
      this.numDimScale.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numDimScale.Name = "numDimScale";
      this.numDimScale.Size = new System.Drawing.Size(85, 19);
      this.numDimScale.TabIndex = 4;
      this.numDimScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // labelDimstyle
      // 
      this.labelDimstyle.AutoSize = true;
      this.labelDimstyle.Location = new System.Drawing.Point(18, 49);
      this.labelDimstyle.Name = "labelDimstyle";
      this.labelDimstyle.Size = new System.Drawing.Size(65, 12);
      this.labelDimstyle.TabIndex = 1;
      this.labelDimstyle.Text = "寸法スタイル";
      // 
      // labelDimscale
      // 
      this.labelDimscale.AutoSize = true;
      this.labelDimscale.Location = new System.Drawing.Point(18, 74);
      this.labelDimscale.Name = "labelDimscale";
      this.labelDimscale.Size = new System.Drawing.Size(53, 12);
      this.labelDimscale.TabIndex = 3;
      this.labelDimscale.Text = "寸法尺度";
      // 
      // numPitch
      // 
      this.numPitch.DecimalPlaces = 1;
      this.numPitch.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numPitch.Location = new System.Drawing.Point(93, 102);
      this.numPitch.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numPitch.Name = "numPitch";
      this.numPitch.Size = new System.Drawing.Size(85, 19);
      this.numPitch.TabIndex = 7;
      this.numPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(184, 104);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(23, 12);
      this.label11.TabIndex = 8;
      this.label11.Text = "mm";
      // 
      // labelPitch
      // 
      this.labelPitch.AutoSize = true;
      this.labelPitch.Location = new System.Drawing.Point(24, 104);
      this.labelPitch.Name = "labelPitch";
      this.labelPitch.Size = new System.Drawing.Size(51, 12);
      this.labelPitch.TabIndex = 6;
      this.labelPitch.Text = "面の間隔";
      // 
      // checkBottom
      // 
      this.checkBottom.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkBottom.AutoSize = true;
      this.checkBottom.Location = new System.Drawing.Point(108, 70);
      this.checkBottom.Name = "checkBottom";
      this.checkBottom.Size = new System.Drawing.Size(39, 22);
      this.checkBottom.TabIndex = 4;
      this.checkBottom.Text = "下面";
      this.checkBottom.UseVisualStyleBackColor = true;
      // 
      // checkTop
      // 
      this.checkTop.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkTop.AutoSize = true;
      this.checkTop.Location = new System.Drawing.Point(108, 14);
      this.checkTop.Name = "checkTop";
      this.checkTop.Size = new System.Drawing.Size(39, 22);
      this.checkTop.TabIndex = 2;
      this.checkTop.Text = "上面";
      this.checkTop.UseVisualStyleBackColor = true;
      // 
      // checkDoor
      // 
      this.checkDoor.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkDoor.AutoSize = true;
      this.checkDoor.Location = new System.Drawing.Point(6, 42);
      this.checkDoor.Name = "checkDoor";
      this.checkDoor.Size = new System.Drawing.Size(39, 22);
      this.checkDoor.TabIndex = 0;
      this.checkDoor.Text = "扉面";
      this.checkDoor.UseVisualStyleBackColor = true;
      // 
      // checkLeft
      // 
      this.checkLeft.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkLeft.AutoSize = true;
      this.checkLeft.Location = new System.Drawing.Point(51, 42);
      this.checkLeft.Name = "checkLeft";
      this.checkLeft.Size = new System.Drawing.Size(51, 22);
      this.checkLeft.TabIndex = 1;
      this.checkLeft.Text = "左側面";
      this.checkLeft.UseVisualStyleBackColor = true;
      // 
      // checkRight
      // 
      this.checkRight.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkRight.AutoSize = true;
      this.checkRight.Location = new System.Drawing.Point(153, 42);
      this.checkRight.Name = "checkRight";
      this.checkRight.Size = new System.Drawing.Size(51, 22);
      this.checkRight.TabIndex = 5;
      this.checkRight.Text = "右側面";
      this.checkRight.UseVisualStyleBackColor = true;
      // 
      // checkFront
      // 
      this.checkFront.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkFront.AutoSize = true;
      this.checkFront.Checked = true;
      this.checkFront.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkFront.Enabled = false;
      this.checkFront.Location = new System.Drawing.Point(108, 42);
      this.checkFront.Name = "checkFront";
      this.checkFront.Size = new System.Drawing.Size(39, 22);
      this.checkFront.TabIndex = 3;
      this.checkFront.Text = "正面";
      this.checkFront.UseVisualStyleBackColor = true;
      // 
      // groupDoorSize
      // 
      this.groupDoorSize.Controls.Add(this.numDoorD);
      this.groupDoorSize.Controls.Add(this.numDoorH);
      this.groupDoorSize.Controls.Add(this.numDoorW);
      this.groupDoorSize.Controls.Add(this.labelDoorD);
      this.groupDoorSize.Controls.Add(this.labelDoorH);
      this.groupDoorSize.Controls.Add(this.label16);
      this.groupDoorSize.Controls.Add(this.label17);
      this.groupDoorSize.Controls.Add(this.label18);
      this.groupDoorSize.Controls.Add(this.labelDoorW);
      this.groupDoorSize.Location = new System.Drawing.Point(14, 233);
      this.groupDoorSize.Name = "groupDoorSize";
      this.groupDoorSize.Size = new System.Drawing.Size(200, 112);
      this.groupDoorSize.TabIndex = 11;
      this.groupDoorSize.TabStop = false;
      this.groupDoorSize.Text = "扉サイズ";
      this.groupDoorSize.Enter += new System.EventHandler(this.groupDoorSize_Enter);
      // 
      // numDoorD
      // 
      this.numDoorD.DecimalPlaces = 2;
      this.numDoorD.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numDoorD.Location = new System.Drawing.Point(80, 72);
      this.numDoorD.Name = "numDoorD";
      this.numDoorD.Size = new System.Drawing.Size(85, 19);
      this.numDoorD.TabIndex = 7;
      this.numDoorD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // numDoorH
      // 
      this.numDoorH.DecimalPlaces = 2;
      this.numDoorH.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numDoorH.Location = new System.Drawing.Point(80, 47);
      this.numDoorH.Name = "numDoorH";
      this.numDoorH.Size = new System.Drawing.Size(85, 19);
      this.numDoorH.TabIndex = 4;
      this.numDoorH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numDoorH.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
      // 
      // numDoorW
      // 
      this.numDoorW.DecimalPlaces = 2;
      this.numDoorW.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numDoorW.Location = new System.Drawing.Point(80, 22);
      this.numDoorW.Name = "numDoorW";
      this.numDoorW.Size = new System.Drawing.Size(85, 19);
      this.numDoorW.TabIndex = 1;
      this.numDoorW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numDoorW.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
      // 
      // labelDoorD
      // 
      this.labelDoorD.AutoSize = true;
      this.labelDoorD.Location = new System.Drawing.Point(16, 74);
      this.labelDoorD.Name = "labelDoorD";
      this.labelDoorD.Size = new System.Drawing.Size(29, 12);
      this.labelDoorD.TabIndex = 6;
      this.labelDoorD.Text = "扉厚";
      // 
      // labelDoorH
      // 
      this.labelDoorH.AutoSize = true;
      this.labelDoorH.Location = new System.Drawing.Point(16, 49);
      this.labelDoorH.Name = "labelDoorH";
      this.labelDoorH.Size = new System.Drawing.Size(25, 12);
      this.labelDoorH.TabIndex = 3;
      this.labelDoorH.Text = "高さ";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(171, 74);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(23, 12);
      this.label16.TabIndex = 8;
      this.label16.Text = "mm";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(171, 49);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(23, 12);
      this.label17.TabIndex = 5;
      this.label17.Text = "mm";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(171, 24);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(23, 12);
      this.label18.TabIndex = 2;
      this.label18.Text = "mm";
      // 
      // labelDoorW
      // 
      this.labelDoorW.AutoSize = true;
      this.labelDoorW.Location = new System.Drawing.Point(16, 24);
      this.labelDoorW.Name = "labelDoorW";
      this.labelDoorW.Size = new System.Drawing.Size(17, 12);
      this.labelDoorW.TabIndex = 0;
      this.labelDoorW.Text = "幅";
      // 
      // labelLocation
      // 
      this.labelLocation.AutoSize = true;
      this.labelLocation.Location = new System.Drawing.Point(13, 40);
      this.labelLocation.Name = "labelLocation";
      this.labelLocation.Size = new System.Drawing.Size(58, 12);
      this.labelLocation.TabIndex = 2;
      this.labelLocation.Text = "ロケーション";
      // 
      // textBoxLocation
      // 
      this.textBoxLocation.Location = new System.Drawing.Point(72, 37);
      this.textBoxLocation.Name = "textBoxLocation";
      this.textBoxLocation.Size = new System.Drawing.Size(142, 19);
      this.textBoxLocation.TabIndex = 3;
      // 
      // textBoxMaker
      // 
      this.textBoxMaker.Location = new System.Drawing.Point(291, 12);
      this.textBoxMaker.Name = "textBoxMaker";
      this.textBoxMaker.Size = new System.Drawing.Size(142, 19);
      this.textBoxMaker.TabIndex = 5;
      // 
      // labelMaker
      // 
      this.labelMaker.AutoSize = true;
      this.labelMaker.Location = new System.Drawing.Point(231, 15);
      this.labelMaker.Name = "labelMaker";
      this.labelMaker.Size = new System.Drawing.Size(42, 12);
      this.labelMaker.TabIndex = 4;
      this.labelMaker.Text = "メーカー";
      // 
      // textBoxCatalogNo
      // 
      this.textBoxCatalogNo.Location = new System.Drawing.Point(291, 37);
      this.textBoxCatalogNo.Name = "textBoxCatalogNo";
      this.textBoxCatalogNo.Size = new System.Drawing.Size(142, 19);
      this.textBoxCatalogNo.TabIndex = 7;
      // 
      // labelCatalogNo
      // 
      this.labelCatalogNo.AutoSize = true;
      this.labelCatalogNo.Location = new System.Drawing.Point(231, 40);
      this.labelCatalogNo.Name = "labelCatalogNo";
      this.labelCatalogNo.Size = new System.Drawing.Size(29, 12);
      this.labelCatalogNo.TabIndex = 6;
      this.labelCatalogNo.Text = "型番";
      // 
      // buttonOptions
      // 
      this.buttonOptions.Location = new System.Drawing.Point(340, 62);
      this.buttonOptions.Name = "buttonOptions";
      this.buttonOptions.Size = new System.Drawing.Size(93, 23);
      this.buttonOptions.TabIndex = 9;
      this.buttonOptions.Text = "付属品設定";
      this.buttonOptions.UseVisualStyleBackColor = true;
      this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
      // 
      // buttonCatalog
      // 
      this.buttonCatalog.Location = new System.Drawing.Point(235, 62);
      this.buttonCatalog.Name = "buttonCatalog";
      this.buttonCatalog.Size = new System.Drawing.Size(99, 23);
      this.buttonCatalog.TabIndex = 8;
      this.buttonCatalog.Text = "カタログとリンク";
      this.buttonCatalog.UseVisualStyleBackColor = true;
      this.buttonCatalog.Click += new System.EventHandler(this.buttonCatalog_Click);
      // 
      // FormCabinet
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(441, 388);
      this.Controls.Add(this.buttonOptions);
      this.Controls.Add(this.buttonCatalog);
      this.Controls.Add(this.textBoxCatalogNo);
      this.Controls.Add(this.labelCatalogNo);
      this.Controls.Add(this.textBoxMaker);
      this.Controls.Add(this.labelMaker);
      this.Controls.Add(this.textBoxLocation);
      this.Controls.Add(this.labelLocation);
      this.Controls.Add(this.groupOptions);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.groupDoorSize);
      this.Controls.Add(this.groupSize);
      this.Controls.Add(this.textBoxName);
      this.Controls.Add(this.labelName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "FormCabinet";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "筐体作成";
      this.groupSize.ResumeLayout(false);
      this.groupSize.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numW)).EndInit();
      this.groupOptions.ResumeLayout(false);
      this.groupOptions.PerformLayout();
      this.groupDimOptions.ResumeLayout(false);
      this.groupDimOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDimScale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPitch)).EndInit();
      this.groupDoorSize.ResumeLayout(false);
      this.groupDoorSize.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorH)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDoorW)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #region  メンバUIコントロール

    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.GroupBox groupSize;
    private System.Windows.Forms.NumericUpDown numW;
    private System.Windows.Forms.Label labelD;
    private System.Windows.Forms.Label labelH;
    private System.Windows.Forms.Label labelW;
    private System.Windows.Forms.NumericUpDown numT;
    private System.Windows.Forms.NumericUpDown numD;
    private System.Windows.Forms.NumericUpDown numH;
    private System.Windows.Forms.Label labelT;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.GroupBox groupOptions;
    private System.Windows.Forms.NumericUpDown numPitch;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label labelPitch;
    private System.Windows.Forms.CheckBox checkBottom;
    private System.Windows.Forms.CheckBox checkTop;
    private System.Windows.Forms.CheckBox checkDoor;
    private System.Windows.Forms.CheckBox checkLeft;
    private System.Windows.Forms.CheckBox checkRight;
    private System.Windows.Forms.CheckBox checkFront;
    private System.Windows.Forms.GroupBox groupDoorSize;
    private System.Windows.Forms.NumericUpDown numDoorD;
    private System.Windows.Forms.NumericUpDown numDoorH;
    private System.Windows.Forms.NumericUpDown numDoorW;
    private System.Windows.Forms.Label labelDoorD;
    private System.Windows.Forms.Label labelDoorH;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label labelDoorW;
    private System.Windows.Forms.NumericUpDown numDimScale;
    private System.Windows.Forms.Label labelDimscale;
    private System.Windows.Forms.GroupBox groupDimOptions;
    private System.Windows.Forms.ComboBox comboDimStyle;
    private System.Windows.Forms.CheckBox checkDrawDim;
    private System.Windows.Forms.Label labelDimstyle;
    private System.Windows.Forms.Label labelLocation;
    private System.Windows.Forms.TextBox textBoxLocation;
    private System.Windows.Forms.TextBox textBoxMaker;
    private System.Windows.Forms.Label labelMaker;
    private System.Windows.Forms.TextBox textBoxCatalogNo;
    private System.Windows.Forms.Label labelCatalogNo;
    private System.Windows.Forms.Button buttonOptions;
    private System.Windows.Forms.Button buttonCatalog;

    #endregion
  }
}
