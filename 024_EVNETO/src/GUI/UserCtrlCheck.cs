/*
 * Lists the consistency checks in gridCheck, runs the selected ones through CmdCheckConsistency,
 * and shows the error records of the selected check in gridResult. Double-clicking a result record
 * focuses that object on its drawing page. Rows in gridCheck are matched to checks by the hidden
 * ClmTable column, and the row index is what CmdCheckConsistency.Execute hands back with each
 * result. Two colours, one for lead lines and one for recolouring, are loaded from ColorSetting
 * when the control is built, changed through the colour dialog, and saved when the close button is
 * clicked.
 */
using Itjp.Ijcad.Colors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using EVNETO.Command;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Common.Interaction;
using EVNETO.Command.Helper;
using EVNETO.Common;
using Color = Itjp.Ijcad.Colors.Color;

namespace EVNETO.GUI
{
    public partial class UserCtrlCheck : UserControl
    {
        /// <summary>
        /// Current colours for the two marking modes; btnRun_Click passes one of them to the check
        /// command and btnEnd_Click writes both back to the settings file.
        /// </summary>
        private Color LeadLineColor { get; set; }
        private Color ChangeColorColor { get; set; }

        public UserCtrlCheck()
        {
            InitializeComponent();

            // Must be set before setGridCheckData runs, because that method calls Equals on this
            // field and a null value would throw into its catch block.
            prevDbPath = "";

            // Header visual styles are turned off so the white header and check box colours set
            // below actually take effect.
            gridCheck.EnableHeadersVisualStyles = false;
            gridCheck.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.White;
            gridCheck.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            chkAllContrl.BackColor = System.Drawing.Color.White;
            chkAllContrl.UseVisualStyleBackColor = false;
            chkAllContrl.FlatStyle = FlatStyle.Flat;

            // Grid rows must exist before changeButtonStatus runs, since the Run button is only
            // enabled when some row is checked.
            setGridCheckData();
            setColorSettings();
            changeButtonStatus();
        }

        /// <summary>
        /// Recomputes both buttons; Clear depends only on the project having a page, while Run also
        /// needs at least one checked row.
        /// </summary>
        public void changeButtonStatus()
        {
            btnRun.Enabled = isBtnRunEnable();
            btnClear.Enabled = ProjectTreeManager.HasPageInProject();
        }

