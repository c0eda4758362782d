using System.Windows.Forms;
namespace EVNETO.GUI
{
    partial class FormCreateAttribute
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEnd = new System.Windows.Forms.Button();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabBase = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDeleteBase = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBaseName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBaseName = new System.Windows.Forms.ComboBox();
            this.btnRegistBase = new System.Windows.Forms.Button();
            this.usrCtrlBase = new EVNETO.GUI.UserCtrlExchange();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbBaseNameP = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gridProject = new System.Windows.Forms.DataGridView();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.tabCtrl.SuspendLayout();
            this.tabBase.SuspendLayout();
            this.tabProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProject)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Location = new System.Drawing.Point(350, 552);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(80, 30);
            this.btnEnd.TabIndex = 2;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = true;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabBase);
            this.tabCtrl.Controls.Add(this.tabProject);
            this.tabCtrl.Location = new System.Drawing.Point(12, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(756, 534);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.label6);
            this.tabBase.Controls.Add(this.btnDeleteBase);
            this.tabBase.Controls.Add(this.label9);
            this.tabBase.Controls.Add(this.txtBaseName);
            this.tabBase.Controls.Add(this.label8);
            this.tabBase.Controls.Add(this.cmbBaseName);
            this.tabBase.Controls.Add(this.btnRegistBase);
            this.tabBase.Controls.Add(this.usrCtrlBase);
            this.tabBase.Controls.Add(this.label5);
            this.tabBase.Controls.Add(this.label4);
            this.tabBase.Location = new System.Drawing.Point(4, 22);
            this.tabBase.Name = "tabBase";
            this.tabBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabBase.Size = new System.Drawing.Size(748, 508);
            this.tabBase.TabIndex = 0;
            this.tabBase.Text = "基本属性";
            this.tabBase.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(6, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(178, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "※属性は、50行まで登録可能です。";
            // 
            // btnDeleteBase
            // 
            this.btnDeleteBase.Location = new System.Drawing.Point(682, 426);
            this.btnDeleteBase.Name = "btnDeleteBase";
            this.btnDeleteBase.Size = new System.Drawing.Size(60, 32);
            this.btnDeleteBase.TabIndex = 8;
            this.btnDeleteBase.Text = "削除";
            this.btnDeleteBase.UseVisualStyleBackColor = true;
            this.btnDeleteBase.Click += new System.EventHandler(this.btnDeleteBase_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(390, 480);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "基本属性名称";
            // 
            // txtBaseName
            // 
            this.txtBaseName.Location = new System.Drawing.Point(473, 477);
            this.txtBaseName.Name = "txtBaseName";
            this.txtBaseName.Size = new System.Drawing.Size(203, 19);
            this.txtBaseName.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(390, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "基本属性名称";
            // 
            // cmbBaseName
            // 
            this.cmbBaseName.DisplayMember = "InfoName";
            this.cmbBaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseName.FormattingEnabled = true;
            this.cmbBaseName.Location = new System.Drawing.Point(473, 42);
            this.cmbBaseName.Name = "cmbBaseName";
            this.cmbBaseName.Size = new System.Drawing.Size(203, 20);
            this.cmbBaseName.TabIndex = 6;
            this.cmbBaseName.ValueMember = "InfoID";
            this.cmbBaseName.SelectedIndexChanged += new System.EventHandler(this.cmbBaseName_SelectedIndexChanged);
            // 
            // btnRegistBase
            // 
            this.btnRegistBase.Location = new System.Drawing.Point(682, 464);
            this.btnRegistBase.Name = "btnRegistBase";
            this.btnRegistBase.Size = new System.Drawing.Size(60, 32);
            this.btnRegistBase.TabIndex = 9;
            this.btnRegistBase.Text = "登録";
            this.btnRegistBase.UseVisualStyleBackColor = true;
            this.btnRegistBase.Click += new System.EventHandler(this.btnRegistBase_Click);
            // 
            // usrCtrlBase
            // 
            this.usrCtrlBase.Location = new System.Drawing.Point(8, 68);
            this.usrCtrlBase.Name = "usrCtrlBase";
            this.usrCtrlBase.Size = new System.Drawing.Size(737, 412);
            this.usrCtrlBase.TabIndex = 4;
            this.usrCtrlBase.Tag = "PROJECT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(425, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "※基本設定を変更すると既存のプロジェクト属性と整合性が取れなくなる場合があります。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "カレント図面の属性情報";
            // 
            // tabProject
            // 
            this.tabProject.Controls.Add(this.btnRegist);
            this.tabProject.Controls.Add(this.btnDelete);
            this.tabProject.Controls.Add(this.txtName);
            this.tabProject.Controls.Add(this.btnAdd);
            this.tabProject.Controls.Add(this.label11);
            this.tabProject.Controls.Add(this.cmbBaseNameP);
            this.tabProject.Controls.Add(this.label7);
            this.tabProject.Controls.Add(this.gridProject);
            this.tabProject.Controls.Add(this.cmbCategory);
            this.tabProject.Location = new System.Drawing.Point(4, 22);
            this.tabProject.Name = "tabProject";
            this.tabProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabProject.Size = new System.Drawing.Size(748, 508);
            this.tabProject.TabIndex = 2;
            this.tabProject.Text = "プロジェクト設定";
            this.tabProject.UseVisualStyleBackColor = true;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(687, 18);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(54, 30);
            this.btnRegist.TabIndex = 28;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(629, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(54, 30);
            this.btnDelete.TabIndex = 27;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(421, 24);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(142, 19);
            this.txtName.TabIndex = 23;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(569, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 30);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(425, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "属性名称";
            // 
            // cmbBaseNameP
            // 
            this.cmbBaseNameP.DisplayMember = "InfoName";
            this.cmbBaseNameP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseNameP.FormattingEnabled = true;
            this.cmbBaseNameP.Location = new System.Drawing.Point(69, 23);
            this.cmbBaseNameP.Name = "cmbBaseNameP";
            this.cmbBaseNameP.Size = new System.Drawing.Size(156, 20);
            this.cmbBaseNameP.TabIndex = 20;
            this.cmbBaseNameP.ValueMember = "InfoID";
            this.cmbBaseNameP.SelectedIndexChanged += new System.EventHandler(this.cmbBaseNameP_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "基本属性";
            // 
            // gridProject
            // 
            this.gridProject.AllowUserToAddRows = false;
            this.gridProject.AllowUserToDeleteRows = false;
            this.gridProject.AllowUserToOrderColumns = true;
            this.gridProject.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridProject.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridProject.Location = new System.Drawing.Point(3, 53);
            this.gridProject.Name = "gridProject";
            this.gridProject.RowHeadersVisible = false;            
            this.gridProject.RowTemplate.Height = this.Font.Height + 10;
            this.gridProject.Size = new System.Drawing.Size(738, 449);
            this.gridProject.TabIndex = 19;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DisplayMember = "InfoName";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Items.AddRange(new object[] {
            "プロジェクト設定",
            "ページ設定"});
            this.cmbCategory.Location = new System.Drawing.Point(302, 23);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(111, 20);
            this.cmbCategory.TabIndex = 22;
            this.cmbCategory.ValueMember = "InfoID";
            // 
            // FormCreateAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(781, 586);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.btnEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormCreateAttribute";
            this.Text = "属性";
            this.Load += new System.EventHandler(this.FormCreateAtt_Load);
            this.tabCtrl.ResumeLayout(false);
            this.tabBase.ResumeLayout(false);
            this.tabBase.PerformLayout();
            this.tabProject.ResumeLayout(false);
            this.tabProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProject)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabBase;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnDeleteBase;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBaseName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbBaseName;
        private System.Windows.Forms.Button btnRegistBase;
        public UserCtrlExchange usrCtrlBase;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabProject;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbBaseNameP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView gridProject;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Button btnRegist;
    }
}
