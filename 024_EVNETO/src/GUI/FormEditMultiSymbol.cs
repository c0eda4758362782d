/*
 * Lets the user edit attributes of many page symbols at once in a grid, then hands the edits back
 * to the caller. The caller sets DeviceGroups, and optionally SelectedNodeIds, before showing the
 * form. Load wraps each record in a BrowsablePageSymbolRecord with its looked-up address and binds
 * that list to gridEdit. _dataTable, built from the grid's column definitions, is the schema for
 * every table the form produces. OK copies changed records into ChangedDataTable and reads the
 * parent-to-child checkbox, and the caller reads both after DialogResult.OK. Column layout is
 * restored on Load and saved on closing, and CSV export and import match rows by the hidden "@"
 * key columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.GUI.DataEx;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Common;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    public partial class FormEditMultiSymbol : FormBase, IUseCheckboxAsCheckColumnHeader
    {
        #region プロパティ
        /// <summary>
        /// The getter is private, so callers can only set this value. It must be assigned before
        /// Load runs, because Load enumerates it twice: once for the address query and once to
        /// build the rows.
        /// </summary>
        public IEnumerable<PageSymbolDeviceGroup> DeviceGroups { private get; set; }
        /// <summary>
        /// Holds one column per gridEdit column, named by its DataPropertyName. btnOK_Click,
        /// ImportFile and GetExportData all clone or copy it, so a column added to the grid shows
        /// up in all three.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// 変更された項目
        /// </summary>
        public DataTable ChangedDataTable { get; private set; }
        /// <summary>
        /// 子結線器シンボルに対して親シンボルの変更を反映する
        /// </summary>
        public bool IsReflectParentToChild { get; private set; }
        /// <summary>
        /// Read only by btnExport_Click to suggest a default file name. A null or empty value
        /// leaves the suggested name blank.
        /// </summary>
        public IEnumerable<NodeId> SelectedNodeIds { get; set; }
        /// <summary>
        /// Stores each grid column's DisplayIndex and Visible values between sessions, under
        /// sections named after the form caption.
        /// </summary>
        private readonly UserIO _userIO = new UserIO();
        public Dictionary<CheckBox, DataGridViewColumn> ColumnsMap { get; set; }
        #endregion

        /// <summary>
        /// シンボルを中心にした可変長属性
        /// </summary>
        private SortableBindingListView<BrowsablePageSymbolRecord> _symbolRecordsView;

        /// <summary>
        /// Attaches the CellValueChanged handler here rather than in the designer. That handler
        /// both normalizes cleared cells and enables btnOK, which the designer leaves disabled.
        /// </summary>
        public FormEditMultiSymbol()
        {
            InitializeComponent();

            // Pairs chkAllAtt with ClmVisible, column 1 of gridDisplay, so that
            // AlignCheckboxPosition lays the checkbox over that column's header.
            ColumnsMap = new Dictionary<CheckBox, DataGridViewColumn>()
            {
                { chkAllAtt, gridDisplay.Columns[1] },
            };

            // グリッドを編集する際にデータソースを更新するイベント
            gridEdit.CellValueChanged += gridEdit_CellValueChanged;

            SetDoubleBuffer(gridEdit, true);
            SetDoubleBuffer(gridDisplay, true);

            gridEdit.RescaleColumnsDPI();
            gridDisplay.RescaleColumnsDPI(new int[] { 1 });
            gridDisplay.FillColumns();



            // Runs after the rescale and fill calls because it reads the column's display
            // rectangle, which depends on the widths those calls set. The checkbox lands 8 pixels
            // right of ClmVisible's left edge.
            UseCheckboxAsCheckColumnHeaderHelper.AlignCheckboxPosition(this, gridDisplay, widthAdjust: 8);
        }

        /// <summary>
        /// エディタで隠れるようにされているカラムであるかどうか判定します．
        /// 隠れるようにされているカラムであれば，ヘッダーの先頭に @ が挿入されています．
        /// </summary>
        /// <param name="txtclm"></param>
        /// <returns></returns>
        private bool IsHidingColumn(DataGridViewColumn txtclm)
        {
            // A null column yields false through the ?. operator and the == true test. In this
            // form only ClmHandle and ClmPageNodeId have "@" headers, and they serve as the row
            // keys for import, export and focusing.
            return txtclm?.HeaderText.StartsWith("@") == true;
        }

        /// <summary>
        /// Resolves addresses for all records in one query before building any row. Records are
        /// sorted by PageSymbolRecordComparer within each group, and the groups keep their
        /// DeviceGroups order.
        /// </summary>
        private void FormEditMultiSymbol_Load(object sender, EventArgs e)
        {
            IEnumerable<PageSymbolRecord> records = DeviceGroups.SelectMany(group => { return group.GetRecords(); });
            // アドレスを取得
            AddressAreaTableData.AddressDataMap addressmap =
                new AddressAreaTableData(
                    SystemManager.Instance.ProjectTreeManager.CurrentWorkDB
                    ).QueryAddressMap(records);

            // データソースを作成
            _dataTable = new DataTable();
            // Columns without a ValueType become string columns. The loop also includes the hidden
            // HANDLE and PAGENODEID columns, so later clones can carry the keys.
            foreach (DataGridViewColumn column in gridEdit.Columns)
            {
                if (column.ValueType != null)
                {
                    _dataTable.Columns.Add(column.DataPropertyName, column.ValueType);
                }
                else
                {
                    _dataTable.Columns.Add(column.DataPropertyName);
                }
            }

            // Every later method checks whether this field is null to choose between the
            // record-list path and the DataTable path.
            _symbolRecordsView = new SortableBindingListView<BrowsablePageSymbolRecord>();
            foreach (var group in DeviceGroups)
            {
                foreach (var record in group.GetRecords().OrderBy(a => a, new PageSymbolRecordComparer()))
                {
                    if (_symbolRecordsView != null)
                    {
                        var browsableSymbolRecord = new BrowsablePageSymbolRecord(record);
                        // The address comes from the map, looked up by page id and handle, not
                        // from the record's own attributes.
                        browsableSymbolRecord.Address = addressmap.GetAddress(record.PageNodeId, record.Handle);
                        _symbolRecordsView.Add(browsableSymbolRecord);
                        continue;
                    }
                    DataRow row = _dataTable.NewRow();
                    row[ClmAddress.DataPropertyName] = addressmap.GetAddress(record.PageNodeId, record.Handle);
                    if (record.SymbolGroupType == SymbolGroupType.Primary)
                    {
                        row[ClmPrimary.DataPropertyName] = "P";
                    }
                    else if (record.IsParent)
                    {
                        row[ClmPrimary.DataPropertyName] = "親";
                    }
                    row["TAG"] = record.Tag;
                    row["LOCATION"] = record.LocationNo;
                    row["MAKER"] = record.Maker;
                    row["CATALOGNO"] = record.CatalogNo;
                    var category = record.GetAttributeRow("XDATA.CATEGORY");
                    if (category != null)
                    {
                        // The category test ignores case through ToUpper. Only SETTEN is refined
                        // by contact type, and a SETTEN record with any other contact leaves the
                        // category cell empty, as CIRCUIT does.
                        if (category.ToUpper() == "SETTEN")
                        {
                            if (record.Contact == ContactType.SA_NO)
                            {
                                row[ClmCategory.DataPropertyName] = "A接点";
                            }
                            else if (record.Contact == ContactType.SB_NC)
                            {
                                row[ClmCategory.DataPropertyName] = "B接点";
                            }
                            else if (record.Contact == ContactType.XA_XNO)
                            {
                                row[ClmCategory.DataPropertyName] = "A補助接点";
                            }
                            else if (record.Contact == ContactType.XB_XNC)
                            {
                                row[ClmCategory.DataPropertyName] = "B補助接点";
                            }
                        }
                        else if (category.ToUpper() == "TANSHI")
                        {
                            row[ClmCategory.DataPropertyName] = "端子";
                        }
                        else if (category.ToUpper() == "DEVICE")
                        {
                            row[ClmCategory.DataPropertyName] = "機器";
                        }
                        else if (category.ToUpper() == "CIRCUIT")
                        {
                            // nop
                        }
                        else
                        {
                            row[ClmCategory.DataPropertyName] = category;
                        }
                    }

                    // 属性情報を行に格納する。
                    var rows = record.GetAllAttributeRows();

                    foreach (var item in rows)
                    {
                        // 属性名が存在する場合は値を格納する。
                        if (_dataTable.Columns.Contains(item.Key))
                        {
                            // Copies only attributes whose names match a grid column; all other
                            // attributes are dropped.
                            row[item.Key] = item.Value;
                        }
                    }

                    // 裏ハンドルとページIDの格納
                    row[ClmHandle.DataPropertyName] = record.Handle;
                    row[ClmPageNodeId.DataPropertyName] = record.PageNodeId;

                    _dataTable.Rows.Add(row);
                }
            }
            var bs = new BindingSource();
            // SetReadOnlyCell runs on every Reset of this source, including the one raised when
            // its DataSource is assigned below.
            bs.ListChanged += bs_ListChanged;
            // Assigning the grid's DataSource also raises DataSourceChanged, which runs
            // gridEdit_DataSourceChanged.
            gridEdit.DataSource = bs;

            // Marks the starting state on either path. btnOK_Click and btnCancel_Click later
            // compare against this baseline, through GetChanges on the table or HasChange on the
            // records.
            if (_symbolRecordsView == null)
            {
                // 現時点のデータテーブルを最初の状態として保持しておく．
                _dataTable.AcceptChanges();

                bs.DataSource = _dataTable;
                
            }
            else
            {
                // Turned off so the binding list's public properties do not add columns beyond the
                // ones the designer defined.
                gridEdit.AutoGenerateColumns = false;
                foreach (var record in _symbolRecordsView) record.AcceptChanges();

                bs.DataSource = _symbolRecordsView;
                // Sorting the view passes every comparison to TagNameComparison.
                _symbolRecordsView.Comparison += this.TagNameComparison;
            }

            // The caption-based section names must match the ones FormEditMultiSymbol_FormClosing
            // writes, so changing the form's Text starts a fresh saved layout.
            var index = this.Text + "_Index";
            var display = this.Text + "_Display";

            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (IsHidingColumn(col)) continue;

                var dindex = _userIO.GetValue(index, col.Name, "");
                // An empty string means nothing was stored for this column, so its designer value
                // stays. Stored values are parsed with int.Parse and bool.Parse, which accept what
                // FormClosing writes.
                if (dindex != "") col.DisplayIndex = int.Parse(dindex);

                var vis = _userIO.GetValue(display, col.Name, "");
                if (vis != "") col.Visible = bool.Parse(vis);
            }
        }

        /// <summary>
        /// DBNullの値を取得
        /// </summary>
        /// <returns></returns>
        private object GetNullValue()
        {
            // Returns what an empty cell holds: DBNull.Value when the grid is bound through a
            // BindingSource to a DataTable, otherwise null, as on the record-list path.
            object value = null;
            if (gridEdit.DataSource != null && gridEdit.DataSource is BindingSource)
            {
                if (((BindingSource)gridEdit.DataSource).DataSource != null && ((BindingSource)gridEdit.DataSource).DataSource is DataTable)
                {
                    return DBNull.Value;
                }
            }
            return value;
        }
        /// <summary>
        /// NULLのセルをグレー＆編集不可にする
        /// </summary>
        private void SetReadOnlyCell()
        {
            object value = GetNullValue();
            foreach (DataGridViewRow row in gridEdit.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Compared by reference. DBNull.Value is a single instance and null equals
                    // null, so only empty cells match, never an empty string.
                    if (cell.Value == value)
                    {
                        // SetImportData skips these same cells, because it refuses read-only cells
                        // and cells holding null or DBNull.
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.Silver;
                    }
                }
            }
        }
        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a full Reset triggers the scan; changes to single items raise other change
            // types and leave cell states alone.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                // 再読み込み時にReadOnlyのセルを表示系にする
                SetReadOnlyCell();
            }
        }

        private void FormEditMultiSymbol_FormClosing(object sender, FormClosingEventArgs e)
        {
            var index = this.Text + "_Index";
            var display = this.Text + "_Display";

            // Saves the layout of every non-key column, whether or not the user changed it.
            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (IsHidingColumn(col)) continue;

                _userIO.SetIntValue(index, col.Name, col.DisplayIndex);
                _userIO.SetValue(display, col.Name, col.Visible.ToString());
            }
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            gboxDisplay.Visible = true;
            pnlAll.Enabled = false;

            // Lists rows in gridEdit.Columns order, not display order, and btnDisplayOK_Click
            // relies on that same order and the same key-column skip. The main panel stays
            // disabled until OK or Cancel in the box is clicked.
            gridDisplay.Rows.Clear();
            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (IsHidingColumn(col)) continue;

                gridDisplay.Rows.Add(new object[] { col.HeaderText, col.Visible });
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            var i = 0;
            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (IsHidingColumn(col)) continue;

                // Display indices restart at 0 in designer order, skipping the key columns, and
                // every non-key column is made visible again.
                col.DisplayIndex = i++;
                col.Visible = true;
            }
        }

        private void btnDisplayOK_Click(object sender, EventArgs e)
        {
            // Each check cell is cast to bool, which holds because btnDisplay_Click and
            // chkAllAtt_CheckedChanged write only bool values.
            if (!gridDisplay.Rows.OfType<DataGridViewRow>().Any(a => (bool)a.Cells[ClmVisible.Name].Value))
            {
                MessageBox.Show("1つ以上チェックをつけてください。");
                return;
            }

            var i = 0;
            foreach (DataGridViewColumn col in gridEdit.Columns)
            {
                if (IsHidingColumn(col)) continue;

                // The counter i indexes gridDisplay rows and advances only for non-key columns.
                // Because the key columns are last, row 0 maps to ClmAddress, row 1 to ClmPrimary,
                // and so on.
                col.Visible = (bool)gridDisplay[1, i++].Value;
            }

            gboxDisplay.Visible = false;
            pnlAll.Enabled = true;
        }

        private void btnDisplayCancel_Click(object sender, EventArgs e)
        {
            gboxDisplay.Visible = false;
            pnlAll.Enabled = true;
        }
        /// <summary>
        /// DataSourceが切り替わった時にPrimaryの文字列を一覧から抽出し、
        /// Primaryカラムの値を抽出されたリストにセットする
        /// </summary>
        private void gridEdit_DataSourceChanged(object sender, EventArgs e)
        {
            // Passes only TAG, LOCATION, MAKER and CATALOGNO to FilterAppend. The predicate
            // matches on DataPropertyName, so renaming a column's Name does not affect the filter.
            List<string> filterCols = new List<string>();
            filterCols.Add(ClmTag.DataPropertyName);
            filterCols.Add(ClmLocation.DataPropertyName);
            filterCols.Add(ClmMaker.DataPropertyName);
            filterCols.Add(ClmCatalog.DataPropertyName);
            FilterAppend(gridEdit, (col) => filterCols.Any(a => a == col.DataPropertyName));
        }

        private async void gridEdit_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header row give RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            // In an editable column, a double-click enters edit mode with the text selected. Only
            // read-only columns go on to focus the symbol in the drawing.
            if (!this.gridEdit.Columns[e.ColumnIndex].ReadOnly)
            {
                this.gridEdit.CurrentCell = this.gridEdit.Rows[e.RowIndex].Cells[e.ColumnIndex];
                this.gridEdit.BeginEdit(true);
                return;
            }

            // When CommandCanceler.CancelCommand returns false, nothing is focused.
            if (!await CommandCanceler.CancelCommand(null)) return;

            var row = gridEdit.Rows[e.RowIndex];

            // Handle and page id come from the hidden key columns of the same row, so those
            // columns must stay in gridEdit even though they are never shown.
            string handle = GetCell(row, this.ClmHandle.Name);
            string pageNodeId = GetCell(row, this.ClmPageNodeId.Name);

            SystemManager.Instance.LOGGER.InfoFormat("Selected record : pageId={0}, Handle={1}", pageNodeId, handle);

            // フォーカスが有効でないならエラーを報告して処理を抜ける
            long pageId;
            // A page id that does not parse as long, such as an empty cell, stops here with a
            // message instead of reaching FocusObject.
            if (!long.TryParse(pageNodeId.ToString(), out pageId))
            {
                SystemManager.Instance.LOGGER.ErrorFormat("PageNodeId parse error! : {0}", pageNodeId);
                MessageBox.Show("選択されたオブジェクトのフォーカスに失敗しました\n（ページID不正）");
                return;
            }

            CrossPageTools tools = new CrossPageTools();

            if (!tools.FocusObject(pageId, handle))
            {
                MessageBox.Show("選択されたオブジェクトのフォーカスに失敗しました\n（一括属性変更後に図面が変更された可能性があります）");
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            gridEdit.Refresh();
            if (_symbolRecordsView != null)
            {
                // Clone copies only the schema, so ChangedDataTable starts empty with the grid's
                // columns.
                ChangedDataTable = _dataTable.Clone();
                PropertyInfo[] properties = typeof(BrowsablePageSymbolRecord).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                // Only records whose HasChange is set produce rows. Each column is filled from the
                // public property whose name equals its DataPropertyName ignoring case, so a
                // property named Tag would fill "TAG". Columns with no such property stay DBNull.
                foreach (var record in _symbolRecordsView.Where(x => x.HasChange))
                {
                    DataRow row = ChangedDataTable.NewRow();
                    foreach (DataGridViewColumn col in gridEdit.Columns)
                    {
                        PropertyInfo property = properties.FirstOrDefault(p =>
                            (String.Compare(p.Name, col.DataPropertyName, ignoreCase: true) == 0));

                        if (property != null)
                            row[col.DataPropertyName] = property.GetValue(record, null);
                    }
                    ChangedDataTable.Rows.Add(row);
                }
                
            }
            else
            {
                // GetChanges returns null when nothing changed, so on this path the caller can
                // receive a null ChangedDataTable.
                ChangedDataTable = _dataTable.GetChanges();
            }

            IsReflectParentToChild = chkReflectParentToChild.Checked;
            // Setting DialogResult on a modal form closes it. The caller then reads
            // ChangedDataTable and IsReflectParentToChild.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Detects pending edits the same way btnOK_Click collects them: HasChange on records,
            // or a non-empty GetChanges on the table.
            bool hasChanges = false;
            if (_symbolRecordsView != null)
            {
                if (_symbolRecordsView.Any(x => x.HasChange))
                {
                    hasChanges = true;
                }
            }
            else
            {
                DataTable dt = _dataTable.GetChanges();
                if (dt != null && dt.Rows.Count > 0)
                {
                    hasChanges = true;
                }
            }
            // 登録していない場合はキャンセルの確認を行なう
            if (hasChanges &&
                MessageBox.Show("登録が未実行です。\n編集がキャンセルされますが、よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// セルを編集した際、NULLの場合空文字に変換する
        /// </summary>
        private void gridEdit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            object value = GetNullValue();
            // A cell set to the empty marker (DBNull or null) is rewritten as an empty string. The
            // rewrite raises this handler once more, but the empty string no longer matches, so
            // the handler stops there.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && gridEdit[e.ColumnIndex, e.RowIndex].Value == value)
            {
                gridEdit[e.ColumnIndex, e.RowIndex].Value = String.Empty;
            }
            // Any edit, including one made by import, enables btnOK.
            btnOK.Enabled = true;
        }

        private int? TagNameComparison(string propName, object lhs, object rhs)
        {
            // propName is ignored, so every property is compared with the same helper.
            return ControlUtility.NumericStringComparison(lhs, rhs);
        }

        /// <summary>
        /// 表示/非表示の制御
        /// </summary>
        private void chkAllAtt_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridDisplay.Rows)
            {
                // Changes only the checks in gridDisplay; gridEdit is affected only after
                // btnDisplayOK_Click.
                SetCell(row, ClmVisible.Name, chkAllAtt.Checked);
            }
        }

        /// <summary>
        /// CSVのインポート処理
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // ImportFile reads the file into a table shaped like _dataTable, then SetImportData
            // copies its values into matching grid rows. Any exception is logged and reported as a
            // failed import.
            try
            {
                string filePath = null;
                string splitter = null;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = "CSV(コンマ区切り)ファイル|*.csv";
                    dlg.DefaultExt = "csv";
                    // OKならタグ表データをインポートする
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The filter offers only .csv files, but a file with any other extension is
                    // parsed as tab-separated.
                    filePath = dlg.FileName;
                    // splitterの設定
                    splitter = (Path.GetExtension(filePath).Equals(".csv", StringComparison.OrdinalIgnoreCase)) ? ("," /*CSV*/) : ("\t" /*TSV*/);
                }
                Dictionary<string, int> datGridColumns;
                Dictionary<string, int> keyGridColumns;
                // Both maps are rebuilt on each import because ImportFile removes entries from
                // datGridColumns.
                GetImportGridColumns(out keyGridColumns, out datGridColumns);

                DataTable csvTable;
                csvTable = ImportFile(filePath, splitter, _dataTable, keyGridColumns, datGridColumns);
                // An empty result also covers a file whose records all lack a key value, including
                // one with only header lines.
                if (csvTable == null || csvTable.Rows.Count == 0)
                {
                    Message.Error("データの読み込みに失敗しました。");
                    return;
                }
                // The count is of grid rows that changed, not of imported lines.
                int count = SetImportData(csvTable, keyGridColumns, datGridColumns);
                Message.Information($"{count}件のデータを更新しました。", "インフォメーション");
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal(Text, ex);
                Message.Error("インポートに失敗しました。");
            }
        }

        /// <summary>
        /// Key columns are the "@" columns, taken whether or not they are read-only. Data columns
        /// are the other non-read-only columns, so ADDRESS, PRIMARY and CATEGORY are never
        /// imported. Both maps go from DataPropertyName to grid column index and ignore case.
        /// </summary>
        private void GetImportGridColumns(out Dictionary<string, int> keyGridColumns, out Dictionary<string, int> datGridColumns)
        {
            datGridColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            keyGridColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewColumn column in gridEdit.Columns)
            {
                if (IsHidingColumn(column))
                {
                    keyGridColumns.Add(column.DataPropertyName, column.Index);
                }
                else if (!column.ReadOnly)
                {
                    datGridColumns.Add(column.DataPropertyName, column.Index);
                }
            }
        }

        private static DataTable ImportFile(string filePath, string delimiter, DataTable templateTable, Dictionary<string, int> keyGridColumns, Dictionary<string, int> datGridColumns)
        {
            //インポート後の値をDataTableにセットする
            DataTable newTable = templateTable.Clone();
            // Reads the file as Shift_JIS, allows quoted fields and keeps spaces. The first
            // non-empty record is the header of DataPropertyNames, and each later record becomes a
            // row only when all key columns have a value.
            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filePath, Encoding.GetEncoding("Shift_JIS")))
            {
                parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                parser.Delimiters = new string[] { delimiter };
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;

                // エディタの 1行目にあるデータ列名をキーに，
                // テンプレートのカラム名をバッファ（List<string>）に格納する．
                // 空白のエントリは null で埋める．
                List<string> dataBuffer = null;

                while (!parser.EndOfData)
                {
                    string[] values = parser.ReadFields();
                    if (values == null || !values.Any())
                    {
                        continue;
                    }
                    // ターゲットキーが指定されてない場合,
                    // バッファを準備して，先頭行用の列取込み
                    if (dataBuffer == null)
                    {
                        // The lookup ignores case, and TryGetValue returns the table's own
                        // spelling of the name. Removing the name after use makes a repeated
                        // header name map to null the second time.
                        var allColumns = new HashSet<string>(newTable.Columns.OfType<DataColumn>().Select(c => c.ColumnName), StringComparer.OrdinalIgnoreCase);
                        // Starts as all importable data columns and ends as the ones the header
                        // never named.
                        var tables = new HashSet<string>(datGridColumns.Keys);
                        dataBuffer = new List<string>();
                        foreach (var v in values)
                        {
                            string key = v.Trim();
                            string col;
                            if (allColumns.TryGetValue(key, out col))
                            {
                                // グリッドにあるキーならば取込み
                                if (keyGridColumns.ContainsKey(key) || datGridColumns.ContainsKey(key))
                                {
                                    allColumns.Remove(col);
                                    tables.Remove(col);
                                }
                                else col = null;
                            }
                            else col = null;
                            // Keeps one slot per header field, holding the target column or null
                            // for a field to skip. For a header of ADDRESS,TAG,HANDLE the slots
                            // are null, TAG, HANDLE, because ADDRESS is in neither map.
                            dataBuffer.Add(col);
                        }
                        // 取り込まなかったカラムを table から削除
                        foreach (var key in allColumns)
                            newTable.Columns.Remove(key);
                        // 取り込まなかった ターゲットキーを table から削除
                        foreach (var key in tables)
                            datGridColumns.Remove(key);

                        // At this point newTable keeps only the imported columns. datGridColumns,
                        // the caller's own dictionary, has lost the columns the file lacks, so
                        // SetImportData never reads them.
                        continue; // 先頭行用の取り込みはおしまい
                    }

                    // Collects the non-blank key values of this record. The second line ExportFile
                    // writes has empty fields under the key columns, so that line is dropped below
                    // with a warning.
                    var csvkeys = new Dictionary<string, string>();
                    // ３行目以降の値をインポート
                    var newRow = newTable.NewRow();
                    // A short record fills only its leading fields, and fields beyond the header
                    // are ignored.
                    var cnt = Math.Min(dataBuffer.Count, values.Count());
                    for (int i = 0; i < cnt; i++)
                    {
                        var key = dataBuffer[i];
                        if (string.IsNullOrEmpty(key)) continue;
                        var val = values[i];
                        // 入力されるカラムがキー列であり、値が入力されるならば
                        if (keyGridColumns.ContainsKey(key) && !string.IsNullOrWhiteSpace(val))
                        {
                            if(val.StartsWith("@"))
                            {
                                // Strips the "@" that ExportFile puts before key values, so "@123"
                                // becomes "123". TrimStart removes every leading @.
                                val = val.TrimStart(new[] { '@' });
                            }
                            csvkeys.Add(key, val.Trim());
                        }
                        // Stores the value with the @ removed but untrimmed; only the key check
                        // uses the trimmed form.
                        newRow[key] = val;
                    }
                    // キー項目が未入力の場合は更新対象外とする
                    if (keyGridColumns.Count == csvkeys.Count)
                    {
                        newTable.Rows.Add(newRow);
                    }
                    else
                    {
                        SystemManager.Instance.LOGGER.Warn("必須フィールドが未設定：" + string.Join(delimiter, values.Select(x => "\"" + x + "\"")));
                    }
                }
            }

            return newTable;
        }

        /// <summary>
        /// Checks each grid row against every imported row by key values compared as strings, then
        /// writes differing data values into the grid cells. The writes go through the binding and
        /// CellValueChanged just like user edits. The result counts grid rows that got at least one
        /// new value, so two cells changed in one row and none elsewhere gives 1.
        /// </summary>
        private int SetImportData(DataTable importTable, Dictionary<string, int> keyGridColumns, Dictionary<string, int> datGridColumns)
        {
            int readCount = 0;
            // グリッドの件数で回す
            foreach (DataGridViewRow gridRow in gridEdit.Rows)
            {
                var gridKeys = new Dictionary<string, string>();
                foreach (var gridColumn in keyGridColumns)
                {
                    // Reads key cells by column index and converts them with ToString, matching
                    // the text that export writes.
                    gridKeys.Add(gridColumn.Key, gridRow.Cells[gridColumn.Value].Value.ToString());
                }

                int changedCount = 0;
                // CSVの件数で回す
                foreach (DataRow csvRow in importTable.Rows)
                {
                    var csvkeys = new Dictionary<string, string>();
                    foreach (var gridColumn in keyGridColumns)
                    {
                        // 主キーがすべて一致する場合は件数を加算
                        if (gridKeys[gridColumn.Key].Equals(csvRow[gridColumn.Key].ToString()))
                        {
                            csvkeys.Add(gridColumn.Key, csvRow[gridColumn.Key].ToString());
                        }
                    }
                    // キー項目が出力されていた場合は編集対象とする
                    if (gridKeys.Count == csvkeys.Count)
                    {
                        // Reached only when every key matched. If several imported rows match one
                        // grid row, each is applied in turn and the last one wins.
                        foreach (var gridColumn in datGridColumns)
                        {
                            // Read-only cells, null or DBNull cells, and cells whose value already
                            // Equals the imported one are left unchanged and not counted.
                            var cell = gridRow.Cells[gridColumn.Value];
                            // 編集不可セルは更新しない。
                            // 値がすでに同じ場合は更新しない。
                            if (!cell.ReadOnly && cell.Value != null && cell.Value is not DBNull && !cell.Value.Equals(csvRow[gridColumn.Key]))
                            {
                                cell.Value = csvRow[gridColumn.Key];
                                changedCount++;
                            }
                        }
                    }
                }
                if (changedCount > 0)
                {
                    readCount++;
                }
            }
            return readCount;
        }
        /// <summary>
        /// CSVのエクスポート
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid exits without showing a dialog.
                if (gridEdit.Rows.Count <= 0) return;

                string filePath = null;
                string splitter = null;

                // シンボルツリーの選択起点からデフォルトファイル名を取得
                if (SelectedNodeIds != null && SelectedNodeIds.Any())
                {
                    // With one selected node, the default name is its tree path joined by "-".
                    // With several, the parent paths of all nodes, plus each non-page node's
                    // Parent path, are collected with blanks removed, and the first one
                    // alphabetically (ignoring case) is used.
                    if (SelectedNodeIds.Count() == 1)
                    {
                        filePath = SelectedNodeIds.First().GetTreeFullPath("-");
                    }
                    else
                    {
                        var parents = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var node in SelectedNodeIds)
                        {
                            parents.Add(node.GetParentId()?.GetTreeFullPath("-"));
                            if (node.Type != NodeId.NodeObjectType.Page)
                            {
                                parents.Add(node.Parent?.GetTreeFullPath("-"));
                            }
                        }
                        // 空のパスは除外
                        parents.RemoveWhere(x => string.IsNullOrEmpty(x));

                        filePath = parents.FirstOrDefault();
                    }
                }

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.FileName = filePath ?? String.Empty;
                    dlg.Filter = "CSV(コンマ区切り)ファイル|*.csv";
                    dlg.DefaultExt = "csv";
                    // OKならタグ表データをエクスポートする
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    filePath = dlg.FileName;
                    // splitterの設定
                    splitter = (Path.GetExtension(filePath).Equals(".csv", StringComparison.OrdinalIgnoreCase)) ? ("," /*CSV*/) : ("\t" /*TSV*/);
                }

                gridEdit.Refresh();
                // The key-column set and the ordered column list must come from the same call so
                // that ExportFile marks exactly the key columns.
                var hiddenColumnKeys = GetExportColumns(out var exportColumns);
                // On the record-list path the export table is newly built; on the other path it is
                // a copy, so disposing it leaves _dataTable intact.
                using (var exportTable = GetExportData(exportColumns))
                {
                    ExportFile(filePath, splitter, exportTable, exportColumns, hiddenColumnKeys);
                }

                Message.Information("エクスポートが完了しました。", "インフォメーション");
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal(Text, ex);
                Message.Error("エクスポートに失敗しました。");
            }
        }

        /// <summary>
        /// Visible columns come first in on-screen order, since the SortedDictionary is keyed by
        /// DisplayIndex, each paired with its header text. The "@" key columns follow with a null
        /// header whether or not they are shown, and columns the user hid are left out. Returns the
        /// key-column names, ignoring case.
        /// </summary>
        private HashSet<string> GetExportColumns(out List<KeyValuePair<string, string>> exportColumns)
        {
            var exportColumnKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            exportColumns = new List<KeyValuePair<string, string>>();
            var visibleColumns = new SortedDictionary<int, KeyValuePair<string, string>>();
            var hiddenColumns = new List<KeyValuePair<string, string>>();
            // 表示列
            foreach (DataGridViewColumn column in gridEdit.Columns)
            {
                if (IsHidingColumn(column))
                {
                    hiddenColumns.Add(new KeyValuePair<string, string>(column.DataPropertyName, null));
                }
                else if (column.Visible)
                {
                    visibleColumns.Add(column.DisplayIndex, new KeyValuePair<string, string>(column.DataPropertyName, column.HeaderText));
                }
            }
            // For example, if ADDRESS has DisplayIndex 0 and TAG has 3, ADDRESS is written before
            // TAG.
            exportColumns = visibleColumns.Values.ToList();
            // 非表示列
            if (hiddenColumns.Any())
            {
                exportColumns.AddRange(hiddenColumns);
                exportColumnKeys.UnionWith(hiddenColumns.Select(x => x.Key));
            }

            return exportColumnKeys;
        }

        private DataTable GetExportData(List<KeyValuePair<string, string>> exportColumns)
        {
            DataTable exportTable = null;

            // Exports every record, changed or not, and fills only the export columns, using the
            // same case-insensitive property-name match as btnOK_Click.
            if (_symbolRecordsView != null)
            {
                exportTable = _dataTable.Clone();
                PropertyInfo[] properties = typeof(BrowsablePageSymbolRecord).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (var record in _symbolRecordsView)
                {
                    DataRow row = exportTable.NewRow();
                    foreach (var column in exportColumns)
                    {
                        PropertyInfo property = properties.FirstOrDefault(p => (String.Compare(p.Name, column.Key, true) == 0));
                        if (property != null)
                            row[column.Key] = property.GetValue(record, null);
                    }
                    exportTable.Rows.Add(row);
                }
                    
            }
            else
            {
                exportTable = _dataTable.Copy();
            }

            return exportTable;
        }

        private static void ExportFile(string filePath, string delimiter, DataTable exportTable, List<KeyValuePair<string, string>> exportColumns, HashSet<string> hiddenColumnKeys)
        {
            // Replaces any existing file and writes Shift_JIS. The first line holds the
            // DataPropertyNames unquoted, which ImportFile reads as its header. The second line
            // holds the quoted header texts, with empty fields under the key columns.
            using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                // カラム名
                var columns = new string[exportColumns.Count];
                var headers = new string[exportColumns.Count];
                var ci = 0;
                foreach (var col in exportColumns)
                {
                    columns[ci] = col.Key;
                    headers[ci] = col.Value == null ? null : "\"" + col.Value + "\"";
                    ci++;
                }
                writer.WriteLine(string.Join(delimiter, columns));
                writer.WriteLine(string.Join(delimiter, headers));

                // データ行
                foreach (DataRow row in exportTable.Rows)
                {
                    var vals = new string[exportColumns.Count];
                    ci = 0;
                    foreach (var col in exportColumns)
                    {
                        // 非表示列は値に @ を付与する
                        var val = row[col.Key];
                        // Null and DBNull become empty fields. Other values are quoted with inner
                        // quotes doubled, so say "x" becomes "say ""x""", and key values also get
                        // "@" inside the quotes, so 5A becomes "@5A".
                        vals[ci] = val == null || val is DBNull ? null
                                : hiddenColumnKeys.Contains(col.Key) ? "\"@" + val.ToString().Replace("\"", "\"\"") + "\""
                                : "\"" + val.ToString().Replace("\"", "\"\"") + "\"";
                        ci++;
                    }
                    writer.WriteLine(string.Join(delimiter, vals));
                }
                writer.Close();
            }
        }
    }
}
