/*
 * Lets the user edit a batch of wire-number rows in a grid and returns only the changed rows. The
 * caller sets InputTable before the form loads. The Load handler copies each input row into a
 * private DataTable whose columns mirror the grid's columns, binds it through a BindingSource, and
 * fills the editable number and display-name columns. CellValidating rejects bad number or size
 * text. CellValidated, and for the count-up combo the dirty-state handler, then rebuild NUMBER and
 * DISPLAYNAME. OK collects the edits with GetChanges, and Cancel asks for confirmation once
 * hasChanges is set.
 */
using EVNETO.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public partial class FormEditMultiSenban : FormBase
    {
        /// <summary>
        /// Maps the stored Base value to the combo label. The key of the chosen label is also the
        /// argument SetDisplayName passes to NextAndGetValue. Items are added to the combo in this
        /// enumeration order.
        /// </summary>
        public static Dictionary<long, string> CountUpDictionary = new Dictionary<long, string>()
        {
            { 0L, COUNT_STR_8 },
            { 1L, COUNT_STR_10 },
            { 2L, COUNT_STR_16 },
            { 3L, COUNT_STR_ALPHABET }
        };
        private const string COUNT_STR_8 = "8進数";
        private const string COUNT_STR_10 = "10進数";
        private const string COUNT_STR_16 = "16進数";
        private const string COUNT_STR_ALPHABET = "Alphabet";
        private DataTable _dataTable;
        /// <summary>
        /// Read only by the Load handler, so it must be set before the form is shown. Its columns
        /// are looked up by the DWG_SenbanSymbol member names plus "DisplayName" and "Size".
        /// </summary>
        public DataTable InputTable { private get; set; }
        /// <summary>
        /// Set only by OK, from GetChanges on the private table. Its columns use the grid's
        /// DataPropertyNames (PREFIX, NUMBER and so on), not the input column names.
        /// </summary>
        public DataTable ChangedDataTable { get; private set; }
        /// <summary>
        /// Lets callers find the page-node id column ("PAGENODEID") in ChangedDataTable.
        /// </summary>
        public string ClmPageNodeIdName => ClmPageNodeId.DataPropertyName;
        /// <summary>
        /// Set by CellValueChanged, reset at the end of Load, and read by Cancel.
        /// </summary>
        private bool hasChanges;

        public FormEditMultiSenban()
        {
            InitializeComponent();

            gridEdit.CurrentCellDirtyStateChanged += GridEdit_CurrentCellDirtyStateChanged;
            gridEdit.CellValueChanged += gridEdit_CellValueChanged;

            // Must happen before Load, which gives NUMBER a long column and SIZE a double column;
            // columns without a ValueType get the DataTable default string type.
            ClmNumber.ValueType = typeof(long);
            ClmSize.ValueType = typeof(double);

            SetDoubleBuffer(gridEdit, true);
        }

        /// <summary>
        ///     数値の割振方法、進数が変更された場合にコミットするハンドラー。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridEdit_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!(sender is DataGridView dgv))
            {
                return;
            }
            // A combo cell normally commits only when focus leaves it, so a new count-up choice is
            // committed here at once. UpdateDisplayNumber then recomputes the display name and
            // copies the label into the table.
            if (dgv.IsCurrentCellDirty && dgv.CurrentCell.OwningColumn is DataGridViewComboBoxColumn)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgv.EndEdit();
                UpdateDisplayNumber(dgv.CurrentCell.RowIndex, dgv.CurrentCell.ColumnIndex);
                dgv.Invalidate();
            }
        }

        private void FormEditMultiSymbol_Load(object sender, EventArgs e)
        {
            // データテーブル用意
            _dataTable = new DataTable();
            // Column names equal the grid's DataPropertyNames, so each grid column binds to its
            // own table column.
            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (col.ValueType != null)
                {
                    _dataTable.Columns.Add(col.DataPropertyName, col.ValueType);
                }
                else
                {
                    _dataTable.Columns.Add(col.DataPropertyName);
                }
            }

            // 進数のコンボボックス
            foreach (var item in CountUpDictionary)
            {
                ClmCountUpType.Items.Add(item.Value);
            }

            foreach (DataRow row in InputTable.Rows)
            {
                var newRow = _dataTable.NewRow();
                newRow[ClmPrefix.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Prefix.ToString()];
                newRow[ClmNumber.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Number.ToString()];
                newRow[ClmSuffix.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Suffix.ToString()];
                newRow[ClmDisplayName.DataPropertyName] = row["DisplayName"];
                newRow[ClmWire.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.WireName.ToString()];
                newRow[ClmKakutei.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Kakutei.ToString()];
                newRow[ClmWireNumberType.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.WireNumberType.ToString()];
                // Left empty here and filled from NUMBER once the grid is bound.
                newRow[ClmDisplayNumber.DataPropertyName] = string.Empty;
                long baseKey = 0;
                // A non-numeric or empty Base becomes -1, which is not a key, so the combo cell
                // gets an empty string. Example: Base "2" becomes key 2, shown as "16進数".
                if (!long.TryParse(row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Base.ToString()].ToString(), out baseKey))
                {
                    baseKey = -1;
                }
                newRow[ClmCountUpType.DataPropertyName] = CountUpDictionary.ContainsKey(baseKey) ? CountUpDictionary[baseKey] : string.Empty;
                newRow[ClmSize.DataPropertyName] = row["Size"];
                newRow[ClmHandle.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Handle.ToString()];
                newRow[ClmPageNodeId.DataPropertyName] = row[Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.PageNodeId.ToString()];
                _dataTable.Rows.Add(newRow);
            }

            // ListChanged is hooked before DataSource is assigned. The Reset raised by that
            // assignment then runs SetReadOnlyCell on the bound rows. Assigning the grid's
            // DataSource raises DataSourceChanged.
            var bs = new BindingSource();
            bs.ListChanged += new ListChangedEventHandler(bs_ListChanged);
            gridEdit.DataSource = bs;
            // Marks the loaded rows Unchanged, giving GetChanges in OK a baseline.
            _dataTable.AcceptChanges();

            bs.DataSource = _dataTable;

            foreach (DataGridViewRow row in gridEdit.Rows)
            {
                // Copies NUMBER into the editable column. Lines after the loop put that column in
                // NUMBER's place and hide NUMBER, so users edit the display number.
                row.Cells[ClmDisplayNumber.Name].Value = row.Cells[ClmNumber.Name].Value;
                SetDisplayName(row.Index);
            }

            gridEdit.Columns[ClmDisplayNumber.Name].DisplayIndex = gridEdit.Columns[ClmNumber.Name].DisplayIndex;
            gridEdit.Columns[ClmNumber.Name].Visible = false;

            // The cell assignments above raise CellValueChanged, which sets this flag, so it is
            // cleared once loading ends.
            hasChanges = false;
        }

        /// <summary>
        /// DBNullオブジェクトを取得。
        /// DataTableに値が格納されていると必ずDBNullが存在する
        /// </summary>
        /// <returns>DBNullオブジェクト</returns>
        private object GetNullValue()
        {
            // Stays null unless the grid is bound through a BindingSource over a DataTable. In
            // that case empty cells hold DBNull.Value and comparisons must use it.
            object dbNullValue = null;

            // BindingSourceで、DataSourceがDataTableの場合のみ、DBNullオブジェクトを保存
            if (gridEdit.DataSource is BindingSource
                && (gridEdit.DataSource as BindingSource).DataSource is DataTable)
            {
                dbNullValue = DBNull.Value;
            }

            return dbNullValue;
        }

        /// <summary>
        /// 値がDBNullオブジェクトのセルを読み取り専用にする
        /// </summary>
        private void SetReadOnlyCell()
        {
            object dbNullValue = GetNullValue();

            // セルの値として存在する場合は、読み取り専用に設定
            foreach (DataGridViewRow row in gridEdit.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Reference comparison works because DBNull.Value is a single instance.
                    // Example: an input row with a DBNull Size gets a locked, silver SIZE cell.
                    if (cell.Value == dbNullValue)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.Silver;
                    }
                }
            }
        }

        /// <summary>
        /// データソース（リスト）が変更されたら読み取り専用にする
        /// </summary>
        /// (DataTableからBindingSourceに変更された時などなので、初期化用途)
        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a Reset, as raised when the DataSource is assigned, reapplies the locking;
            // single-item changes do not.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                SetReadOnlyCell();
            }
        }

        private void gridEdit_DataSourceChanged(object sender, EventArgs e)
        {
            var filterCols = new List<string>()
            {
                ClmPrefix.DataPropertyName,
                ClmNumber.DataPropertyName,
                ClmSuffix.DataPropertyName,
                ClmWire.DataPropertyName,
                ClmSize.DataPropertyName,
                ClmDisplayNumber.DataPropertyName
            };
            // Passes a predicate selecting only these six columns by DataPropertyName.
            FilterAppend(gridEdit, col => filterCols.Any(a => a == col.DataPropertyName));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gridEdit.Refresh();
            // GetChanges returns null when no row differs from the AcceptChanges baseline.
            this.ChangedDataTable = this._dataTable.GetChanges();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.hasChanges)
            {
                var retryDialog =
                    MessageBox.Show("登録が未実行です。\n編集がキャンセルされますが、よろしいですか？", "確認", MessageBoxButtons.YesNo);
                if (retryDialog == DialogResult.No)
                {
                    // Overrides the Cancel result the button set before Click ran, so the dialog
                    // stays open. Escape takes the same path through CancelButton.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        ///     hasChangesのフラグ戻し忘れを避けるため、変更箇所をハンドリング。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridEdit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var dbNullValue = GetNullValue();

            // ヘッダー部での操作は無視
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // データソースバインド時、変更前の値がNULLオブジェクトとしてデータセットを保持している
                // 変更後の値が空文字の場合は何も対応しない
                if (gridEdit[e.ColumnIndex, e.RowIndex].Value == dbNullValue)
                {
                    // チェックボックスは列のclass型で判定し、Falseを代入
                    // それ以外は空文字を代入
                    DataGridViewCheckBoxCell chkCell = gridEdit[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
                    // Replacing a cleared value raises CellValueChanged again. The new value is no
                    // longer DBNull, so the second pass only sets the flags.
                    if (chkCell != null)
                    {
                        chkCell.Value = false;
                    }
                    else
                    {
                        gridEdit[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                    }
                }

                this.hasChanges = true;
            }

            // Enabled for every change, including header-index events that do not set hasChanges.
            this.btnOK.Enabled = true;
        }

        private void gridEdit_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only after CellValidating accepted the text; a cancelled edit never reaches
            // here.
            UpdateDisplayNumber(e.RowIndex, e.ColumnIndex);
        }

        private void UpdateDisplayNumber(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            
            // 表示番号のデータを更新
            var columnHeader = gridEdit.Columns[columnIndex].Name;
            // Only these five columns affect the display name; any other edit leaves it alone.
            if (columnHeader != ClmNumber.Name && columnHeader != ClmCountUpType.Name && columnHeader != ClmDisplayNumber.Name && columnHeader != ClmPrefix.Name && columnHeader != ClmSuffix.Name)
            {
                return;
            }

            // An edited display number is first converted back into NUMBER. If that fails,
            // DISPLAYNAME keeps its previous value.
            if (columnHeader == ClmDisplayNumber.Name
                && !TrySetNumber(rowIndex))
            {
                return;
            }

            SetDisplayName(rowIndex);

            if (columnHeader == ClmCountUpType.Name)
            {
                // Writes to the table row with the same index as the grid row, so the two orders
                // must match.
                _dataTable.Rows[rowIndex][ClmCountUpType.DataPropertyName] = gridEdit[columnIndex, rowIndex].Value;
            }
        }

        private void SetDisplayName(int rowIndex)
        {
            var row = gridEdit.Rows[rowIndex];
            var countUpType = row.Cells[ClmCountUpType.Name].Value.ToString();
            var senbanNumber = 0;
            // If NUMBER does not parse, for example when it is empty, DISPLAYNAME is left
            // unchanged.
            if (!int.TryParse(row.Cells[ClmNumber.Name].Value.ToString(), out senbanNumber))
            {
                return;
            }
            var prefix = row.Cells[ClmPrefix.Name].Value.ToString();
            var suffix = row.Cells[ClmSuffix.Name].Value.ToString();
            var numberCreator = new Common.Number.MultiDecoratedNumberCreator(prefix, senbanNumber.ToString(), suffix, -1);
            // A label outside the four constants, such as the empty string for an unknown Base,
            // leaves DISPLAYNAME unchanged.
            switch (countUpType)
            {
                case COUNT_STR_8:
                    row.Cells[ClmDisplayName.Name].Value = numberCreator.NextAndGetValue(0);
                    break;
                case COUNT_STR_10:
                    row.Cells[ClmDisplayName.Name].Value = numberCreator.NextAndGetValue(1);
                    break;
                case COUNT_STR_16:
                    row.Cells[ClmDisplayName.Name].Value = numberCreator.NextAndGetValue(2);
                    break;
                case COUNT_STR_ALPHABET:
                    row.Cells[ClmDisplayName.Name].Value = numberCreator.NextAndGetValue(3);
                    break;
            }
        }

        private bool TrySetNumber(int rowIndex)
        {
            var row = gridEdit.Rows[rowIndex];
            var countUpType = row.Cells[ClmCountUpType.Name].Value.ToString();
            var displayNumber = row.Cells[ClmDisplayNumber.Name].Value.ToString();
            var number = string.Empty;
            var intNumber = 0;
            // Digit text is kept as is. Example: "12" is written to NUMBER as "12".
            if (int.TryParse(displayNumber, out intNumber))
            {
                number = displayNumber;
            }
            else if (countUpType == COUNT_STR_ALPHABET && Command.Helper.WireNoUtils.IsAlphabet(displayNumber))
            {
                number = Command.Helper.WireNoUtils.ConvertNumber(displayNumber);
            }
            else
            {
                return false;
            }
            row.Cells[ClmNumber.Name].Value = number;
            return true;
        }

        private void gridEdit_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            bool cancelFlag = false;

            if (gridEdit.Columns[e.ColumnIndex].Name == ClmDisplayNumber.Name)
            {
                int number = 0;
                // Empty text is always rejected. Other text must be an integer from 0 to 99999, or
                // letters that IsAlphabet accepts while the row's mode is Alphabet. Example:
                // "100000" in 10進数 is rejected.
                if (e.FormattedValue.ToString().Length < 1)
                {
                    cancelFlag = true;
                }
                else if (!int.TryParse(e.FormattedValue.ToString(), out number) || number < 0 || number > 99999)
                {
                    if (!(gridEdit.Rows[e.RowIndex].Cells[ClmCountUpType.Name].Value.ToString() == COUNT_STR_ALPHABET
                            && Command.Helper.WireNoUtils.IsAlphabet(e.FormattedValue.ToString())))
                    {
                        cancelFlag = true;
                    }
                }
            }

            double size = 0;
            if (gridEdit.Columns[e.ColumnIndex].Name == ClmSize.Name)
            {
                // サイズは有効数字1桁目までを入力値とする
                if (!double.TryParse(e.FormattedValue.ToString(), out size) || size < 0.1 || size > 65535.0)
                {
                    cancelFlag = true;
                }
            }

            if (cancelFlag)
            {
                // Cancel keeps focus in the cell, and CancelEdit reverts the edited text to the
                // cell's previous value.
                e.Cancel = true;
                gridEdit.CancelEdit();
            }
        }
    }
}