        /// <summary>
        /// Rebuilds gridCheck from DisplayItems and the stored summary of earlier runs, giving
        /// every row a checked box and its last result text.
        /// </summary>
        public void setGridCheckData()
        {
            try
            {
                // The grid is rebuilt only when the work DB path changes or the DB had no page at
                // the last call, so calling again for the same DB keeps the user's check states and results.
                if (prevDbPath.Equals(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path))
                {
                    return;
                }

                // The path is recorded before the page test so a later call for the same DB
                // returns early; it is reset just below when the DB has no page.
                prevDbPath = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
                gridCheck.Rows.Clear();

                bool hasPage = SystemManager.Instance.ProjectTreeManager.GetPageNodeIdsFromCurrentWorkDB().Where(n => n.Type == NodeId.NodeObjectType.Page).Any();
                if (!hasPage)
                {
                    // Clearing the remembered path forces a full rebuild on the next call, once a
                    // page has been added.
                    prevDbPath = "";
                    return;
                }

                // 整合性base.dbの結果取得
                var summary = CmdCheckConsistency.QuerySummary();

                // 各整合性ごとに表示値作成
                int rowCount = 0;
                // Rows were cleared above, so rowCount always equals the index of the row just
                // added.
                foreach (var rowData in DisplayItems)
                {
                    var tableName = rowData[2];
                    var rtnResult = "";
                    var rtnErr = false;
                    // Summary values are nullable: a missing key or null leaves the result blank,
                    // true shows RESULT_ERROR in red and false shows RESULT_SUCCESS in the default
                    // colour.
                    if (summary.ContainsKey(tableName))
                    {
                        var err = summary[tableName];
                        if (err != null)
                        {
                            rtnResult = err == true ? RESULT_ERROR : RESULT_SUCCESS;
                            rtnErr = err == true ? true : false;
                        }
                    }

                    // Values follow the grid's column order: ClmCheck, ClmCategory, ClmItem,
                    // ClmResult, ClmButton, ClmTable.
                    gridCheck.Rows.Add(
                        true,
                        rowData[0],
                        rowData[1],
                        rtnResult,
                        "表示",
                        tableName);

                    if (rtnErr)
                    {
                        gridCheck.Rows[rowCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                    rowCount++;
                }

                // Freezing the check box column keeps it visible when the grid is scrolled
                // sideways.
                gridCheck.Columns[0].Frozen = true;

                // チェック結果レコード表示を復元
                if (gridCheck.SelectedRows.Count == 1)
                {
                    validateCheckResult(gridCheck.SelectedRows[0].Index);
                }
            }
            catch (Exception ex)
            {
                EVNETO.Common.Interaction.Message.Error("整合性チェック画面表示に失敗しました。", ex);
            }
        }

        /// <summary>
        /// When no settings file exists, defaults are written first so Load always has a file to
        /// read; then both colour swatches are filled from it.
        /// </summary>
        public void setColorSettings()
        {
            if (!File.Exists(ColorSetting.GetFilePath()))
            {
                DefaultSettings();
            }

            ColorSetting colorSetting = ColorSetting.Load();
            setColorSetting(colorSetting, textBoxLeadLine);
            setColorSetting(colorSetting, textBoxChangeColor);
        }

        /// <summary>
        /// Writes one entry per swatch, keyed by the text box Name so setColorSetting and
        /// setXmlColorSettings can find it again; only the listed RGB channels are assigned, the
        /// rest keep the ColorInfo defaults.
        /// </summary>
        public void DefaultSettings()
        {
            ColorSetting colorSetting = new ColorSetting();
            colorSetting.ColorInfos = new List<ColorInfo>();

            // LeadLine color
            ColorInfo cInfo = new ColorInfo();
            cInfo.Name = textBoxLeadLine.Name;
            cInfo.ColorMethod = ColorMethod.ByColor;
            cInfo.ColorIndex = 6;
            cInfo.Red = 255;
            cInfo.Blue = 255;
            colorSetting.ColorInfos.Add(cInfo);

            // ChangeColor
            cInfo = new ColorInfo();
            cInfo.Name = textBoxChangeColor.Name;
            cInfo.ColorMethod = ColorMethod.ByColor;
            cInfo.ColorIndex = 1;
            cInfo.Red = 255;
            colorSetting.ColorInfos.Add(cInfo);

            colorSetting.Save();
        }

        /// <summary>
        /// Applies every entry whose Name equals the text box's Name, so with duplicate entries the
        /// last one wins.
        /// </summary>
        public void setColorSetting(ColorSetting colorSetting, TextBox txtBox)
        {
            if (colorSetting == null || txtBox == null)
            {
                return;
            }

            foreach (ColorInfo cInfo in colorSetting.ColorInfos)
            {
                if (cInfo.Name.Equals(txtBox.Name))
                {
                    if (txtBox == textBoxLeadLine)
                    {
                        // A named book colour takes priority over the colour method; ByAci uses
                        // the index and ByColor the RGB values, and any other method leaves the
                        // property as it was.
                        if (!cInfo.ColorName.Equals(String.Empty) && !cInfo.BookName.Equals(String.Empty))
                        {
                            LeadLineColor = Color.FromNames(cInfo.ColorName, cInfo.BookName);
                        }
                        else if (cInfo.ColorMethod == ColorMethod.ByAci)
                        {
                            LeadLineColor = Color.FromColorIndex(cInfo.ColorMethod, (short)cInfo.ColorIndex);
                        }
                        else if (cInfo.ColorMethod == ColorMethod.ByColor)
                        {
                            LeadLineColor = Color.FromRgb(cInfo.Red, cInfo.Green, cInfo.Blue);
                        }
                        // The swatch's background shows the resolved colour, so the text box
                        // itself is the visible colour indicator.
                        textBoxLeadLine.BackColor = LeadLineColor.ColorValue;
                    }
                    else if (txtBox == textBoxChangeColor)
                    {
                        if (!cInfo.ColorName.Equals(String.Empty) && !cInfo.BookName.Equals(String.Empty))
                        {
                            ChangeColorColor = Color.FromNames(cInfo.ColorName, cInfo.BookName);
                        }
                        else if (cInfo.ColorMethod == ColorMethod.ByAci)
                        {
                            ChangeColorColor = Color.FromColorIndex(cInfo.ColorMethod, (short)cInfo.ColorIndex);
                        }
                        else if (cInfo.ColorMethod == ColorMethod.ByColor)
                        {
                            ChangeColorColor = Color.FromRgb(cInfo.Red, cInfo.Green, cInfo.Blue);
                        }
                        textBoxChangeColor.BackColor = ChangeColorColor.ColorValue;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the checked items, writes each returned result into its row, refreshes the result
        /// list, and always redraws the tree and control in finally, including after the early
        /// returns.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // コマンド実行中以外
                if (!CmdCheckConsistency.canUsedCommand())
                {
                    return;
                }

                // 実行前に要メンテ状態の保護棚ページをメンテナンスする
                SystemManager.Instance.ProjectTreeManager.MaintenanceJogaiPage();

                // チェック対象取得
                Dictionary<string, int> checkTableNameToRowIndex = new Dictionary<string, int>();
                int rowCount = 0;
                // Rows are counted in grid order, so each stored index is the row to update when
                // results return.
                foreach (DataGridViewRow row in gridCheck.Rows)
                {
                    if (IsCheckOn(row, "ClmCheck"))
                    {
                        var tableName = GetCell(row, "ClmTable");
                        // Dictionary.Add throws on a repeated key; the table names in DisplayItems
                        // are all distinct, so each checked row adds one entry.
                        checkTableNameToRowIndex.Add(tableName, rowCount);
                        SystemManager.Instance.LOGGER.DebugFormat("Selected TableName = {0} (index={1})", tableName, rowCount);
                    }
                    rowCount++;
                }

                // チェック対象がない場合
                if (checkTableNameToRowIndex.Count == 0)
                {
                    EVNETO.Common.Interaction.Message.Error("チェックONになっている項目がありません。\nいずれかのチェック項目にチェックを入れて実行してください。");
                    return;
                }

                // IJコマンド実行
                Color lineColor = changeCololrRadioButton.Checked ? ChangeColorColor : LeadLineColor;
                // With the recolour option on, ChangeColorColor is used and Execute is told to
                // recolour; otherwise LeadLineColor is used for lead lines.
                var errStatus = CmdCheckConsistency.Execute(checkTableNameToRowIndex, lineColor, changeCololrRadioButton.Checked);
                // Each returned pair maps a row index to an error flag: true shows RESULT_ERROR in
                // red, false RESULT_SUCCESS in black. Rows absent from the result keep their
                // previous text.
                foreach (var kvp in errStatus)
                {
                    // チェック結果表示
                    int index = kvp.Key;
                    if (!kvp.Value)
                    {
                        gridCheck["ClmResult", index].Value = RESULT_SUCCESS;
                        gridCheck.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        gridCheck["ClmResult", index].Value = RESULT_ERROR;
                        gridCheck.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                }

                // チェック結果レコード表示を復元
                if (gridCheck.SelectedRows.Count == 1)
                {
                    validateCheckResult(gridCheck.SelectedRows[0].Index);
                }

                EVNETO.Common.Interaction.Message.Information("チェック完了しました。", "インフォメーション");
            }
            catch (Exception ex)
            {
                EVNETO.Common.Interaction.Message.Error("整合性チェック実行に失敗しました。", ex);
            }
            finally
            {
                // Runs on every exit from the try block, early returns included, so the project
                // tree and this control are redrawn after each attempt.
                SystemManager.Instance.ProjectTreeManager.InvalidateTree();
                Refresh();
            }
        }

        /// <summary>
        /// Setting each cell value raises CellValueChanged, which re-evaluates the Run button for
        /// every row changed.
        /// </summary>
        private void chkAllContrl_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridCheck.Rows)
            {
                // SetCell writes the value directly, so no edit commit is needed here.
                SetCell(row, "ClmCheck", chkAllContrl.Checked);
            }
        }

        //チェックしたチェック項目に関してのチェック結果を一覧に表示する。
        private void gridCheck_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no check result to show.
            if (e.RowIndex == -1)
            {
                return;
            }

            // コマンド実行中以外
            if (!CmdCheckConsistency.canUsedCommand())
            {
                return;
            }

            // クリック列が「チェック」の時
            if (e.ColumnIndex == 0)
            {
                return;
            }
            // Clicks in the check box column only toggle the box; any other column shows that
            // row's result records.
            validateCheckResult(e.RowIndex);
        }

        /// <summary>
        /// Wired to both CellValueChanged and CurrentCellDirtyStateChanged, so a check box click
        /// updates the Run button immediately rather than only when the cell loses focus.
        /// </summary>
        private void gridCheck_CellCheckChanged(object sender, EventArgs e)
        {
            // 実行ボタン 使用可否判定
            btnRun.Enabled = isBtnRunEnable();
        }

        /// <summary>
        /// Returns false when the project has no page; otherwise true as soon as any row's ClmCheck
        /// value is true.
        /// </summary>
        private bool isBtnRunEnable()
        {
            if (!ProjectTreeManager.HasPageInProject())
            {
                return false;
            }

            // チェックボックスを使用可能にするために、変更したセルを確定する処理
            if (gridCheck.CurrentCellAddress.X == 0 && gridCheck.IsCurrentCellDirty)
            {
                // A clicked check box stays dirty with its old Value until committed; committing
                // raises CellValueChanged, which re-enters this method, but the cell is then clean
                // so the commit is not repeated.
                gridCheck.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

            foreach (DataGridViewRow row in gridCheck.Rows)
            {
                if (IsCheckOn(row, "ClmCheck"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the records for a row's check table; only a null result cell is skipped, and rows
        /// filled by setGridCheckData or btnClear_Click hold an empty string and are still queried.
        /// </summary>
        private void validateCheckResult(int rowIndex)
        {
            if (gridCheck["ClmResult", rowIndex].Value == null) return;
            var table = gridCheck["ClmTable", rowIndex].Value as string;
            setCheckResult(table);
        }

        /// <summary>
        /// Blanks every row's result text, clears the stored results through
        /// CmdCheckConsistency.Clear, then reloads the result list for the selected row.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // コマンド実行中以外
                if (!CmdCheckConsistency.canUsedCommand())
                {
                    return;
                }

                // Result text is reset to an empty string rather than null, so the selected row
                // still passes the null test in validateCheckResult and its now empty records are
                // reloaded.
                foreach (DataGridViewRow row in gridCheck.Rows)
                {
                    // チェック結果クリア
                    row.Cells["ClmResult"].Value = string.Empty;
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
                // 結果行削除
                CmdCheckConsistency.Clear();

                // クリア時にチェック結果を表示
                if (gridCheck.SelectedRows.Count == 1)
                {
                    validateCheckResult(gridCheck.SelectedRows[0].Index);
                }

                // 再描画
                gridCheck.Invalidate();
            }
            catch (Exception ex)
            {
                EVNETO.Common.Interaction.Message.Error("整合性チェッククリアに失敗しました。", ex);
            }
            finally
            {
                SystemManager.Instance.ProjectTreeManager.InvalidateTree();
                Refresh();
            }
        }

        /// <summary>
        /// Values are parsed from their string form, so a stored true gives "True" and parses to
        /// true; a null cell counts as unchecked.
        /// </summary>
        private bool IsCheckOn(DataGridViewRow row, string column)
        {
            return row.Cells[column].Value != null && Boolean.Parse(row.Cells[column].Value.ToString());
        }

        /// <summary>
        /// Hides the palette instead of clearing results, then saves the current colours into the
        /// settings file.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // クリアして閉じない
            CmdCheckConsistency.palette.Visible = false;

            // The file is loaded and only matching entries are overwritten, so any other entries
            // are saved back unchanged.
            ColorSetting colorSetting = ColorSetting.Load();
            setXmlColorSettings(colorSetting);
            colorSetting.Save();
        }

        /// <summary>
        /// Walks all entries by index and skips null ones; the ColorInfo overload updates only
        /// those named after one of the two swatches.
        /// </summary>
        public void setXmlColorSettings(ColorSetting colorSetting)
        {
            if (colorSetting == null)
            {
                return;
            }

            for (int ind = 0; ind < colorSetting.ColorInfos.Count; ind++)
            {
                ColorInfo cInfo = colorSetting.ColorInfos.ElementAt(ind);
                if (cInfo != null)
                {
                    setXmlColorSettings(cInfo);
                }
            }
        }

        /// <summary>
        /// Copies every field of the matching current colour, the method, index, RGB, colour name
        /// and book name, so setColorSetting can rebuild the same colour on the next load.
        /// </summary>
        public void setXmlColorSettings(ColorInfo cInfo)
        {
            if (cInfo == null)
            {
                return;
            }

            // Entries whose Name matches neither swatch are left as they are.
            if (cInfo.Name.Equals(textBoxLeadLine.Name))
            {
                cInfo.ColorMethod = LeadLineColor.ColorMethod;
                cInfo.ColorIndex = LeadLineColor.ColorIndex;
                cInfo.Red = LeadLineColor.Red;
                cInfo.Green = LeadLineColor.Green;
                cInfo.Blue = LeadLineColor.Blue;
                cInfo.ColorName = LeadLineColor.ColorName;
                cInfo.BookName = LeadLineColor.BookName;
            }
            else if (cInfo.Name.Equals(textBoxChangeColor.Name))
            {
                cInfo.ColorMethod = ChangeColorColor.ColorMethod;
                cInfo.ColorIndex = ChangeColorColor.ColorIndex;
                cInfo.Red = ChangeColorColor.Red;
                cInfo.Green = ChangeColorColor.Green;
                cInfo.Blue = ChangeColorColor.Blue;
                cInfo.ColorName = ChangeColorColor.ColorName;
                cInfo.BookName = ChangeColorColor.BookName;
            }

        }

        //チェック結果を表示
        private void setCheckResult(string tableName)
        {
            // Queries the error records for one check table from the temporary DB and binds them
            // to gridResult, adjusting which columns and header text suit that table.
            BindingSource bs = new BindingSource();
            using (EVNETO.Common.SQLite.DBConnection base_db = new EVNETO.Common.SQLite.DBConnection(SystemManager.Instance.ProjectTreeManager.CurrentTemporaryDBPath, true))
            {
                // The query runs while the connection is open; the using block disposes the
                // connection once DataSource is assigned.
                bs.DataSource = new CheckResultTableData().QueryErrorData(base_db, tableName);
            }
            // Binding through a BindingSource fills the predefined columns by DataPropertyName,
            // such as Handle, PageNodeId and Label.
            gridResult.DataSource = bs;

            // 接点構成チェックのみ「内容」列を表示
            gridResult.Columns["Message"].Visible = tableName == "CHK_SettenKousei";
            // Wire check tables label the number column as a wire number; all others use the
            // device number heading.
            gridResult.Columns["Label"].HeaderText =
                CheckResultTableData.Wire.AllWireTables.Contains(tableName) ? "線番" : "器具番号";

            gridResult.Refresh();
        }

        //defaultでは、バインディングされたときにそのバインディングされたカラムにフィルタ追加
        private void gridResult_BindingContextChanged(object sender, EventArgs e)
        {
            FilterAppend(gridResult);
        }

        //フィルタ追加
        public static void FilterAppend(DataGridView gridView, Func<DataGridViewColumn, bool> cond = null)
        {
            // With no DataSource there is nothing to filter, so the header cells are left alone.
            if (gridView.DataSource == null) return;
            foreach (DataGridViewColumn c in gridView.Columns)
            {
                // フィルタする場合
                if (cond == null || cond.Invoke(c))
                {
                    // 新しいHeaderCellに置き換える。
                    if (c.GetType() == typeof(DataGridViewTextBoxColumn))
                    {
                        // The exact type test skips subclasses and other column types; the new
                        // header cell is constructed from the existing one.
                        c.HeaderCell = new GUI.DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell(c.HeaderCell);
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the double-clicked result object on its page; async void, so every failure,
        /// including those after the await, is handled by the catch below.
        /// </summary>
        private async void gridResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                if (!CmdCheckConsistency.canUsedCommand())
                {
                    return;
                }

                // A running command has to be cancelled first; if cancellation fails nothing is
                // selected or focused.
                if (!await CommandCanceler.CancelCommand())
                {
                    return;
                }

                // Selection is cleared first so only the double-clicked row stays highlighted.
                gridResult.ClearSelection();
                gridResult.Rows[e.RowIndex].Selected = true;

                DataGridViewRow row = gridResult.Rows[e.RowIndex];
                // Values come from hidden columns; a null PageNodeId becomes "" in GetCell,
                // TryParse then fails, and the page ID error message is shown.
                var handle = GetCell(row, "Handle");
                var pageNodeId = GetCell(row, "PageNodeId");

                SystemManager.Instance.LOGGER.InfoFormat("Selected record : pageId={0}, Handle={1}", pageNodeId, handle);

                // PageNodeIdのパースに失敗した時
                if (!Int64.TryParse(pageNodeId.ToString(), out long pageId))
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("PageNodeId parse error! : {0}", pageNodeId);
                    System.Windows.Forms.MessageBox.Show("選択されたオブジェクトのフォーカスに失敗しました\n（ページID不正）");
                    return;
                }

                // 図面が最新かどうかのチェックも行う
                var crossPageTools = new EVNETO.Common.Page.CrossPageTools();
                // FocusObject returns false when the page and handle no longer locate the object,
                // which is reported as a drawing changed after the check.
                if (!crossPageTools.FocusObject(pageId, handle))
                {
                    System.Windows.Forms.MessageBox.Show("選択されたオブジェクトのフォーカスに失敗しました\n（整合性チェック後に図面が変更された可能性があります）");
                }
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged with the exception and reported only as a generic
                // focus failure.
                SystemManager.Instance.LOGGER.Fatal(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("選択されたオブジェクトのフォーカスに失敗しました\n（予期せぬエラー）");
            }
        }

        /// <summary>
        /// Returns "" for a null cell so callers never receive null.
        /// </summary>
        private string GetCell(DataGridViewRow row, string column)
        {
            return row.Cells[column].Value != null ? row.Cells[column].Value.ToString() : "";
        }

        /// <summary>
        /// Writing Value raises CellValueChanged on gridCheck, which updates the Run button.
        /// </summary>
        private void SetCell(DataGridViewRow row, string column, object setValue)
        {
            row.Cells[column].Value = setValue;
        }

        /// <summary>
        /// Opens the colour dialog with the current colour; a null result means the dialog was
        /// cancelled, leaving the colour and swatch unchanged.
        /// </summary>
        private void textBoxLeadLine_Click(object sender, EventArgs e)
        {
            var selectedColor = ShowColorDialog(LeadLineColor);
            if (selectedColor == null) return;
            LeadLineColor = selectedColor;
            this.textBoxLeadLine.BackColor = LeadLineColor.ColorValue;
        }

        /// <summary>
        /// Moves focus to the parent panel so the read-only swatch never keeps keyboard focus;
        /// clicks still reach the Click handler.
        /// </summary>
        private void textBoxLeadLine_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).Parent.Focus();
        }

        private void textBoxChangeColor_Click(object sender, EventArgs e)
        {
            var selectedColor = ShowColorDialog(ChangeColorColor);
            if (selectedColor == null) return;
            ChangeColorColor = selectedColor;
            this.textBoxChangeColor.BackColor = ChangeColorColor.ColorValue;
        }

        private void textBoxChangeColor_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).Parent.Focus();
        }

        /// <summary>
        /// Returns the chosen colour only when the dialog closes with OK; any other result returns
        /// null so callers keep their current colour.
        /// </summary>
        private static Itjp.Ijcad.Colors.Color ShowColorDialog(Color currentColor)
        {
            var colorDialog = new Itjp.Ijcad.Windows.ColorDialog()
            {
                Color = currentColor,
                IncludeByBlockByLayer = false,
            };
            // 指定
            colorDialog.Color = currentColor;
            // 色選択画面
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // 色選択
                return colorDialog.Color;
            }
            return null;
        }

        /// <summary>
        /// Work DB path used for the last full rebuild of gridCheck; "" forces a rebuild on the
        /// next setGridCheckData call.
        /// </summary>
        private string prevDbPath;
        // 整合性 項目の文言定義
        private static readonly string RESULT_ERROR = "適合箇所あり";
        private static readonly string RESULT_SUCCESS = "適合箇所なし";
        /// <summary>
        /// Each entry is category, check item and result table name. The table name is the key for
        /// QuerySummary, Execute and setCheckResult, and the array order fixes each check's row
        /// index in gridCheck.
        /// </summary>
        private static readonly string[][] DisplayItems = {
            new string[]{"器具番号", "重複チェック", "CHK_TagOverlap"},
            new string[]{"器具番号", "未設定チェック", "CHK_TagUnset"},
            new string[]{"ロケーション", "未設定チェック", "CHK_LocationUnset"},
            new string[]{"型番", "未設定チェック", "CHK_CatalogUnset"},
            new string[]{"線番", "重複チェック", "CHK_SenbanOverlap"},
            new string[]{"線番", "未設定チェック", "CHK_SenbanUnset"},
            new string[]{"線番", "渡り接続チェック", "CHK_SenbanConnection"},
            new string[]{"接点数", "オーバーチェック", "CHK_SettenOver"},
            new string[]{"接点構成", "接点構成チェック", "CHK_SettenKousei"},
            new string[]{"接点表", "未作成チェック", "CHK_SettenhyoUncreated"},
            new string[]{"干渉", "干渉チェック", "CHK_Intersect"},
        };
    }
}
