/*
 * Lets the user choose attributes for a report table and stores the choice in ReportInfo. The
 * form-type and base-attribute combos decide which attributes SheetAttribute.SetAttributes lists
 * in gridBefore. Add copies the selected rows into gridAfter, where they can be reordered,
 * renamed, resized or removed, and each change rebuilds the gridOutputImage preview columns from
 * gridAfter. Insert turns the preview columns into ReportAttribute entries, reads the direction
 * and form type, and saves gridAfter's rows for that form type to an XML file under the app data
 * folder. Load reads that file back into gridAfter for the starting form type, while individual
 * insert fills ReportInfo.AttInfo directly from gridBefore's selection.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IO = System.IO;

namespace EVNETO.GUI {

    /// <summary>表の挿入を行うフォーム</summary>
    public class FormCreateForm : FormBase {

        /// <summary>列の定義情報（差し込むフィールドの順番や、列幅）</summary>
        private System.Data.DataSet _colDefinitions;
        #region プロパティ
        /// <summary>列の定義情報ファイルのパス</summary>
        private string ColumnDefFilePath =>
            IO.Path.Combine(AppConstants.Paths.AppData, "ReportColumnSettings.xml");

        /// <summary>列の定義情報（差し込むフィールドの順番や、列幅）</summary>
        private System.Data.DataSet ColumnDefinitions {
            // Loaded lazily and cached in _colDefinitions, so the XML file is read at most once
            // per form instance; later saves write this same in-memory DataSet.
            get {
                // With no file on disk the DataSet stays empty under the name "ReportColumns", and
                // tables are added on demand by GetColumnDefinition.
                if (_colDefinitions is null) {
                    // 列の定義情報
                    _colDefinitions = new System.Data.DataSet("ReportColumns");

                    // xmlファイルを読み込み
                    if (IO.File.Exists(ColumnDefFilePath))
                        _colDefinitions.ReadXml(ColumnDefFilePath);
                }
                // Holds one DataTable per form type, named by the Category value's ToString().
                return _colDefinitions;
            }
        }
        #endregion
        #region メソッド
        /// <summary>帳票の列の定義情報を保存する</summary>
        /// <param name="type"></param>
        private void SaveColumnDefinitions(SheetAttribute.Category type) {
            // 現在のグリッドの状態を保持するためのテーブルを取得
            System.Data.DataTable dt = GetColumnDefinition(type);
            // Rows are cleared first so the saved table mirrors gridAfter exactly, with no
            // leftovers from an earlier save or the file.
            dt.Rows.Clear(); // 既存の内容を消す
            // グリッドの内容をテーブルに反映する
            foreach (DataGridViewRow currRow in gridAfter.Rows) {
                // Values are collected in the table's column order and looked up in the grid by
                // column name; this works because the table's columns were created from
                // gridAfter's column names.
                var lstAddData = new List<Object>();
                foreach (System.Data.DataColumn currCol in dt.Columns) {
                    lstAddData.Add(currRow.Cells[currCol.ColumnName].Value);
                }

                // The row array order matches dt.Columns, so Rows.Add maps each value to the right
                // column.
                var newRow = dt.Rows.Add(lstAddData.ToArray());
            }

            // XMLファイルに出力
            try {
                // Only the file write is inside the try; building the rows above is not covered by
                // it.
                var fileFullPath = ColumnDefFilePath;
                // 読み取り専用がチェックされていたら、外す
                if (IO.File.Exists(fileFullPath)) {
                    IO.FileAttributes CurrentAttributes = IO.File.GetAttributes(fileFullPath);
                    // WriteXml cannot overwrite a read-only file, so the read-only bit is cleared
                    // first and the other attribute bits are kept.
                    if (CurrentAttributes.HasFlag(IO.FileAttributes.ReadOnly)) { // 読み取り専用属性がビットとして含まれてる場合、T
                        CurrentAttributes &= ~IO.FileAttributes.ReadOnly; // 読み取り専用のビットのみを落とす
                        IO.File.SetAttributes(fileFullPath, CurrentAttributes); // ビットを外して属性更新
                    }
                }
                // Writes the whole DataSet, so the tables for every form type used so far are kept
                // together; WriteSchema stores column types so ReadXml restores them.
                ColumnDefinitions.WriteXml(fileFullPath, System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex) {
                // A failed save is only logged as a warning, and the insert goes on without
                // persisting the layout.
                SystemManager.Instance.LOGGER.Warn(ex.ToString());
            }
        }

        /// <summary>列の定義情報をxmlファイルから読み込む</summary>
        private void LoadColumnDefinitions(SheetAttribute.Category type) {
            // 対象の定義情報のついたテーブルを取得
            var currDefinition = GetColumnDefinition(type, false);

            // テーブルにある、部品表の列定義の情報を、右側のグリッドに追加していく
            if (currDefinition != null) {
                // With createIfNotExist false, a form type that was never saved gives null and
                // nothing is loaded.
                foreach (System.Data.DataRow currRow in currDefinition.Rows) {
                    // ItemArray is added positionally, in the same column order as gridAfter's
                    // columns (attribute kind, tag, prompt, width), which the saved table copied
                    // from the grid.
                    gridAfter.Rows.Add(currRow.ItemArray);
                }

                // Adding rows programmatically does not build the preview, so it is rebuilt here
                // and the buttons are re-enabled to match the new rows.
                ResetGridOutputImage();
                ValidateDataGrid();
            }
        }

        /// <summary>DataSetから対象がTableを取得する</summary>
        /// <returns></returns>
        private System.Data.DataTable GetColumnDefinition(SheetAttribute.Category type, bool createIfNotExist = true) {
            // The enum name is the table name, so each form type has its own saved layout.
            var tableName = type.ToString();
            System.Data.DataTable retValue = null;
            // A table is created only when it is missing and creation is allowed; otherwise the
            // existing table is looked up.
            if (ColumnDefinitions.Tables.Contains(tableName) is false && createIfNotExist) {
                // テーブルが存在しない場合は、新規で作成。右側の表は、最初は空のため、グリッドから列情報を取得して作成する
                retValue = new System.Data.DataTable(tableName);

                //gridAfterにあるタグをDataTableにAddする
                foreach (DataGridViewColumn currCol in gridAfter.Columns) {
                    // Text columns without a ValueType are stored as string, because DataTable
                    // needs a concrete column type.
                    Type valueType = currCol.ValueType;
                    if (valueType is null)
                        valueType = typeof(string);
                    retValue.Columns.Add(currCol.Name, valueType); // グリッドの表示されている種類も登録
                }

                // Added to the shared DataSet, so the next WriteXml includes it.
                ColumnDefinitions.Tables.Add(retValue);
            } else {
                // When the table is missing and creation is off, the DataTableCollection indexer
                // returns null, which LoadColumnDefinitions checks for.
                retValue = ColumnDefinitions.Tables[tableName];
            }

            // The same DataTable object stays owned by ColumnDefinitions, so changes made by
            // callers are what gets written to XML.
            return retValue;
        }
        #endregion


        //属性情報保持オブジェクト
        SheetAttribute _sheetAtt = new SheetAttribute();

        //帳票情報保持オブジェクト
        public ReportFormInfo ReportInfo = new ReportFormInfo();

        //デフォルトの背景色
        private Color _defaultCellBackColor = Color.White;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCreateForm(bool IsCreate = true) {
            // btnSingle is visible only in create mode.
            InitializeComponent();
            if (IsCreate)
                btnSingle.Show();
            else
                btnSingle.Hide();

            //初期値取得
            _defaultCellBackColor = gridAfter.DefaultCellStyle.BackColor;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">帳票種別</param>
        public FormCreateForm(SheetAttribute.Category type, bool IsCreate = true) {
            InitializeComponent();

            // Used at Load to preselect cmbOutput and to pick which saved column layout is loaded;
            // the parameterless constructor leaves it at its default value.
            ReportInfo.CategoryType = type;

            // In non-create mode the form type is also locked. This constructor does not read the
            // grid's back color, so _defaultCellBackColor keeps its white initializer.
            if (IsCreate) {
                btnSingle.Show();
            } else {
                btnSingle.Hide();
                // Locking the combo keeps the user from switching away from the form type passed
                // in, which would clear gridAfter.
                cmbOutput.Enabled = false;
            }
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void FormCreateForm_Load(object sender, EventArgs e) {

            // Any failure here is shown to the user, and the form stays open with whatever was
            // bound so far.
            try {
                //出力帳票
                cmbOutput.DisplayMember = "Key";
                // OutputLists is bound through its Key and Value members, so SelectedValue is the
                // Category later cast in the handlers.
                cmbOutput.ValueMember = "Value";
                // Binding can raise SelectedValueChanged with a null value, which that handler
                // ignores.
                cmbOutput.DataSource = new BindingSource(SheetAttribute.OutputLists, null);

                //基本属性(目次作表時のみで利用するのでSheetAttribute.OutputListsには持たない)
                using (DBConnection dba = new DBConnection(SystemManager.Instance.MasterDBPath, true)) {
                    // cmbBaseName takes its ValueMember (BaseID) and DisplayMember (InfoName) from
                    // the designer; setting its DataSource can raise its index-changed handler,
                    // which clears the grids.
                    System.Data.DataTable dtBaseInfo = dba.Execute("SELECT InfoName, BaseID FROM M_Attribute WHERE Category = 'Tag';");
                    cmbBaseName.DataSource = new BindingSource(dtBaseInfo, null);
                }

                // Setting this raises cmbOutput_SelectedValueChanged, which clears gridAfter and
                // reloads gridBefore. The saved layout must therefore be loaded after this line,
                // or it would be wiped.
                cmbOutput.SelectedValue = ReportInfo.CategoryType;

                // 列の定義情報を読み込んで、右側に反映する
                LoadColumnDefinitions(ReportInfo.CategoryType);
            } catch (Exception ex) {
                // The message text means "failed to get the screen's initial values".
                Common.Interaction.Message.Error("画面の初期値取得に失敗しました。", ex);
            }
        }

        /// <summary>
        /// クリックボタン「表を挿入」
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e) {
            //入力妥当性チェック
            if (!ValidateControl()) {
                // btnInsert has DialogResult OK in the designer, so resetting it to None keeps the
                // dialog open when validation fails.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // The preview columns are read instead of gridAfter, so each attribute uses the
            // preview's tag name, header ("***" for an empty entry) and substituted width, in
            // gridAfter's current order.
            foreach (DataGridViewColumn row in gridOutputImage.Columns) {
                //タグ名と属性名が同じでカラム作成時に属性名をセットしていない場合
                if (row.HeaderText.Equals(string.Empty))
                    row.HeaderText = row.Name;

                // Logs each tag/header pair at debug level.
                SystemManager.Instance.LOGGER.DebugFormat("{0}:{1}", row.Name, row.HeaderText);

                ReportAttribute ReportAttr = new ReportAttribute();
                ReportAttr.IsDisplay = true;
                ReportAttr.IsInsert = true;
                ReportAttr.Tag = row.Name;
                ReportAttr.TextString = row.HeaderText;
                // FillWeight holds the parsed width (10 when it was missing or not positive), set
                // in ResetGridOutputImage.
                ReportAttr.ColumnWidth = row.FillWeight;

                // Entries are appended to whatever AryAttr already holds.
                ReportInfo.AryAttr.Add(ReportAttr);
            }

            //属性値の出力方向
            ReportInfo.Direction = (SheetAttribute.Direction)GetCheck(gboxTitleDirection);

            //帳票種別
            ReportInfo.CategoryType = (SheetAttribute.Category)cmbOutput.SelectedValue;

            // Runs after CategoryType is set, so the layout is saved under the form type actually
            // selected.
            SaveColumnDefinitions(ReportInfo.CategoryType);
        }

        /// <summary>
        /// クリックボタン「個別挿入」
        /// </summary>
        private void btnSingle_Click(object sender, EventArgs e) {
            // Works on gridBefore's selection only; gridAfter plays no part in individual insert.
            // Cell 1 is read as the tag and cell 2 as the display name.
            foreach (DataGridViewRow currRow in gridBefore.SelectedRows) {
                //タグと属性名取得
                object attTag = currRow.Cells[1].Value;
                // Rows with a null tag are skipped entirely.
                object attName = currRow.Cells[2].Value;

                //Nullチェック
                if (attTag != null) {
                    //属性名Nullの場合タグ名を入れる
                    if (attName == null || string.IsNullOrEmpty(attName.ToString())) {
                        // An empty or null name falls back to the tag, so the prompt is never
                        // empty.
                        attName = attTag;
                    }

                    Common.Attribute.AttributeField attField = new Common.Attribute.AttributeField();
                    attField.Tag = attTag.ToString();
                    attField.Prompt = attName.ToString();
                    attField.IsInsert = true;
                    attField.IsDisplay = true;
                    // Keyed by tag, so selecting the same tag twice overwrites the earlier entry
                    // instead of adding a duplicate.
                    ReportInfo.AttInfo[attField.Tag] = attField;
                }
            }
        }

        #region 入力チェック

        /// <summary>
        /// Only checks that gridAfter has at least one row; the contents of the rows are not
        /// checked.
        /// </summary>
        private bool ValidateControl() {
            // The message asks the user to add attributes to insert.
            if (gridAfter.Rows.Count == 0) {
                Common.Interaction.Message.Error("挿入する属性を追加して下さい。");
                return false;
            }
            return true;
        }


        /// <summary>
        /// グリッド操作に関する入力チェックを行う
        /// </summary>
        private void ValidateDataGrid() {
            //フリーグリッド行選択時に合わせて「追加」ボタンのEnable切替
            btnAdd.Enabled = gridBefore.SelectedRows.Count != 0;

            // Delete and delete-all both depend on a selection in gridAfter.
            bool hasGridRowData = gridAfter.SelectedRows.Count != 0;

            //既存グリッド行選択時に合わせて「除外」ボタンのEnable切替
            btnDel.Enabled = hasGridRowData;
            btnDelALL.Enabled = hasGridRowData;

            // Moving needs at least two rows, for example one row gives false and both arrows are
            // disabled.
            bool hasRows = gridAfter.Rows.Count > 1;

            //アップボタン・ダウンボタンは行が1つの時は押せないようにする
            btnUp.Enabled = hasGridRowData & hasRows;
            // The non-short-circuit & gives the same result here as && because both operands are
            // plain bools.
            btnDown.Enabled = hasGridRowData & hasRows;
        }
        #endregion

        /// <summary>
        /// クリックボタン「追加」
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            try {
                // SelectedRows is walked by collection index from last to first; each row is
                // handled independently.
                for (int i = gridBefore.SelectedRows.Count - 1; i >= 0; i--) {
                    DataGridViewRow srcRow = gridBefore.SelectedRows[i];

                    //追加済みの属性かチェック
                    bool exists = false;
                    foreach (DataGridViewRow row in gridAfter.Rows) {
                        // Duplicates are found by comparing the tag cell (index 1) as strings, so
                        // a tag already in gridAfter is not added again. A null cell makes
                        // ToString throw, which the catch below logs, and the rest of the loop is
                        // skipped.
                        if (row.Cells[1].Value.ToString() == srcRow.Cells[1].Value.ToString()) {
                            exists = true;
                            break;
                        }
                    }

                    //未追加の場合のみ行を追加
                    if (!exists) {
                        // Fills kind, tag, prompt and a starting width of "20", which the preview
                        // turns into a width of 40 pixels and a FillWeight of 20.
                        gridAfter.Rows.Add(new object[] { srcRow.Cells[0].Value.ToString(), srcRow.Cells[1].Value.ToString(), srcRow.Cells[2].Value.ToString(), "20" });
                    }
                }

                // The preview is rebuilt after all rows are added, not once per row.
                ResetGridOutputImage();
                ValidateDataGrid();
            } catch (Exception ex) {
                // Errors are only logged; rows added before the failure stay in gridAfter.
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// クリックボタン「削除」
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            try {
                // Removing a row shrinks SelectedRows, so it is walked from the end; this keeps
                // the remaining indices i-1 down to 0 valid.
                for (int i = gridAfter.SelectedRows.Count - 1; i >= 0; i--) {
                    //プレビュー列の削除
                    gridOutputImage.Columns.Remove(gridAfter.SelectedRows[i].Cells[ClmAftTag.Name].Value.ToString());

                    //画面から行を削除
                    gridAfter.Rows.Remove(gridAfter.SelectedRows[i]);
                }
            } catch (Exception ex) {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            // Runs even after an error, so the button states match what is left.
            ValidateDataGrid();
        }

        /// <summary>
        /// クリックボタン「全削除」
        /// </summary>
        private void btnDelALL_Click(object sender, EventArgs e) {
            try {
                // Both grids are cleared together so the preview has no columns left for rows that
                // are gone.
                gridAfter.Rows.Clear();
                gridOutputImage.Columns.Clear();
            } catch (Exception ex) {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            // With no rows left, delete, delete-all and the arrows become disabled.
            ValidateDataGrid();
        }

        /// <summary>
        /// クリックボタン「▲」
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e) {
            try {
                // The indices come back sorted ascending, which the move loop below relies on.
                ArrayList rowIndex = getSelectedRowIndex();

                //先頭行の場合は押下しない
                if ((int)rowIndex[0] == 0) {
                    // If the topmost selected row is already first, nothing moves. An empty
                    // selection makes rowIndex[0] throw, which the catch logs.
                    return;
                }

                //行を上へ移動
                for (int i = 0; i < rowIndex.Count; i++) {
                    // Ascending order moves a block correctly: with [2,3] selected, row 2 goes to
                    // 1 and then row 3 goes to 2.
                    int idx = (int)rowIndex[i];
                    DataGridViewRow wkRow = gridAfter.Rows[idx];
                    gridAfter.Rows.RemoveAt(idx);
                    gridAfter.Rows.Insert(idx - 1, wkRow);
                }

                //ヘッダーグリッド行をすべて選択解除
                gridAfter.Rows[(int)rowIndex[0] - 1].Selected = true;
                // ClearSelection removes every selection, including the one set on the line above,
                // before the moved rows are selected again.
                gridAfter.ClearSelection();

                //移動行の再選択
                for (int i = 0; i < rowIndex.Count; i++) {
                    int idx = (int)rowIndex[i];
                    // Each moved row now sits one index higher up the grid, at idx - 1.
                    gridAfter.Rows[idx - 1].Selected = true;
                }

                // Row order decides preview column order, so the preview is rebuilt.
                ResetGridOutputImage();

            } catch (Exception ex) {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// クリックボタン「▼」
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e) {
            try {
                // The indices are sorted ascending, so the last entry is the lowest selected row
                // in the grid.
                ArrayList rowIndex = getSelectedRowIndex();

                //元明細の場合は押下しない
                if ((int)rowIndex[rowIndex.Count - 1] == gridAfter.RowCount - 1) {
                    // If the lowest selected row is already the last row, nothing moves.
                    return;
                }

                //行を下へ移動
                for (int i = rowIndex.Count - 1; i >= 0; i--) {
                    // Moving from the bottom up keeps a block together: with [1,2] in four rows,
                    // row 2 goes to 3 first, then row 1 goes to 2.
                    int idx = (int)rowIndex[i];
                    DataGridViewRow wkRow = gridAfter.Rows[idx];
                    gridAfter.Rows.RemoveAt(idx);
                    gridAfter.Rows.Insert(idx + 1, wkRow);
                }

                //ヘッダーグリッド行をすべて選択解除
                gridAfter.Rows[(int)rowIndex[0] + 1].Selected = true;
                // Clears all selection before the moved rows are selected again at their new
                // positions.
                gridAfter.ClearSelection();

                //移動行の再選択
                for (int i = 0; i < rowIndex.Count; i++) {
                    int idx = (int)rowIndex[i];
                    // Each moved row now sits at idx + 1.
                    gridAfter.Rows[idx + 1].Selected = true;
                }

                // Rebuilds the preview so its column order follows the new row order.
                ResetGridOutputImage();

            } catch (Exception ex) {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// 選択行のインデックス取得
        /// </summary>
        private ArrayList getSelectedRowIndex() {
            // Collects gridAfter's selected row indices, whose collection order is not sorted by
            // index.
            ArrayList rowIndex = new ArrayList();

            foreach (DataGridViewRow row in gridAfter.SelectedRows) {
                // Row.Index is the row's current position in gridAfter.
                rowIndex.Add(row.Index);
            }

            //ソート
            for (int i = 0; i < rowIndex.Count - 1; i++) {
                // After a swap, i is decremented and the inner loop breaks, so the same position
                // is checked again with its new value. For example, [3,1,2] becomes [1,3,2], then
                // [1,2,3].
                int val1 = (int)rowIndex[i];
                for (int j = i + 1; j < rowIndex.Count; j++) {
                    int val2 = (int)rowIndex[j];
                    //入れ替えあり
                    if (val1 > val2) {
                        int wkVal = (int)rowIndex[i];
                        rowIndex[i] = rowIndex[j];
                        rowIndex[j] = wkVal;
                        //降順になっていないかをチェックするため、再度ループ
                        i--;
                        break;
                    }
                }
            }

            // Returns the indices in ascending order; the list is empty when nothing is selected.
            return rowIndex;
        }

        /// <summary>
        /// コボンボリスト切替時処理
        /// </summary>
        private void cmbOutput_SelectedValueChanged(object sender, EventArgs e) {
            //初期値を抜かした場合は処理を終了する
            if (cmbOutput.SelectedValue == null) {
                // Null comes during data binding, before a real Category is selected.
                return;
            }

            //グリッドクリアの明示
            gridAfter.Rows.Clear();
            // The current picks and preview are dropped because they belong to the previous form
            // type.
            gridOutputImage.Columns.Clear();

            //属性情報取得
            System.Data.DataTable dtAttributes = _sheetAtt.SetAttributes(cmbOutput.SelectedValue, cmbBaseName.SelectedValue);

            //フリーグリッド設定
            gridBefore.DataSource = new BindingSource(dtAttributes, string.Empty);
            // FilterAppend is applied to each newly bound gridBefore.
            FilterAppend(gridBefore);
            // Columns are resized to fit the newly bound data.
            gridBefore.AutoResizeColumns();

            //帳票が目次の場合、基本属性を選択可能に
            cmbBaseName.Enabled = ((SheetAttribute.Category)cmbOutput.SelectedValue == SheetAttribute.Category.Mokuji);
        }

        /// <summary>
        /// コボンボリスト切替時処理
        /// </summary>
        private void cmbBaseName_SelectedIndexChanged(object sender, EventArgs e) {
            //グリッドクリアの明示
            gridAfter.Rows.Clear();
            // Changing the base attribute also drops gridAfter and the preview. Unlike the
            // form-type handler, this one has no null check before calling SetAttributes.
            gridOutputImage.Columns.Clear();

            //属性情報取得
            System.Data.DataTable dtAttributes = _sheetAtt.SetAttributes(cmbOutput.SelectedValue, cmbBaseName.SelectedValue);

            //フリーグリッド設定
            gridBefore.DataSource = new BindingSource(dtAttributes, string.Empty);
            // Same rebinding steps as cmbOutput_SelectedValueChanged.
            FilterAppend(gridBefore);
            // Columns are resized to fit the newly bound data.
            gridBefore.AutoResizeColumns();
        }

        #region 設定項目割address

        /// <summary>
        /// 出力帳票指定行変更時処理
        /// </summary>
        private void gridAfter_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Any edit, such as a prompt or width, rebuilds the entire preview.
            ResetGridOutputImage();
        }


        /// <summary>
        /// 出力帳票イメージ設定
        /// </summary>
        private void ResetGridOutputImage() {
            //プレビュー列の再設定
            gridOutputImage.Columns.Clear();

            // Builds one preview column per gridAfter row, in row order, so Columns[i] below is
            // the column just added for row i.
            for (int i = 0; i < gridAfter.Rows.Count; i++) {
                // EditedFormattedValue includes text still being edited, so the preview follows
                // typing before the edit is committed.
                object objTag = gridAfter.Rows[i].Cells[ClmAftTag.Name].EditedFormattedValue; //Formattedの方がユーザーが入力した値をそのまま取り出せるっぽい
                // The prompt is read the same way as the tag, including uncommitted edits.
                object objPrompt = gridAfter.Rows[i].Cells[ClmAftPrompt.Name].EditedFormattedValue;
                // ClmAftWidth's NullValue "10" means an empty width cell formats as "10".
                object objWidth = gridAfter.Rows[i].Cells[ClmAftWidth.Name].EditedFormattedValue;

                //グリッドが描画前
                if (objWidth == null) {
                    // Returns rather than continues, so no later row gets a preview column either.
                    return;
                }

                //入力なしの場合は「***」を入力
                objTag = ((Func<object, object>)(obj => {
                    // An empty tag is shown as "***" and its row is grayed as a visual warning.
                    if (obj == null || string.IsNullOrEmpty(obj.ToString())) {
                        gridAfter.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                        return "***";
                    } else {
                        // A filled value resets the row to the grid's captured default color.
                        gridAfter.Rows[i].DefaultCellStyle.BackColor = _defaultCellBackColor;
                        return obj;
                    }
                }))(objTag);
                objPrompt = ((Func<object, object>)(obj => {
                    // The prompt gets the same "***" placeholder and gray row when empty.
                    if (obj == null || string.IsNullOrEmpty(obj.ToString())) {
                        gridAfter.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                        return "***";
                    } else {
                        // A filled prompt resets the row to the default color.
                        gridAfter.Rows[i].DefaultCellStyle.BackColor = _defaultCellBackColor;
                        return obj;
                    }
                }))(objPrompt);

                //文字列から数値に変換(できない場合は「0」)
                if (!float.TryParse(objWidth.ToString(), out float width))
                    width = 0;

                //列の横幅が0の場合は色をグレーにし、解りやすくする
                if (width <= 0) {
                    // Text that cannot be parsed, zero, or a negative width grays the row and
                    // previews it at 10.
                    gridAfter.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                    // The fallback keeps FillWeight positive; for example "0" gives a column 20
                    // pixels wide with a FillWeight of 10.
                    width = 10;
                }

                //列作成
                gridOutputImage.Columns.Add(objTag.ToString(), objPrompt.ToString());
                // Pixel width is twice the entered width after rounding, so 20 gives 40 pixels.
                gridOutputImage.Columns[i].Width = Convert.ToInt32(width) * 2;
                // FillWeight keeps the unrounded width, and btnInsert copies it into ColumnWidth.
                gridOutputImage.Columns[i].FillWeight = width;
            }
        }
        #endregion

        /// <summary>
        /// グリッドヘッダーソート処理
        /// </summary>
        private void gridAfter_SortCompare(object sender, DataGridViewSortCompareEventArgs e) =>
            ControlUtility.NaturalSortCompare(ref e);

        #region コンポーネントデザイナーで作成されたコード

        /// <summary>コンポーネントデザイナの使用で作成されたコード</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Source list of attributes for the selected form type, bound by the combo handlers.
        /// </summary>
        private DataGridView gridBefore;
        private Button btnAdd;
        private Button btnDel;
        private Button btnUp;
        private Button btnDown;
        /// <summary>
        /// Chosen attributes; its four columns define both the saved XML layout and the preview.
        /// </summary>
        private DataGridView gridAfter;
        private GroupBox gBox;
        private GroupBox gboxTitleDirection;
        private RadioButton rdbDown;
        private RadioButton rdbUp;
        private Button btnInsert;
        private Button btnCancel;
        private Button btnDelALL;
        private ComboBox cmbOutput;
        private GroupBox groupBox3;
        /// <summary>
        /// Read-only preview whose columns are rebuilt from gridAfter by ResetGridOutputImage.
        /// </summary>
        private DataGridView gridOutputImage;
        private Label label1;
        private DataGridViewTextBoxColumn ClmAftAttribute;
        private DataGridViewTextBoxColumn ClmAftTag;
        private DataGridViewTextBoxColumn ClmAftPrompt;
        private DataGridViewTextBoxColumn ClmAftWidth;
        private Label label2;
        private GroupBox groupBox1;
        private ComboBox cmbBaseName;
        /// <summary>
        /// Individual-insert button; its visibility is set by the constructor's create flag.
        /// </summary>
        private Button btnSingle;

        /// <summary>使用中のすべてのリソースをクリーンアップします。</summary>
        /// <param name="disposing"> マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only when called from Dispose, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base class disposes the form's controls and handle.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を、コード エディタで変更しないでください。</summary>
        private void InitializeComponent() {
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            gridBefore = new DataGridView();
            btnAdd = new Button();
            btnDel = new Button();
            btnUp = new Button();
            btnDown = new Button();
            gridAfter = new DataGridView();
            ClmAftAttribute = new DataGridViewTextBoxColumn();
            ClmAftTag = new DataGridViewTextBoxColumn();
            ClmAftPrompt = new DataGridViewTextBoxColumn();
            ClmAftWidth = new DataGridViewTextBoxColumn();
            gBox = new GroupBox();
            btnSingle = new Button();
            btnDelALL = new Button();
            gboxTitleDirection = new GroupBox();
            rdbDown = new RadioButton();
            rdbUp = new RadioButton();
            btnInsert = new Button();
            btnCancel = new Button();
            cmbOutput = new ComboBox();
            groupBox3 = new GroupBox();
            gridOutputImage = new DataGridView();
            label1 = new Label();
            label2 = new Label();
            groupBox1 = new GroupBox();
            cmbBaseName = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)gridBefore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridAfter).BeginInit();
            gBox.SuspendLayout();
            gboxTitleDirection.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridOutputImage).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // gridBefore
            // 
            gridBefore.AllowUserToAddRows = false;
            gridBefore.AllowUserToDeleteRows = false;
            gridBefore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gridBefore.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBefore.Location = new System.Drawing.Point(8, 18);
            gridBefore.Name = "gridBefore";
            gridBefore.ReadOnly = true;
            gridBefore.RowHeadersVisible = false;
            gridBefore.RowTemplate.Height = gridBefore.Font.Height + 10;
            gridBefore.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridBefore.Size = new System.Drawing.Size(326, 328);
            gridBefore.TabIndex = 0;
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(340, 56);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(85, 25);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "追加 >>";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // btnDel
            // 
            btnDel.Location = new System.Drawing.Point(340, 87);
            btnDel.Name = "btnDel";
            btnDel.Size = new System.Drawing.Size(85, 25);
            btnDel.TabIndex = 2;
            btnDel.Text = "<< 削除";
            btnDel.UseVisualStyleBackColor = true;
            btnDel.Click += btnDel_Click;
            // 
            // btnUp
            // 
            btnUp.Location = new System.Drawing.Point(783, 56);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(60, 25);
            btnUp.TabIndex = 6;
            btnUp.Text = "▲";
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += btnUp_Click;
            // 
            // btnDown
            // 
            btnDown.Location = new System.Drawing.Point(783, 87);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(60, 25);
            btnDown.TabIndex = 7;
            btnDown.Text = "▼";
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += btnDown_Click;
            // 
            // gridAfter
            // 
            gridAfter.AllowUserToAddRows = false;
            gridAfter.AllowUserToDeleteRows = false;
            gridAfter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gridAfter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridAfter.Columns.AddRange(new DataGridViewColumn[] { ClmAftAttribute, ClmAftTag, ClmAftPrompt, ClmAftWidth });
            gridAfter.EditMode = DataGridViewEditMode.EditOnEnter;
            gridAfter.Location = new System.Drawing.Point(431, 18);
            gridAfter.Name = "gridAfter";
            gridAfter.RowHeadersVisible = false;
            gridAfter.RowTemplate.Height = gridAfter.Font.Height + 10;
            gridAfter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridAfter.Size = new System.Drawing.Size(346, 328);
            gridAfter.TabIndex = 5;
            gridAfter.CellValueChanged += gridAfter_CellValueChanged;
            gridAfter.SortCompare += gridAfter_SortCompare;
            // 
            // ClmAftAttribute
            // 
            ClmAftAttribute.HeaderText = "種別";
            ClmAftAttribute.Name = "ClmAftAttribute";
            ClmAftAttribute.ReadOnly = true;
            // 
            // ClmAftTag
            // 
            ClmAftTag.HeaderText = "属性";
            ClmAftTag.Name = "ClmAftTag";
            ClmAftTag.ReadOnly = true;
            ClmAftTag.Width = 80;
            // 
            // ClmAftPrompt
            // 
            ClmAftPrompt.HeaderText = "属性名";
            ClmAftPrompt.Name = "ClmAftPrompt";
            ClmAftPrompt.Width = 80;
            // 
            // ClmAftWidth
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = "10";
            ClmAftWidth.DefaultCellStyle = dataGridViewCellStyle3;
            ClmAftWidth.HeaderText = "列幅";
            ClmAftWidth.Name = "ClmAftWidth";
            ClmAftWidth.Width = 60;
            // 
            // gBox
            // 
            gBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gBox.Controls.Add(btnSingle);
            gBox.Controls.Add(btnDelALL);
            gBox.Controls.Add(btnDel);
            gBox.Controls.Add(btnDown);
            gBox.Controls.Add(btnUp);
            gBox.Controls.Add(btnAdd);
            gBox.Controls.Add(gridAfter);
            gBox.Controls.Add(gridBefore);
            gBox.Location = new System.Drawing.Point(12, 70);
            gBox.Name = "gBox";
            gBox.Size = new System.Drawing.Size(849, 355);
            gBox.TabIndex = 3;
            gBox.TabStop = false;
            gBox.Text = "属性";
            // 
            // btnSingle
            // 
            btnSingle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSingle.DialogResult = DialogResult.Yes;
            btnSingle.Location = new System.Drawing.Point(340, 316);
            btnSingle.Name = "btnSingle";
            btnSingle.Size = new System.Drawing.Size(85, 30);
            btnSingle.TabIndex = 4;
            btnSingle.Text = "個別挿入";
            btnSingle.UseVisualStyleBackColor = true;
            btnSingle.Click += btnSingle_Click;
            // 
            // btnDelALL
            // 
            btnDelALL.Location = new System.Drawing.Point(340, 118);
            btnDelALL.Name = "btnDelALL";
            btnDelALL.Size = new System.Drawing.Size(85, 25);
            btnDelALL.TabIndex = 3;
            btnDelALL.Text = "<< すべて削除";
            btnDelALL.UseVisualStyleBackColor = true;
            btnDelALL.Click += btnDelALL_Click;
            // 
            // gboxTitleDirection
            // 
            gboxTitleDirection.Controls.Add(rdbDown);
            gboxTitleDirection.Controls.Add(rdbUp);
            gboxTitleDirection.Location = new System.Drawing.Point(529, 12);
            gboxTitleDirection.Name = "gboxTitleDirection";
            gboxTitleDirection.Size = new System.Drawing.Size(220, 50);
            gboxTitleDirection.TabIndex = 2;
            gboxTitleDirection.TabStop = false;
            gboxTitleDirection.Text = "データ行の作成方向";
            // 
            // rdbDown
            // 
            rdbDown.Appearance = Appearance.Button;
            rdbDown.Checked = true;
            rdbDown.Location = new System.Drawing.Point(6, 17);
            rdbDown.Name = "rdbDown";
            rdbDown.Size = new System.Drawing.Size(100, 27);
            rdbDown.TabIndex = 0;
            rdbDown.TabStop = true;
            rdbDown.Tag = "1";
            rdbDown.Text = "タイトルの下方向";
            rdbDown.TextAlign = ContentAlignment.MiddleCenter;
            rdbDown.UseVisualStyleBackColor = true;
            // 
            // rdbUp
            // 
            rdbUp.Appearance = Appearance.Button;
            rdbUp.Location = new System.Drawing.Point(112, 16);
            rdbUp.Name = "rdbUp";
            rdbUp.Size = new System.Drawing.Size(100, 27);
            rdbUp.TabIndex = 1;
            rdbUp.Tag = "0";
            rdbUp.Text = "タイトルの上方向";
            rdbUp.TextAlign = ContentAlignment.MiddleCenter;
            rdbUp.UseVisualStyleBackColor = true;
            // 
            // btnInsert
            // 
            btnInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnInsert.DialogResult = DialogResult.OK;
            btnInsert.Location = new System.Drawing.Point(354, 532);
            btnInsert.Name = "btnInsert";
            btnInsert.Size = new System.Drawing.Size(80, 30);
            btnInsert.TabIndex = 7;
            btnInsert.Text = "挿入";
            btnInsert.UseVisualStyleBackColor = true;
            btnInsert.Click += btnInsert_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(440, 532);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 30);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "閉じる";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmbOutput
            // 
            cmbOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOutput.FormattingEnabled = true;
            cmbOutput.Location = new System.Drawing.Point(8, 20);
            cmbOutput.Name = "cmbOutput";
            cmbOutput.Size = new System.Drawing.Size(228, 20);
            cmbOutput.TabIndex = 5;
            cmbOutput.SelectedValueChanged += cmbOutput_SelectedValueChanged;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(cmbOutput);
            groupBox3.Location = new System.Drawing.Point(12, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(242, 50);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "フォーム種別";
            // 
            // gridOutputImage
            // 
            gridOutputImage.AllowUserToAddRows = false;
            gridOutputImage.AllowUserToDeleteRows = false;
            gridOutputImage.AllowUserToResizeColumns = false;
            gridOutputImage.AllowUserToResizeRows = false;
            gridOutputImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridOutputImage.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            gridOutputImage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            gridOutputImage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridOutputImage.GridColor = System.Drawing.Color.Black;
            gridOutputImage.Location = new System.Drawing.Point(12, 455);
            gridOutputImage.Name = "gridOutputImage";
            gridOutputImage.ReadOnly = true;
            gridOutputImage.RowHeadersVisible = false;
            gridOutputImage.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridOutputImage.RowsDefaultCellStyle = dataGridViewCellStyle6;
            gridOutputImage.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridOutputImage.RowTemplate.Height = 21;
            gridOutputImage.Size = new System.Drawing.Size(849, 71);
            gridOutputImage.TabIndex = 5;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 434);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 12);
            label1.TabIndex = 4;
            label1.Text = "出力イメージ";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(33, 541);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(304, 12);
            label2.TabIndex = 6;
            label2.Text = "※再挿入する際は、挿入済みの表を削除後、挿入して下さい。";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cmbBaseName);
            groupBox1.Location = new System.Drawing.Point(260, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(260, 50);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "基本属性";
            // 
            // cmbBaseName
            // 
            cmbBaseName.DisplayMember = "InfoName";
            cmbBaseName.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBaseName.FormattingEnabled = true;
            cmbBaseName.Items.AddRange(new object[] { "部品表", "部品集計表", "端子台表", "FromToリスト", "目次" });
            cmbBaseName.Location = new System.Drawing.Point(8, 20);
            cmbBaseName.Name = "cmbBaseName";
            cmbBaseName.Size = new System.Drawing.Size(243, 20);
            cmbBaseName.TabIndex = 5;
            cmbBaseName.ValueMember = "BaseID";
            cmbBaseName.SelectedIndexChanged += cmbBaseName_SelectedIndexChanged;
            // 
            // FormCreateForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(874, 573);
            Controls.Add(groupBox1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(gridOutputImage);
            Controls.Add(groupBox3);
            Controls.Add(btnCancel);
            Controls.Add(btnInsert);
            Controls.Add(gboxTitleDirection);
            Controls.Add(gBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FormCreateForm";
            Text = "帳票";
            Load += FormCreateForm_Load;
            ((System.ComponentModel.ISupportInitialize)gridBefore).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridAfter).EndInit();
            gBox.ResumeLayout(false);
            gboxTitleDirection.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridOutputImage).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #endregion
    }
}
