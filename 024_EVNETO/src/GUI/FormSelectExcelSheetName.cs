/*
 * Lists the given Excel sheet names in a one-column, read-only grid and returns the chosen name
 * through SelectName. Only one row can be selected at a time. OK copies that row's first cell into
 * _selectName and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves
 * SelectName empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public class FormSelectExcelSheetName : FormBase
    {
        private IContainer components;
        private Button OKButtun;
        private Button cancelButtun;
        private DataGridView dataGridView1;

        public string SelectName { get { return this._selectName; } }
        private string _selectName = "";

        public FormSelectExcelSheetName(IEnumerable<string> nameList)
        {
            InitializeComponent();

            //一覧に名前を追加していく
            dataGridView1.Columns.Add("Name", "名前");
            // Rows keep the order of nameList, one name per row in the single column added just
            // above.
            foreach (string name in nameList)
            {
                dataGridView1.Rows.Add(name);
            }
        }

        private void OKButtun_Click(object sender, System.EventArgs e)
        {
            // With full-row selection and MultiSelect off, index 0 is a cell of the one selected
            // row, which holds the sheet name.
            _selectName = dataGridView1.SelectedCells[0].Value.ToString();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void cancelButtun_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void FormSelectExcelSheetName_Load(object sender, System.EventArgs e)
        {
            // The form stays topmost only while the instruction message is open, then returns to
            // normal stacking.
            TopMost = true;
            System.Windows.Forms.MessageBox.Show("インポートしたいシートを選択して、OKボタンをクリックしてください");
            TopMost = false;

        }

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
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            OKButtun = new Button();
            cancelButtun = new Button();
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // OKButtun
            // 
            OKButtun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OKButtun.Location = new System.Drawing.Point(2, 160);
            OKButtun.Name = "OKButtun";
            OKButtun.Size = new System.Drawing.Size(65, 25);
            OKButtun.TabIndex = 4;
            OKButtun.Text = "確定";
            OKButtun.UseVisualStyleBackColor = true;
            OKButtun.Click += OKButtun_Click;
            // 
            // cancelButtun
            // 
            cancelButtun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButtun.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButtun.Location = new System.Drawing.Point(73, 160);
            cancelButtun.Name = "cancelButtun";
            cancelButtun.Size = new System.Drawing.Size(65, 25);
            cancelButtun.TabIndex = 5;
            cancelButtun.Text = "キャンセル";
            cancelButtun.UseVisualStyleBackColor = true;
            cancelButtun.Click += cancelButtun_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.Location = new System.Drawing.Point(2, 2);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 21;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(205, 155);
            dataGridView1.TabIndex = 3;
            // 
            // FormSelectExcelSheetName
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButtun;
            ClientSize = new System.Drawing.Size(209, 187);
            Controls.Add(OKButtun);
            Controls.Add(cancelButtun);
            Controls.Add(dataGridView1);
            Name = "FormSelectExcelSheetName";
            Text = "Excelシート選択";
            Load += FormSelectExcelSheetName_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);

        }

        #endregion

    }
}
