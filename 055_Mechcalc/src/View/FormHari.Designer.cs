using System.Drawing;
using Mechcalc.View.CustomControl;

namespace Mechcalc.View;

partial class FormHari
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        panel1 = new Panel();
        panel2 = new Panel();
        panel3 = new Panel();
        panel4 = new Panel();
        panel5 = new Panel();
        groupBox1 = new GroupBox();
        btnGuide = new CustomButton(components);
        btnMoveSupport = new CustomButton(components);
        btnSupport = new CustomButton(components);
        btnFixed = new CustomButton(components);
        groupBox2 = new GroupBox();
        btnM = new CustomButton(components);
        panel7 = new Panel();
        btnD = new CustomButton(components);
        panel6 = new Panel();
        btnF = new CustomButton(components);
        groupBox3 = new GroupBox();
        label4 = new Label();
        label3 = new Label();
        txtRe = new TextBox();
        txtE = new TextBox();
        label2 = new Label();
        label1 = new Label();
        txtMaterial = new TextBox();
        btnTable = new CustomButton(components);
        btnHelp = new CustomButton(components);
        btnCancel = new CustomButton(components);
        btnOkT = new CustomButton(components);
        btnOkMT = new CustomButton(components);
        btnTemp = new CustomButton(components);
        btnDelete = new CustomButton(components);
        btnEdit = new CustomButton(components);
        groupBox1.SuspendLayout();
        groupBox2.SuspendLayout();
        groupBox3.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.BackColor = Color.Black;
        panel1.Location = new Point(48, 65);
        panel1.Margin = new Padding(8, 10, 8, 10);
        panel1.Name = "panel1";
        panel1.Size = new Size(173, 140);
        panel1.TabIndex = 1;
        // 
        // panel2
        // 
        panel2.BackColor = Color.Black;
        panel2.Location = new Point(264, 65);
        panel2.Margin = new Padding(8, 10, 8, 10);
        panel2.Name = "panel2";
        panel2.Size = new Size(173, 140);
        panel2.TabIndex = 3;
        // 
        // panel3
        // 
        panel3.BackColor = Color.Black;
        panel3.Location = new Point(479, 65);
        panel3.Margin = new Padding(8, 10, 8, 10);
        panel3.Name = "panel3";
        panel3.Size = new Size(173, 140);
        panel3.TabIndex = 5;
        // 
        // panel4
        // 
        panel4.BackColor = Color.Black;
        panel4.Location = new Point(694, 65);
        panel4.Margin = new Padding(8, 10, 8, 10);
        panel4.Name = "panel4";
        panel4.Size = new Size(173, 140);
        panel4.TabIndex = 7;
        // 
        // panel5
        // 
        panel5.BackColor = Color.Black;
        panel5.Location = new Point(40, 65);
        panel5.Margin = new Padding(8, 10, 8, 10);
        panel5.Name = "panel5";
        panel5.Size = new Size(173, 140);
        panel5.TabIndex = 9;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(btnGuide);
        groupBox1.Controls.Add(panel4);
        groupBox1.Controls.Add(btnMoveSupport);
        groupBox1.Controls.Add(panel3);
        groupBox1.Controls.Add(btnSupport);
        groupBox1.Controls.Add(panel2);
        groupBox1.Controls.Add(btnFixed);
        groupBox1.Controls.Add(panel1);
        groupBox1.Location = new Point(34, 41);
        groupBox1.Margin = new Padding(8, 10, 8, 10);
        groupBox1.Name = "groupBox1";
        groupBox1.Padding = new Padding(8, 10, 8, 10);
        groupBox1.Size = new Size(915, 243);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "支持を選択(S)";
        // 
        // btnGuide
        // 
        btnGuide.Image = Properties.Resources.平行ガイド;
        btnGuide.Location = new Point(700, 72);
        btnGuide.Margin = new Padding(8, 10, 8, 10);
        btnGuide.Name = "btnGuide";
        btnGuide.Size = new Size(156, 120);
        btnGuide.TabIndex = 3;
        btnGuide.TooltipText = "平行ガイド";
        btnGuide.Click += btnGuide_Click;
        // 
        // btnMoveSupport
        // 
        btnMoveSupport.Image = Properties.Resources.移動支持;
        btnMoveSupport.Location = new Point(484, 72);
        btnMoveSupport.Margin = new Padding(8, 10, 8, 10);
        btnMoveSupport.Name = "btnMoveSupport";
        btnMoveSupport.Size = new Size(156, 120);
        btnMoveSupport.TabIndex = 2;
        btnMoveSupport.TooltipText = "移動支持";
        btnMoveSupport.Click += btnMoveSupport_Click;
        // 
        // btnSupport
        // 
        btnSupport.Image = Properties.Resources.固定支持;
        btnSupport.Location = new Point(269, 72);
        btnSupport.Margin = new Padding(8, 10, 8, 10);
        btnSupport.Name = "btnSupport";
        btnSupport.Size = new Size(156, 120);
        btnSupport.TabIndex = 1;
        btnSupport.TooltipText = "固定支持";
        btnSupport.Click += btnSupport_Click;
        // 
        // btnFixed
        // 
        btnFixed.Image = Properties.Resources.固定;
        btnFixed.Location = new Point(54, 72);
        btnFixed.Margin = new Padding(8, 10, 8, 10);
        btnFixed.Name = "btnFixed";
        btnFixed.Size = new Size(156, 120);
        btnFixed.TabIndex = 0;
        btnFixed.TooltipText = "固定点";
        btnFixed.Click += btnFixed_Click;
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(btnM);
        groupBox2.Controls.Add(panel7);
        groupBox2.Controls.Add(btnD);
        groupBox2.Controls.Add(panel6);
        groupBox2.Controls.Add(btnF);
        groupBox2.Controls.Add(panel5);
        groupBox2.Location = new Point(960, 41);
        groupBox2.Margin = new Padding(8, 10, 8, 10);
        groupBox2.Name = "groupBox2";
        groupBox2.Padding = new Padding(8, 10, 8, 10);
        groupBox2.Size = new Size(700, 239);
        groupBox2.TabIndex = 1;
        groupBox2.TabStop = false;
        groupBox2.Text = "荷重を選択(L)";
        // 
        // btnM
        // 
        btnM.Image = Properties.Resources.たわみモーメント;
        btnM.Location = new Point(484, 72);
        btnM.Margin = new Padding(8, 10, 8, 10);
        btnM.Name = "btnM";
        btnM.Size = new Size(156, 120);
        btnM.TabIndex = 2;
        btnM.TooltipText = "曲げモーメント";
        btnM.Click += btnM_Click;
        // 
        // panel7
        // 
        panel7.BackColor = Color.Black;
        panel7.Location = new Point(479, 65);
        panel7.Margin = new Padding(8, 10, 8, 10);
        panel7.Name = "panel7";
        panel7.Size = new Size(173, 140);
        panel7.TabIndex = 13;
        // 
        // btnD
        // 
        btnD.Image = Properties.Resources.分布荷重;
        btnD.Location = new Point(266, 72);
        btnD.Margin = new Padding(8, 10, 8, 10);
        btnD.Name = "btnD";
        btnD.Size = new Size(156, 120);
        btnD.TabIndex = 1;
        btnD.TooltipText = "分布荷重";
        btnD.Click += btnD_Click;
        // 
        // panel6
        // 
        panel6.BackColor = Color.Black;
        panel6.Location = new Point(261, 65);
        panel6.Margin = new Padding(8, 10, 8, 10);
        panel6.Name = "panel6";
        panel6.Size = new Size(173, 140);
        panel6.TabIndex = 11;
        // 
        // btnF
        // 
        btnF.Image = Properties.Resources.集中荷重;
        btnF.Location = new Point(45, 72);
        btnF.Margin = new Padding(8, 10, 8, 10);
        btnF.Name = "btnF";
        btnF.Size = new Size(156, 120);
        btnF.TabIndex = 0;
        btnF.TooltipText = "集中荷重";
        btnF.Click += btnF_Click;
        // 
        // groupBox3
        // 
        groupBox3.Controls.Add(label4);
        groupBox3.Controls.Add(label3);
        groupBox3.Controls.Add(txtRe);
        groupBox3.Controls.Add(txtE);
        groupBox3.Controls.Add(label2);
        groupBox3.Controls.Add(label1);
        groupBox3.Controls.Add(txtMaterial);
        groupBox3.Controls.Add(btnTable);
        groupBox3.Location = new Point(34, 304);
        groupBox3.Margin = new Padding(8, 10, 8, 10);
        groupBox3.Name = "groupBox3";
        groupBox3.Padding = new Padding(8, 10, 8, 10);
        groupBox3.Size = new Size(1360, 318);
        groupBox3.TabIndex = 2;
        groupBox3.TabStop = false;
        groupBox3.Text = "材料";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(728, 249);
        label4.Margin = new Padding(8, 0, 8, 0);
        label4.Name = "label4";
        label4.Size = new Size(159, 41);
        label4.TabIndex = 7;
        label4.Text = "[N/mm^2]";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(728, 171);
        label3.Margin = new Padding(8, 0, 8, 0);
        label3.Name = "label3";
        label3.Size = new Size(159, 41);
        label3.TabIndex = 6;
        label3.Text = "[N/mm^2]";
        // 
        // txtRe
        // 
        txtRe.ImeMode = ImeMode.Off;
        txtRe.Location = new Point(312, 239);
        txtRe.Margin = new Padding(8, 10, 8, 10);
        txtRe.Name = "txtRe";
        txtRe.Size = new Size(392, 47);
        txtRe.TabIndex = 3;
        txtRe.Text = "265";
        txtRe.Enter += txt_Enter;
        // 
        // txtE
        // 
        txtE.ImeMode = ImeMode.Off;
        txtE.Location = new Point(312, 161);
        txtE.Margin = new Padding(8, 10, 8, 10);
        txtE.Name = "txtE";
        txtE.Size = new Size(392, 47);
        txtE.TabIndex = 2;
        txtE.Text = "205000";
        txtE.Enter += txt_Enter;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(88, 249);
        label2.Margin = new Padding(8, 0, 8, 0);
        label2.Name = "label2";
        label2.Size = new Size(201, 41);
        label2.TabIndex = 3;
        label2.Text = "降伏点\u3000Re =";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(51, 174);
        label1.Margin = new Padding(8, 0, 8, 0);
        label1.Name = "label1";
        label1.Size = new Size(220, 41);
        label1.TabIndex = 2;
        label1.Text = "縦弾性係数 E =";
        // 
        // txtMaterial
        // 
        txtMaterial.Location = new Point(312, 82);
        txtMaterial.Margin = new Padding(8, 10, 8, 10);
        txtMaterial.MaxLength = 255;
        txtMaterial.Name = "txtMaterial";
        txtMaterial.Size = new Size(1024, 47);
        txtMaterial.TabIndex = 1;
        txtMaterial.Text = "機械構造用中炭素鋼(S25C)(焼ならし)";
        txtMaterial.Enter += txt_Enter;
        // 
        // btnTable
        // 
        btnTable.Location = new Point(48, 68);
        btnTable.Margin = new Padding(8, 10, 8, 10);
        btnTable.Name = "btnTable";
        btnTable.Size = new Size(264, 92);
        btnTable.TabIndex = 0;
        btnTable.Text = "テーブル(T)...";
        btnTable.TooltipText = null;
        btnTable.UseVisualStyleBackColor = true;
        btnTable.Click += btnTable_Click;
        // 
        // btnHelp
        // 
        btnHelp.Location = new Point(1411, 683);
        btnHelp.Margin = new Padding(8, 10, 8, 10);
        btnHelp.Name = "btnHelp";
        btnHelp.Size = new Size(249, 92);
        btnHelp.TabIndex = 9;
        btnHelp.Text = "ヘルプ(H)";
        btnHelp.TooltipText = null;
        btnHelp.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(1145, 683);
        btnCancel.Margin = new Padding(8, 10, 8, 10);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(249, 92);
        btnCancel.TabIndex = 8;
        btnCancel.Text = "キャンセル";
        btnCancel.TooltipText = null;
        btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOkT
        // 
        btnOkT.Location = new Point(878, 683);
        btnOkT.Margin = new Padding(8, 10, 8, 10);
        btnOkT.Name = "btnOkT";
        btnOkT.Size = new Size(249, 92);
        btnOkT.TabIndex = 7;
        btnOkT.Text = "たわみ (F)";
        btnOkT.TooltipText = null;
        btnOkT.UseVisualStyleBackColor = true;
        btnOkT.Click += btnOkT_Click;
        // 
        // btnOkMT
        // 
        btnOkMT.Location = new Point(490, 683);
        btnOkMT.Margin = new Padding(8, 10, 8, 10);
        btnOkMT.Name = "btnOkMT";
        btnOkMT.Size = new Size(371, 92);
        btnOkMT.TabIndex = 6;
        btnOkMT.Text = "モーメントとたわみ (M)";
        btnOkMT.TooltipText = null;
        btnOkMT.UseVisualStyleBackColor = true;
        btnOkMT.Click += btnOkMT_Click;
        // 
        // btnTemp
        // 
        btnTemp.Location = new Point(1411, 530);
        btnTemp.Margin = new Padding(8, 10, 8, 10);
        btnTemp.Name = "btnTemp";
        btnTemp.Size = new Size(249, 92);
        btnTemp.TabIndex = 5;
        btnTemp.Text = ">>>";
        btnTemp.TooltipText = null;
        btnTemp.UseVisualStyleBackColor = true;
        btnTemp.Click += btnTemp_Click;
        // 
        // btnDelete
        // 
        btnDelete.Location = new Point(1411, 417);
        btnDelete.Margin = new Padding(8, 10, 8, 10);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(249, 92);
        btnDelete.TabIndex = 4;
        btnDelete.Text = "削除(E)";
        btnDelete.TooltipText = null;
        btnDelete.UseVisualStyleBackColor = true;
        btnDelete.Click += btnDelete_Click;
        // 
        // btnEdit
        // 
        btnEdit.Location = new Point(1411, 304);
        btnEdit.Margin = new Padding(8, 10, 8, 10);
        btnEdit.Name = "btnEdit";
        btnEdit.Size = new Size(249, 92);
        btnEdit.TabIndex = 3;
        btnEdit.Text = "編集(D)";
        btnEdit.TooltipText = null;
        btnEdit.UseVisualStyleBackColor = true;
        btnEdit.Click += btnEdit_Click;
        // 
        // FormHari
        // 
        AutoScaleDimensions = new SizeF(17F, 41F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1689, 823);
        Controls.Add(btnHelp);
        Controls.Add(btnCancel);
        Controls.Add(btnOkT);
        Controls.Add(btnOkMT);
        Controls.Add(btnTemp);
        Controls.Add(btnDelete);
        Controls.Add(btnEdit);
        Controls.Add(groupBox3);
        Controls.Add(groupBox2);
        Controls.Add(groupBox1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Margin = new Padding(23, 34, 23, 34);
        Name = "FormHari";
        Text = "梁の計算";
        FormClosed += FormHari_FormClosed;
        Load += FormHari_Load;
        KeyDown += FormHari_KeyDown;
        groupBox1.ResumeLayout(false);
        groupBox2.ResumeLayout(false);
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        ResumeLayout(false);
    }

    private CustomButton btnFixed;
    private Panel panel1;
    private CustomButton btnSupport;
    private Panel panel2;
    private CustomButton btnMoveSupport;
    private Panel panel3;
    private CustomButton btnGuide;
    private Panel panel4;
    private CustomButton btnF;
    private Panel panel5;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private CustomButton btnM;
    private Panel panel7;
    private CustomButton btnD;
    private Panel panel6;
    private GroupBox groupBox3;
    private Label label4;
    private Label label3;
    private Label label2;
    private Label label1;
    private TextBox txtMaterial;
    private CustomButton btnTable;
    private CustomButton btnEdit;
    private CustomButton btnDelete;
    private CustomButton btnTemp;
    private CustomButton btnOkMT;
    private CustomButton btnOkT;
    private CustomButton btnCancel;
    private CustomButton btnHelp;
    private TextBox txtRe;
    private TextBox txtE;
}
