namespace EVNETO.GUI
{
    partial class FormBatch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private global::EVNETO.GUI.Control.CustomProjectTreeView customProjectTreeView1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPutLineNo;
        private System.Windows.Forms.Button btnDeleteLineNo;
        private System.Windows.Forms.Button btnResetLineNo;
        private System.Windows.Forms.Button btnCheckConsistency;
        private System.Windows.Forms.Button btnOutputReport;
        private System.Windows.Forms.Button btnUpdateXRefLinks;
        private System.Windows.Forms.Button btnEditMultiSymbols;
        private System.Windows.Forms.Button btnContactTable;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            this.customProjectTreeView1 = new EVNETO.GUI.Control.CustomProjectTreeView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPutLineNo = new System.Windows.Forms.Button();
            this.btnDeleteLineNo = new System.Windows.Forms.Button();
            this.btnResetLineNo = new System.Windows.Forms.Button();
            this.btnCheckConsistency = new System.Windows.Forms.Button();
            this.btnOutputReport = new System.Windows.Forms.Button();
            this.btnUpdateXRefLinks = new System.Windows.Forms.Button();
            this.btnEditMultiSymbols = new System.Windows.Forms.Button();
            this.btnContactTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // customProjectTreeView1
            //
            this.customProjectTreeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.customProjectTreeView1.CheckBoxes = true;
            this.customProjectTreeView1.Location = new System.Drawing.Point(12, 12);
            this.customProjectTreeView1.Name = "customProjectTreeView1";
            this.customProjectTreeView1.Size = new System.Drawing.Size(278, 288);
            this.customProjectTreeView1.TabIndex = 0;
            this.customProjectTreeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.customProjectTreeView1_AfterCheck);
            //
            // btnPrint
            //
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(296, 244);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(125, 23);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // btnPutLineNo
            //
            this.btnPutLineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPutLineNo.Enabled = false;
            this.btnPutLineNo.Location = new System.Drawing.Point(296, 12);
            this.btnPutLineNo.Name = "btnPutLineNo";
            this.btnPutLineNo.Size = new System.Drawing.Size(125, 23);
            this.btnPutLineNo.TabIndex = 1;
            this.btnPutLineNo.Text = "一括線番配置";
            this.btnPutLineNo.UseVisualStyleBackColor = true;
            this.btnPutLineNo.Click += new System.EventHandler(this.btnPutLineNo_Click);
            //
            // btnDeleteLineNo
            //
            this.btnDeleteLineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLineNo.Enabled = false;
            this.btnDeleteLineNo.Location = new System.Drawing.Point(296, 41);
            this.btnDeleteLineNo.Name = "btnDeleteLineNo";
            this.btnDeleteLineNo.Size = new System.Drawing.Size(125, 23);
            this.btnDeleteLineNo.TabIndex = 2;
            this.btnDeleteLineNo.Text = "線番削除";
            this.btnDeleteLineNo.UseVisualStyleBackColor = true;
            this.btnDeleteLineNo.Click += new System.EventHandler(this.btnDeleteLineNo_Click);
            //
            // btnResetLineNo
            //
            this.btnResetLineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetLineNo.Enabled = false;
            this.btnResetLineNo.Location = new System.Drawing.Point(296, 70);
            this.btnResetLineNo.Name = "btnResetLineNo";
            this.btnResetLineNo.Size = new System.Drawing.Size(125, 23);
            this.btnResetLineNo.TabIndex = 3;
            this.btnResetLineNo.Text = "線番リセット";
            this.btnResetLineNo.UseVisualStyleBackColor = true;
            this.btnResetLineNo.Click += new System.EventHandler(this.btnResetLineNo_Click);
            //
            // btnCheckConsistency
            //
            this.btnCheckConsistency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckConsistency.Enabled = false;
            this.btnCheckConsistency.Location = new System.Drawing.Point(296, 215);
            this.btnCheckConsistency.Name = "btnCheckConsistency";
            this.btnCheckConsistency.Size = new System.Drawing.Size(125, 23);
            this.btnCheckConsistency.TabIndex = 8;
            this.btnCheckConsistency.Text = "整合性チェック";
            this.btnCheckConsistency.UseVisualStyleBackColor = true;
            this.btnCheckConsistency.Click += new System.EventHandler(this.btnCheckConsistency_Click);
            //
            // btnOutputReport
            //
            this.btnOutputReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputReport.Enabled = false;
            this.btnOutputReport.Location = new System.Drawing.Point(296, 157);
            this.btnOutputReport.Name = "btnOutputReport";
            this.btnOutputReport.Size = new System.Drawing.Size(125, 23);
            this.btnOutputReport.TabIndex = 6;
            this.btnOutputReport.Text = "帳票出力";
            this.btnOutputReport.UseVisualStyleBackColor = true;
            this.btnOutputReport.Click += new System.EventHandler(this.btnOutputReport_Click);
            //
            // btnUpdateXRefLinks
            //
            this.btnUpdateXRefLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateXRefLinks.Enabled = false;
            this.btnUpdateXRefLinks.Location = new System.Drawing.Point(296, 128);
            this.btnUpdateXRefLinks.Name = "btnUpdateXRefLinks";
            this.btnUpdateXRefLinks.Size = new System.Drawing.Size(125, 23);
            this.btnUpdateXRefLinks.TabIndex = 5;
            this.btnUpdateXRefLinks.Text = "XREFLINK更新";
            this.btnUpdateXRefLinks.UseVisualStyleBackColor = true;
            this.btnUpdateXRefLinks.Click += new System.EventHandler(this.btnUpdateXRefLinks_Click);
            //
            // btnEditMultiSymbols
            //
            this.btnEditMultiSymbols.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditMultiSymbols.Enabled = false;
            this.btnEditMultiSymbols.Location = new System.Drawing.Point(296, 99);
            this.btnEditMultiSymbols.Name = "btnEditMultiSymbols";
            this.btnEditMultiSymbols.Size = new System.Drawing.Size(125, 23);
            this.btnEditMultiSymbols.TabIndex = 4;
            this.btnEditMultiSymbols.Text = "一括属性編集";
            this.btnEditMultiSymbols.UseVisualStyleBackColor = true;
            this.btnEditMultiSymbols.Click += new System.EventHandler(this.btnEditMultiSymbols_Click);
            //
            // btnContactTable
            //
            this.btnContactTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContactTable.Enabled = false;
            this.btnContactTable.Location = new System.Drawing.Point(296, 186);
            this.btnContactTable.Name = "btnContactTable";
            this.btnContactTable.Size = new System.Drawing.Size(125, 23);
            this.btnContactTable.TabIndex = 7;
            this.btnContactTable.Text = "接点表作成";
            this.btnContactTable.UseVisualStyleBackColor = true;
            this.btnContactTable.Click += new System.EventHandler(this.btnContactTable_Click);
            //
            // FormBatch
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 312);
            this.Controls.Add(this.btnContactTable);
            this.Controls.Add(this.btnEditMultiSymbols);
            this.Controls.Add(this.btnUpdateXRefLinks);
            this.Controls.Add(this.btnOutputReport);
            this.Controls.Add(this.btnCheckConsistency);
            this.Controls.Add(this.btnResetLineNo);
            this.Controls.Add(this.btnDeleteLineNo);
            this.Controls.Add(this.btnPutLineNo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.customProjectTreeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormBatch";
            this.Text = "一括処理";
            this.Load += new System.EventHandler(this.FormBatch_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormBatch_KeyPress);
            this.ResumeLayout(false);

            this.KeyPreview = true;
        }

        #endregion
    }
}
