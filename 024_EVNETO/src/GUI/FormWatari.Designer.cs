namespace EVNETO.GUI
{
    partial class FormWatari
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridWatari = new System.Windows.Forms.DataGridView();
            this.ColumnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnArrival = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeparture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridWatari)).BeginInit();
            this.SuspendLayout();
            // 
            // gridWatari
            // 
            this.gridWatari.AllowUserToAddRows = false;
            this.gridWatari.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridWatari.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWatari.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCode,
            this.ColumnArrival,
            this.ColumnDeparture});
            this.gridWatari.Location = new System.Drawing.Point(0, 1);
            this.gridWatari.Name = "gridWatari";
            this.gridWatari.RowHeadersVisible = false;
            this.gridWatari.RowTemplate.Height = 21;
            this.gridWatari.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridWatari.Size = new System.Drawing.Size(377, 261);
            this.gridWatari.TabIndex = 0;
            this.gridWatari.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridWatari_CellDoubleClick);
            this.gridWatari.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.gridWatari_SortCompare);
            // 
            // ColumnCode
            // 
            this.ColumnCode.HeaderText = "呼び合いコード";
            this.ColumnCode.Name = "ColumnCode";
            // 
            // ColumnArrival
            // 
            this.ColumnArrival.HeaderText = "発側";
            this.ColumnArrival.Name = "ColumnArrival";
            // 
            // ColumnDeparture
            // 
            this.ColumnDeparture.HeaderText = "着側";
            this.ColumnDeparture.Name = "ColumnDeparture";
            this.ColumnDeparture.Width = 150;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(143, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormWatari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(378, 307);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridWatari);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormWatari";
            this.Text = "渡り線リファレンス";
            ((System.ComponentModel.ISupportInitialize)(this.gridWatari)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridWatari;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnArrival;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDeparture;
        private System.Windows.Forms.Button btnCancel;
    }
}
