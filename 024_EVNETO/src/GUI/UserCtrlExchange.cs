/*
 * Lets the user build an ordered list of two-column entries (tag and prompt) in gridTo by copying
 * selected rows from the read-only gridFrom. The add, delete, clear and move buttons edit gridTo
 * and then call ValidateDataGrid to re-enable buttons from the current selections. Exceptions in
 * these handlers are logged through SystemManager rather than shown. Keyboard editing in gridTo
 * clears cells and pastes tab-separated clipboard text, and SetReadOnly turns that editing off.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
	public class UserCtrlExchange : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAllDel;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        public System.Windows.Forms.DataGridView gridTo;
        public System.Windows.Forms.DataGridView gridFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmToTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmToPrompt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmFromTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmFromPrompt;

        /// <summary>
        /// Cleared only by SetReadOnly; gridTo_KeyDown checks it before clearing or pasting.
        /// </summary>
        private bool bEditMode = true;

        public UserCtrlExchange()
        {
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

        }

        /// <summary>
        /// Stops keyboard clear and paste, hides gridTo's new-row placeholder and locks the tag
        /// column. The prompt column and the buttons stay usable.
        /// </summary>
        public void SetReadOnly()
        {
            bEditMode = false;
            gridTo.AllowUserToAddRows = false;
            ClmToTag.ReadOnly = true;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Copies both cells of each selected source row as strings. There is no duplicate
                // check, so the same row can be added again, and a null cell value throws and is
                // logged.
                for(int i = gridFrom.SelectedRows.Count -1; i >=0; i--)
                {
                    System.Windows.Forms.DataGridViewRow row = gridFrom.SelectedRows[i];
                    gridTo.Rows.Add(new object[]{row.Cells[0].Value.ToString(),  row.Cells[1].Value.ToString()});
                }
                ValidateDataGrid();
            }
            catch(System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Walks from the end because each Remove shrinks SelectedRows.
                for(int i = gridTo.SelectedRows.Count -1; i >=0; i--)
                {
                    gridTo.Rows.Remove(gridTo.SelectedRows[i]);
                }
                ValidateDataGrid();
            }
            catch(System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        private void btnAllDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                gridTo.Rows.Clear();
                ValidateDataGrid();
            }
            catch(System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        private void btnUp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Indexes come back ascending, so the first entry is the topmost selected row; if
                // it is already row 0, nothing moves.
                ArrayList rowIndex = GetSelectedRowIndex();
                if((int)rowIndex[0] == 0)
                    return;
                
                // Ascending order moves a block as a unit: for rows 2 and 3, row 2 moves to 1,
                // then row 3 moves to 2, and the displaced row 1 ends up at 3.
                for(int i = 0; i < rowIndex.Count; i++)
                {
                    int index = (int)rowIndex[i];
                    System.Windows.Forms.DataGridViewRow workRow = gridTo.Rows[index];
                    gridTo.Rows.RemoveAt(index);
                    gridTo.Rows.Insert(index - 1, workRow);
                }

                gridTo.Rows[(int)rowIndex[0] - 1].Selected = true;                

                gridTo.ClearSelection();

                // Reselects the moved rows at their new positions, one above each old index.
                for(int i = 0; i < rowIndex.Count; i++)
                {
                    int index = (int)rowIndex[i];
                    gridTo.Rows[index - 1].Selected = true;
                }
            }
            catch(System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

        }

        private void btnDown_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList rowIndex = GetSelectedRowIndex();
                // The last data row is RowCount - 2 when the new-row placeholder is shown and
                // RowCount - 1 otherwise. For example, 5 entries plus the placeholder give
                // RowCount 6 and a limit of 4.
                if((int)rowIndex[rowIndex.Count - 1] == gridTo.RowCount - (gridTo.AllowUserToAddRows ? 2 : 1))
                    return;

                // Descending order so each row moves only after the rows below it have shifted.
                // For rows 2 and 3, row 3 goes to 4 first, then row 2 goes to 3.
                for(int i = rowIndex.Count - 1; i >= 0; i--)
                {
                    int index = (int)rowIndex[i];
                    System.Windows.Forms.DataGridViewRow workRow = gridTo.Rows[index];
                    gridTo.Rows.RemoveAt(index);
                    gridTo.Rows.Insert(index + 1, workRow);
                }

                gridTo.Rows[(int)rowIndex[0] + 1].Selected = true;

                gridTo.ClearSelection();

                for(int i = 0; i < rowIndex.Count; i++)
                {
                    int index = (int)rowIndex[i];
                    gridTo.Rows[index + 1].Selected = true;
                }
            }
            catch(System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

		}

        public void ValidateDataGrid()
        {
            // Add needs a source selection, and delete and clear need a target selection. Moving
            // also needs more than one row, where Rows.Count includes any new-row placeholder.
            btnAdd.Enabled = gridFrom.SelectedRows.Count == 0 ? false : true;

            bool bCheckRow = gridTo.SelectedRows.Count == 0 ? false : true;
            btnDel.Enabled = bCheckRow;
            btnAllDel.Enabled = bCheckRow;
            bool bCheckRowCount = gridTo.Rows.Count <= 1 ? false : true;
            btnUp.Enabled = bCheckRow & bCheckRowCount;
            btnDown.Enabled = bCheckRow & bCheckRowCount;
        }
        
        /// <summary>
        /// Collects the target grid's selected row indexes and sorts them ascending. After each
        /// swap, i-- with break restarts the scan at the same position; for example, [2,0,1]
        /// becomes [0,2,1] and then [0,1,2].
        /// </summary>
        private ArrayList GetSelectedRowIndex()
        {
            ArrayList indexArray = new ArrayList();

            foreach(System.Windows.Forms.DataGridViewRow row in gridTo.SelectedRows)
            {
                indexArray.Add(row.Index);
            }

            //ソート
            for(int i = 0; i < indexArray.Count - 1; i++)
            {
                int index1 = (int)indexArray[i];
                for(int j = i + 1; j < indexArray.Count; j++)
                {
                    int index2 = (int)indexArray[j];
                    if(index1 > index2)
                    {
                        int work = (int)indexArray[i];
                        indexArray[i] = indexArray[j];
                        indexArray[j] = work;
                        i--;
                        break;
                    }
                }
            }

            return indexArray;
        }

        private void gridTo_KeyDown(object sender, KeyEventArgs e)
        {
            if(!bEditMode)
                return;
            
            // Delete or Backspace blanks every selected cell instead of removing rows.
            if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                foreach(System.Windows.Forms.DataGridViewCell cell in gridTo.SelectedCells)
                {
                    cell.Value = "";
                }
            }
            else if(((e.Modifiers & Keys.Control) == Keys.Control) && (e.KeyCode == Keys.V))
            {
                string wData = System.Windows.Forms.Clipboard.GetText();
                // Normalizes CRLF and lone CR to LF so each clipboard line becomes one candidate
                // row.
                wData = wData.Replace("\r\n", "\n").Replace("\r", "\n");
                string[] wLines = wData.Split(new Char[]{'\n'});

                foreach(string line in wLines)
                {
                    if(!string.IsNullOrEmpty(line))
                    {
                        string[] wBuff =  line.Split(new Char[]{'\t'});
                        // A line is added only when its tab-separated field count matches the
                        // column count, or exceeds it by one as handled below; other lines are
                        // ignored.
                        if(wBuff.Length == gridTo.ColumnCount)
                        {
                            gridTo.Rows.Add(wBuff);
                        }
                        else if(wBuff.Length == (gridTo.ColumnCount + 1))
                        {
                            // One extra field with an empty first field means a leading tab, so
                            // the first character is dropped. For example, a line of tab, A, tab,
                            // B gives fields empty, A, B and is added as A and B.
                            if(string.IsNullOrEmpty(wBuff[0]))
                            {
                                wBuff = line.Substring(1).Split(new Char[]{'\t'});
                                gridTo.Rows.Add(wBuff);
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gridFrom sits on the left with adding and deleting rows disabled and read-only columns.
        /// gridTo sits on the right and keeps its new-row placeholder until SetReadOnly, with the ▲
        /// and ▼ buttons beside it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAllDel = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.gridTo = new System.Windows.Forms.DataGridView();
            this.ClmToTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmToPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridFrom = new System.Windows.Forms.DataGridView();
            this.ClmFromTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmFromPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(293, 65);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 25);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Tag = "PROJECT";
            this.btnAdd.Text = "追加 >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAllDel
            // 
            this.btnAllDel.Location = new System.Drawing.Point(293, 127);
            this.btnAllDel.Name = "btnAllDel";
            this.btnAllDel.Size = new System.Drawing.Size(85, 25);
            this.btnAllDel.TabIndex = 3;
            this.btnAllDel.Tag = "PROJECT";
            this.btnAllDel.Text = "<< すべて削除";
            this.btnAllDel.UseVisualStyleBackColor = true;
            this.btnAllDel.Click += new System.EventHandler(this.btnAllDel_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(293, 96);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(85, 25);
            this.btnDel.TabIndex = 2;
            this.btnDel.Tag = "PROJECT";
            this.btnDel.Text = "<< 削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(674, 65);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(60, 25);
            this.btnUp.TabIndex = 5;
            this.btnUp.Tag = "PROJECT";
            this.btnUp.Text = "▲";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(674, 96);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(60, 25);
            this.btnDown.TabIndex = 6;
            this.btnDown.Tag = "PROJECT";
            this.btnDown.Text = "▼";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // gridTo
            // 
            this.gridTo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmToTag,
            this.ClmToPrompt});
            this.gridTo.Location = new System.Drawing.Point(384, 3);
            this.gridTo.Name = "gridTo";
            this.gridTo.RowHeadersWidth = 20;
            this.gridTo.RowTemplate.Height = 21;
            this.gridTo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTo.Size = new System.Drawing.Size(284, 400);
            this.gridTo.TabIndex = 4;
            this.gridTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridTo_KeyDown);
            // 
            // ClmToTag
            // 
            this.ClmToTag.HeaderText = "属性";
            this.ClmToTag.Name = "ClmToTag";
            this.ClmToTag.Width = 120;
            // 
            // ClmToPrompt
            // 
            this.ClmToPrompt.HeaderText = "属性名";
            this.ClmToPrompt.Name = "ClmToPrompt";
            this.ClmToPrompt.Width = 120;
            // 
            // gridFrom
            // 
            this.gridFrom.AllowUserToAddRows = false;
            this.gridFrom.AllowUserToDeleteRows = false;
            this.gridFrom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFrom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmFromTag,
            this.ClmFromPrompt});
            this.gridFrom.Location = new System.Drawing.Point(3, 3);
            this.gridFrom.Name = "gridFrom";
            this.gridFrom.RowHeadersWidth = 20;
            this.gridFrom.RowTemplate.Height = 21;
            this.gridFrom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFrom.Size = new System.Drawing.Size(284, 400);
            this.gridFrom.TabIndex = 0;
            // 
            // ClmFromTag
            // 
            this.ClmFromTag.HeaderText = "属性";
            this.ClmFromTag.Name = "ClmFromTag";
            this.ClmFromTag.ReadOnly = true;
            this.ClmFromTag.Width = 120;
            // 
            // ClmFromPrompt
            // 
            this.ClmFromPrompt.HeaderText = "属性名";
            this.ClmFromPrompt.Name = "ClmFromPrompt";
            this.ClmFromPrompt.ReadOnly = true;
            this.ClmFromPrompt.Width = 120;
            // 
            // UserCtrlExchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAllDel);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.gridTo);
            this.Controls.Add(this.gridFrom);
            this.Name = "UserCtrlExchange";
            this.Size = new System.Drawing.Size(736, 407);
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
