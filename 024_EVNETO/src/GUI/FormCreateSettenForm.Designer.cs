namespace EVNETO.GUI
{
    partial class FormCreateSettenForm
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
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gridSetten = new System.Windows.Forms.DataGridView();
            this.ClmInsert = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.numA = new System.Windows.Forms.NumericUpDown();
            this.numC = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numB = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numCoil = new System.Windows.Forms.NumericUpDown();
            this.numXC = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numXB = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numXA = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.rdbCoil = new System.Windows.Forms.RadioButton();
            this.rdbMS = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.numMS = new System.Windows.Forms.NumericUpDown();
            this.pnlCoil = new System.Windows.Forms.Panel();
            this.pnlMS = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridSetten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMS)).BeginInit();
            this.pnlCoil.SuspendLayout();
            this.pnlMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnInsert.Location = new System.Drawing.Point(203, 258);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(60, 32);
            this.btnInsert.TabIndex = 5;
            this.btnInsert.Text = "挿入";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(269, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gridSetten
            // 
            this.gridSetten.AllowUserToAddRows = false;
            this.gridSetten.AllowUserToDeleteRows = false;
            this.gridSetten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSetten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmInsert,
            this.ClmTag,
            this.ClmPrompt});
            this.gridSetten.Location = new System.Drawing.Point(12, 33);
            this.gridSetten.Name = "gridSetten";
            this.gridSetten.RowHeadersWidth = 20;
            this.gridSetten.RowTemplate.Height = this.gridSetten.Font.Height + 10;
            this.gridSetten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSetten.Size = new System.Drawing.Size(317, 139);
            this.gridSetten.TabIndex = 2;
            this.gridSetten.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSetten_CellClick);
            // 
            // ClmInsert
            // 
            this.ClmInsert.HeaderText = "";
            this.ClmInsert.Name = "ClmInsert";
            this.ClmInsert.Width = 30;
            // 
            // ClmTag
            // 
            this.ClmTag.HeaderText = "属性";
            this.ClmTag.Name = "ClmTag";
            this.ClmTag.ReadOnly = true;
            this.ClmTag.Width = 120;
            // 
            // ClmPrompt
            // 
            this.ClmPrompt.HeaderText = "属性名";
            this.ClmPrompt.Name = "ClmPrompt";
            this.ClmPrompt.ReadOnly = true;
            this.ClmPrompt.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "a接点";
            // 
            // numA
            // 
            this.numA.Location = new System.Drawing.Point(70, 6);
            this.numA.Name = "numA";
            this.numA.Size = new System.Drawing.Size(49, 19);
            this.numA.TabIndex = 1;
            this.numA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numC
            // 
            this.numC.Location = new System.Drawing.Point(70, 56);
            this.numC.Name = "numC";
            this.numC.Size = new System.Drawing.Size(49, 19);
            this.numC.TabIndex = 5;
            this.numC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "c接点";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "b接点";
            // 
            // numB
            // 
            this.numB.Location = new System.Drawing.Point(70, 31);
            this.numB.Name = "numB";
            this.numB.Size = new System.Drawing.Size(49, 19);
            this.numB.TabIndex = 3;
            this.numB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "コイル端子";
            // 
            // numCoil
            // 
            this.numCoil.Location = new System.Drawing.Point(70, 81);
            this.numCoil.Name = "numCoil";
            this.numCoil.Size = new System.Drawing.Size(49, 19);
            this.numCoil.TabIndex = 7;
            this.numCoil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numXC
            // 
            this.numXC.Location = new System.Drawing.Point(69, 56);
            this.numXC.Name = "numXC";
            this.numXC.Size = new System.Drawing.Size(49, 19);
            this.numXC.TabIndex = 5;
            this.numXC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "c補助接点";
            // 
            // numXB
            // 
            this.numXB.Location = new System.Drawing.Point(69, 31);
            this.numXB.Name = "numXB";
            this.numXB.Size = new System.Drawing.Size(49, 19);
            this.numXB.TabIndex = 3;
            this.numXB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "b補助接点";
            // 
            // numXA
            // 
            this.numXA.Location = new System.Drawing.Point(69, 6);
            this.numXA.Name = "numXA";
            this.numXA.Size = new System.Drawing.Size(49, 19);
            this.numXA.TabIndex = 1;
            this.numXA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "a補助接点";
            // 
            // rdbCoil
            // 
            this.rdbCoil.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbCoil.Location = new System.Drawing.Point(12, 4);
            this.rdbCoil.Name = "rdbCoil";
            this.rdbCoil.Size = new System.Drawing.Size(75, 23);
            this.rdbCoil.TabIndex = 0;
            this.rdbCoil.Text = "コイル用";
            this.rdbCoil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbCoil.UseVisualStyleBackColor = true;
            // 
            // rdbMS
            // 
            this.rdbMS.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbMS.Checked = true;
            this.rdbMS.Location = new System.Drawing.Point(92, 4);
            this.rdbMS.Name = "rdbMS";
            this.rdbMS.Size = new System.Drawing.Size(75, 23);
            this.rdbMS.TabIndex = 1;
            this.rdbMS.TabStop = true;
            this.rdbMS.Text = "MS用";
            this.rdbMS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbMS.UseVisualStyleBackColor = true;
            this.rdbMS.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "MS端子";
            // 
            // numMS
            // 
            this.numMS.Location = new System.Drawing.Point(69, 81);
            this.numMS.Name = "numMS";
            this.numMS.Size = new System.Drawing.Size(49, 19);
            this.numMS.TabIndex = 7;
            this.numMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlCoil
            // 
            this.pnlCoil.Controls.Add(this.numCoil);
            this.pnlCoil.Controls.Add(this.label4);
            this.pnlCoil.Controls.Add(this.numC);
            this.pnlCoil.Controls.Add(this.label2);
            this.pnlCoil.Controls.Add(this.numB);
            this.pnlCoil.Controls.Add(this.label3);
            this.pnlCoil.Controls.Add(this.numA);
            this.pnlCoil.Controls.Add(this.label1);
            this.pnlCoil.Location = new System.Drawing.Point(8, 177);
            this.pnlCoil.Name = "pnlCoil";
            this.pnlCoil.Size = new System.Drawing.Size(134, 108);
            this.pnlCoil.TabIndex = 3;
            // 
            // pnlMS
            // 
            this.pnlMS.Controls.Add(this.numXC);
            this.pnlMS.Controls.Add(this.label6);
            this.pnlMS.Controls.Add(this.numXB);
            this.pnlMS.Controls.Add(this.label7);
            this.pnlMS.Controls.Add(this.numXA);
            this.pnlMS.Controls.Add(this.label8);
            this.pnlMS.Controls.Add(this.numMS);
            this.pnlMS.Controls.Add(this.label5);
            this.pnlMS.Location = new System.Drawing.Point(9, 177);
            this.pnlMS.Name = "pnlMS";
            this.pnlMS.Size = new System.Drawing.Size(136, 106);
            this.pnlMS.TabIndex = 4;
            this.pnlMS.Visible = false;
            // 
            // FormCreateSettenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 299);
            this.Controls.Add(this.pnlMS);
            this.Controls.Add(this.pnlCoil);
            this.Controls.Add(this.rdbMS);
            this.Controls.Add(this.rdbCoil);
            this.Controls.Add(this.gridSetten);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormCreateSettenForm";
            this.Text = "接点表";
            this.Load += new System.EventHandler(this.FormCreateSettenForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSetten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMS)).EndInit();
            this.pnlCoil.ResumeLayout(false);
            this.pnlCoil.PerformLayout();
            this.pnlMS.ResumeLayout(false);
            this.pnlMS.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.DataGridView gridSetten;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmInsert;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPrompt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numA;
        private System.Windows.Forms.NumericUpDown numC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numCoil;
        private System.Windows.Forms.NumericUpDown numXC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numXB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numXA;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdbCoil;
        private System.Windows.Forms.RadioButton rdbMS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numMS;
        private System.Windows.Forms.Panel pnlCoil;
        private System.Windows.Forms.Panel pnlMS;
    }
}
