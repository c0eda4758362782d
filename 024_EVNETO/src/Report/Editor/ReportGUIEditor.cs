/*
 * Runs the EditReport command, which lets the user edit the rows of a picked report in a modal
 * grid and write them back to the drawing. An entity with report XData that is registered in the
 * report set for the active page is treated as split across pages. The rows of each of its pages
 * are read by CreateReportTable, in PageIndex order, and merged into one grid table. ReportCommit
 * then deals the edited rows back onto those pages. If more rows were added than the existing
 * pages hold, blank pages are created and the last page's report is cloned onto each, renumbered
 * and registered before the write-back. An unsplit report, or a block-reference report, is edited
 * and committed through one editor.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.DBManager;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Application = Itjp.Ijcad.ApplicationServices.Application;

namespace EVNETO.Report.Editor
{
    /// <summary>
    /// A registered command; the work is done in OnCommand, and CreateReportTable and ReportCommit
    /// serve its split-report path.
    /// </summary>
    public class ReportGUIEditor : BaseCommand
    {
        /// <summary>
        /// Registered as EditReport with the Session flag, and not allowed while paper space is
        /// active.
        /// </summary>
        [CommandMethod("EditReport", CommandFlags.Session | CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                // Set before Init() is called; when Init returns false the command ends before any
                // prompt.
                _isUsableOutsidePage = false;
                if (!Init())
                    return;
                Document mdiDoc = Application.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.EditorInput.Editor editor = mdiDoc.Editor;
                Database db = mdiDoc.Database;

                // 取得する帳票ID
                ObjectId reportId = ObjectId.Null;

                // 帳票編集用ユーティリティ
                ReportXData reportXData = null;

                // エンティティ指定
                do
                {
                    // The prompt repeats while the picked entity has no report XData and is not a
                    // BlockReference; any non-OK status, such as a cancel, ends the command.
                    var per = UsePickOrPromptSelector.GetEntity(editor, new PromptEntityOptions("\n帳票を選択:"));
                    if (per.Status != PromptStatus.OK)
                        return;
                    reportId = per.ObjectId;
                    reportXData = ReportXData.FromObjectId(reportId);
                } while (reportXData == null && !reportId.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(BlockReference))));

                // The editor for the picked entity; it supplies the grid's column headers and is
                // the one committed when the report is not split.
                ReportEditor editRep = null;

                // page分割対応 ---------
                // 対象ページの帳票一覧から取得
                var reportIdList = new List<EVNETOObjId>();

                // 対象帳票のリスト
                var dataSrcList = new List<DataTable>();
                // The grid's data source. For a split report it starts as a row-less clone of the
                // picked report's table, and every page's rows are merged into it.
                DataTable dataSrc = null;

                // 対象ページ情報
                PageNode targetPage = null;
                // 対象帳票のリスト
                var reportSetList = new List<ReportSetRecord>();
                // -----------------------

                ProjectTreeManager projManager = SystemManager.Instance.ProjectTreeManager;

                // The picked entity carries report XData; the else branch handles a block
                // reference without it.
                if (reportXData != null)
                {
                    DBConnection projDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
                    editRep = new EVNETOReportEditor(reportXData, reportId, projDB);
                    var reportSetUtil =  new ReportSetUtility(projDB);
                    
                    PageNode page = SystemManager.Instance.ProjectTreeManager.GetPageNode(mdiDoc);
                    // Report-set rows are looked up by the picked entity's handle and the active
                    // page's id; a non-empty result marks the report as split over pages.
                    List<DataRow> reportSetRow = reportSetUtil.GetRow(reportId.Handle.ToString(), page.Id.Id);

                    var dataTable = editRep.Parse();
                    if (dataTable == null)
                    {
                        // If EVNETOReportEditor cannot parse the entity, the plain ReportEditor is
                        // tried on the same entity.
                        editRep = new ReportEditor(reportId);
                        // The fallback editor's result is what the clone below is made from.
                        dataTable = editRep.Parse();
                    }

                    // Clone copies only columns and constraints, so the grid table starts empty
                    // and is filled page by page in CreateReportTable.
                    dataSrc = dataTable.Clone();

                    if (reportSetRow.Any())
                    {
                        // Records are sorted by PageIndex so that page 0's rows come first in the
                        // merged grid table, then page 1's, and so on.
                        reportSetRow = reportSetRow.OrderBy(row => ReportSetRecord.FromRow(row).PageIndex).ToList();
                        foreach (var reportRow in reportSetRow)
                        {
                            var reportRecord = ReportSetRecord.FromRow(reportRow);
                            var pageNodeId = reportRecord.PageNodeId;
                            var handle = reportRecord.Handle;

                            // A null result means the page could not be read; that record is left
                            // out of both reportIdList and reportSetList, so the two lists grow
                            // together.
                            var reportTable = CreateReportTable(projManager, pageNodeId, handle, dataSrc, dataSrcList);
                            if (reportTable != null)
                            {
                                reportIdList.Add(reportTable);
                                reportSetList.Add(reportRecord);
                            }
                        }
                    }
                    else
                    {
                        // With no report-set rows the grid is bound to the picked report's own
                        // table, and reportIdList stays empty, so the edit is committed through
                        // editRep alone.
                        dataSrc = editRep.Parse();
                    }

                    // Its parent is used as the location for any pages created after the dialog.
                    targetPage = projManager.GetPage(projManager.CurrentWorkDB.Path, page.Id.Id);
                }
                else
                {// 図枠の帳票の場合は現在の帳票オブジェクトのみ取得する
                    editRep = new ReportEditor(reportId);
                    dataSrc = editRep.Parse();
                }

                // Ends the command when no table could be parsed, for example for a block
                // reference the plain editor does not read.
                if (dataSrc == null) return;

                // 帳票ページのリストを帳票ページインデックス順にソートする
                reportSetList = reportSetList.OrderBy(r => r.PageIndex).ToList();

                // ページ毎の帳票の最大行数
                int rowPerRep = -1;
                if (dataSrcList.Any())
                {
                    // The largest per-page row count becomes the page capacity; for pages holding
                    // 20, 20 and 15 rows it is 20. When nothing was split it stays -1, which turns
                    // off page adding in FormClosing.
                    rowPerRep = dataSrcList.Max(t => t.Rows.Count);
                }

                // Written by the FormClosing handler and read after the dialog returns.
                int addPageCount = 0;
                using (var form = new FormDataTable(dataSrc))
                {
                    form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    form.Text = "帳票エディタ";
                    form.MinimumSize = new System.Drawing.Size(379, 199);

                    // The handler formats the grid only while it is bound to dataSrc.
                    form.DataSourceChanged += new EventHandler((sender, e) =>
                    {
                        var dgv = sender as DataGridView;
                        if (dgv == null || dgv.DataSource != dataSrc)
                            return;
                        dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                        dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                        foreach (DataGridViewColumn column in dgv.Columns)
                        {
                            // Grid columns are looked up by name in dataSrc, and their header text
                            // comes from the editor's label for that column.
                            DataColumn dataColumn = dataSrc.Columns[column.Name];
                            column.HeaderText = editRep.GetColumnHeaderLabel(dataColumn);
                            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                            column.DefaultCellStyle.WrapMode = DataGridViewTriState.True; // 文字列の折り返し設定
                            // ハンドルは非表示にする
                            if (string.Compare(dataColumn.ColumnName, "Handles", true) == 0)
                                column.Visible = false;

                            // 少し幅を大きくしてみる
                            column.Width += 10;
                        }
                        // When the grid allows row deletion, the NO column is hidden, and the
                        // row-number painter attached below then stays in place.
                        if (dgv.AllowUserToDeleteRows && dgv.Columns.Contains("NO"))
                            dgv.Columns["NO"].Visible = false;

                        // Formの実装側で CellPainting イベントを奪われたため、テーブル表示時に行番号を描画するイベント追加
                        dgv.CellPainting -= FormBase.PaintRowNumber;
                        // Removing before adding keeps a single subscription even when
                        // DataSourceChanged fires more than once.
                        dgv.CellPainting += FormBase.PaintRowNumber;

                        // Row numbers are painted only when there is no visible NO column, so the
                        // two numberings never show together.
                        if (dgv.Columns.Contains("NO") && dgv.Columns["NO"].Visible)
                            dgv.CellPainting -= FormBase.PaintRowNumber;
                    });

                    // page 分割ある場合は
                    form.FormClosing += new FormClosingEventHandler((sender, e) =>
                    {
                        // page 分割なしの場合は追加ページなし
                        if (rowPerRep <= 0 || !dataSrcList.Any()) return;

                        // 帳票編集画面に [編集完了] ボタンは使っているため、
                        // DialogResult=OK になった時のみ処理を実行
                        if (form.DialogResult != DialogResult.OK) return;

                        // 割り当て済みページ数の最大行数
                        var rowSum = dataSrcList.Count * rowPerRep;

                        // 帳票編集時追加された行数
                        int addRowCount = dataSrc.Rows.Count - rowSum;
                        // Reset on each OK close, so a second attempt after the user declined is
                        // recalculated.
                        addPageCount = 0;
                        if (addRowCount > 0)
                        {
                            // 追加する帳票の必要ページ数
                            int tmpAddPageCount = Convert.ToInt32(Math.Ceiling((double)addRowCount / rowPerRep));

                            // 追加ページ数のメッセージ
                            var msg = $"ページ分割されている帳票のため、新たに{tmpAddPageCount}ページを追加する必要があります。\n続行しますか?";
                            // Answering No cancels the close and keeps the user in the editor.
                            if (MessageBox.Show(form, msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                e.Cancel = true;

                            // Set even when the close was cancelled. The next OK close recomputes
                            // it, and any other close ends the command at the dialog result check.
                            addPageCount = tmpAddPageCount;
                        }
                    });

                    // Any result other than OK ends the command without writing anything.
                    if (Application.ShowModalDialog(form) != DialogResult.OK)
                        return;
                }

                if (addPageCount > 0)
                {
                    // 空ページを作成して、帳票を作成する

                    // 新しく作成した空ページリスト
                    var newPages = new Dictionary<Document, long>();

                    // 新規空ページ作成
                    for (int i = 0; i < addPageCount; i++)
                    {
                        // Each new page is created under the same parent node as the target page.
                        NodeId nodeId = SystemManager.Instance.ProjectTreeManager.CreateNewPage(targetPage.Id.Parent, "");
                        if (nodeId == null)
                        {
                            // Yes ends the command before any report is written; No skips this
                            // page and goes on creating the rest.
                            if (MessageBox.Show("帳票の更新をキャンセルしますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                return;
                            }
                            continue;
                        }

                        var addPage = (WorkDbTool.GetNode(projManager.CurrentWorkDB, nodeId.Id) as PageNode);

                        // Each new page's document is mapped to its page node id, which is used
                        // later to build its EVNETOObjId and report-set row.
                        newPages.Add(addPage.GetDocument(), nodeId.Id);
                    }

                    // 最終帳票の帳票セットレコード
                    var lastReport = reportSetList.Last();

                    // 最終ページの帳票を複製元として開く
                    using (var aDwg = new DWGFileEditor((WorkDbTool.GetNode(projManager.CurrentWorkDB, lastReport.PageNodeId) as PageNode).GetDwgFullPath()))
                    {
                        aDwg.Open(false);

                        // The template entity is found in the opened file by the handle stored in
                        // the report set.
                        ObjectId orgReportId = DwgInfoUtils.ToObjectId(aDwg.Db, lastReport.Handle);

                        ObjectIdCollection blockDefs = new ObjectIdCollection();
                        // The collection holds only the template entity, so each clone copies just
                        // that one report.
                        blockDefs.Add(orgReportId);
                        
                        long pageIndex = lastReport.PageIndex;

                        foreach (var newBlockDef in newPages.Keys)
                        {
                            // Recomputed on every pass from the last table in dataSrcList, which
                            // grows at the end of each pass, so each new page starts one past the
                            // end of the table added before it.
                            var endNum = ReportEditor.GetEndNumber(dataSrcList.Last());
                            endNum += 1;

                            // New pages continue the page order; if the last index is 2, the first
                            // new page gets 3 and the next gets 4.
                            pageIndex += 1;

                            // ドキュメントを処理するため、ロックを行う
                            using (newBlockDef.LockDocument())
                            {
                                var newIdMap = new IdMapping();
                                // DuplicateRecordCloning.Ignore keeps existing records in the
                                // target database, and newIdMap records the source-to-clone id
                                // pair that is looked up next.
                                aDwg.Db.WblockCloneObjects(blockDefs, DwgInfoUtils.GetBlockTableRecordId(newBlockDef.Database, null, false), newIdMap, DuplicateRecordCloning.Ignore, false);

                                // 新規の帳票 Handle
                                var mappPair = newIdMap.Lookup(orgReportId);
                                // The mapped value is the id of the clone in the new page's
                                // database.
                                var newReportId = (ObjectId)mappPair.Value;

                                // 複製した帳票の XData
                                var xData = ReportXData.FromObjectId(newReportId);

                                // 帳票内容編集
                                var newPageNodeId = newPages[newBlockDef];

                                var projDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;

                                // The editor works on the cloned entity, and its parsed table is
                                // what ReportCommit later fills.
                                var reportEditor = new EVNETOReportEditor(reportXData, newReportId, projDB);
                                var newTable = reportEditor.Parse();

                                // 帳票の起始連番を変更
                                reportEditor.SetStartNumber(endNum);
                                // Commit writes the new start number into the clone before its
                                // XData is rewritten below.
                                reportEditor.Commit();

                                // 帳票番号は帳票セットから取得する
                                xData.Number = (int)lastReport.Number;
                                // Index を更新して帳票 XData をセットする
                                xData.Index = (int)pageIndex;
                                // The XData is written to the clone inside a transaction on the
                                // new document's database, while the document lock above is held.
                                using (var tr = newBlockDef.Database.TransactionManager.StartTransaction())
                                {
                                    ((tr.GetObject(newReportId, OpenMode.ForWrite) as Entity)).XData = xData.ToResultBuffer(newBlockDef.Database);
                                    tr.Commit();
                                }

                                // Both lists gain the new page, so ReportCommit deals the extra
                                // rows onto it after the existing pages.
                                reportIdList.Add(new EVNETOObjId(newPageNodeId, newReportId));
                                dataSrcList.Add(newTable);

                                // 帳票セットに新規帳票レコードを登録する
                                var reportSetUtil = new ReportSetUtility(projDB);
                                // Any row already registered for this number and index is removed
                                // before the new page's row is added.
                                reportSetUtil.DeleteReportSetRow(projDB, xData.Number, xData.Index);
                                reportSetUtil.AddNewRow(projDB, xData.Number, (int)newPageNodeId, newReportId.Handle.ToString(), xData.Index);
                            }
                        }
                    }
                }

                if (reportIdList.Any())
                {
                    // reportIdList is non-empty only for a split report; every page, including
                    // newly created ones, is rewritten from dataSrc.
                    ReportCommit(projManager, reportIdList, dataSrc, dataSrcList);

                    // 帳票更新中にアクティブドキュメントが切り替わるため、元のドキュメントに戻す
                    Application.DocumentManager.MdiActiveDocument = mdiDoc;
                }
                else // 分割なし
                {
                    // An unsplit report is written through the editor whose table the grid edited,
                    // and the active editor is then regenerated.
                    editRep.Commit();

                    mdiDoc.Editor.Regen();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged as fatal and reported in a message box; it is not
                // rethrown, so the command just ends.
                SystemManager.Instance.LOGGER.Fatal("帳票編集", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "帳票編集", ex.Message);
            }
        }

        /// <summary>
        /// 図面から帳票ページに差し替える帳票を作成する
        /// <param name="projManager">プロジェクトツリー</param>
        /// <param name="pageNodeId">対象帳票ページID</param>
        /// <param name="handle">対象帳票のハンドル</param>
        /// <param name="table">帳票ベーステーブル</param>
        /// <param name="tableList">格帳票のリスト</param>
        /// <returns>帳票ページ</returns>
        /// </summary>
        private static EVNETOObjId CreateReportTable(ProjectTreeManager projManager, long pageNodeId, string handle, DataTable table, List<DataTable> tableList)
        {
            PageNode pageNode = null;
            try
            {
                // A failed lookup is treated the same as a missing page: it is logged below and
                // null is returned.
                pageNode = WorkDbTool.GetNode(projManager.CurrentWorkDB, pageNodeId) as PageNode;
            }
            catch (System.Exception) { }

            // 呼び出し元側のメッセージを出力するためにログだけ出して
            // とりあえず編集を継続する
            EVNETOObjId result = null;

            // Returning null makes the caller leave this page out of the split set.
            if (pageNode == null)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", pageNodeId);
                return result;
            }

            DBConnection projDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;

            ObjectId reportId = new ObjectId();
            DataTable dataSource = null;

            // 開いている場合
            if (pageNode.isOpened())
            {
                Document doc = pageNode.GetDocument();
                if (doc == null)
                    return result;

                using (doc.LockDocument())
                {
                    // A handle that no longer resolves to a valid object ends reading this page
                    // with null.
                    reportId = DwgInfoUtils.ToObjectId(doc.Database, handle);
                    if (!reportId.IsValid)
                        return result;

                    ReportXData reportXData = ReportXData.FromObjectId(reportId);
                    ReportEditor editor = null;
                    // The same editor choice as the command uses: EVNETOReportEditor when report
                    // XData exists, otherwise the plain ReportEditor.
                    if (reportXData != null)
                        editor = new EVNETOReportEditor(reportXData, reportId, projDB);
                    else
                        editor = new ReportEditor(reportId);

                    dataSource = editor.Parse();
                    // The id is built from the handle string, so it can be resolved again later in
                    // whichever database holds the page.
                    result = new EVNETOObjId(pageNodeId, handle);
                }
            }
            else
            {
                // 開いていない場合
                using (CadDatabase cadDb = new CadDatabase(false))
                {
                    // The file is opened for read with FileShare.Read and an empty password.
                    cadDb.ReadDwgFile(pageNode.GetDwgFullPath(), System.IO.FileShare.Read, false, ""); // パスワードは現状無いので空

                    reportId = DwgInfoUtils.ToObjectId(cadDb.Database, handle);
                    if (!reportId.IsValid)
                        return result;

                    ReportXData reportXData = ReportXData.FromObjectId(reportId);
                    ReportEditor editor = null;
                    if (reportXData != null)
                        editor = new EVNETOReportEditor(reportXData, reportId, projDB);
                    else
                        editor = new ReportEditor(reportId);

                    dataSource = editor.Parse();
                    result = new EVNETOObjId(pageNodeId, handle);
                }
            }

            // When Parse returns null, the non-null result is still returned, but no table is
            // added for this page.
            if (dataSource != null)
            {
                // Merge appends the page's rows to the combined table, or updates matching rows
                // when the table has a primary key. The page's own table is kept in tableList for
                // capacity and numbering.
                table.Merge(dataSource);
                tableList.Add(dataSource);
            }

            return result;
        }


        /// <summary>
        /// 対象ページ毎の帳票 Handle を修正して、登録する
        /// <param name="projManager">プロジェクトツリー</param>
        /// <param name="sepReports">分割帳票</param>
        /// <param name="srcTable">全部の帳票シンボルを含めた表示用テーブル</param>
        /// <param name="tableList">対象ページ毎に分けた帳票シンボルテーブルリスト</param>
        /// </summary>
        private static void ReportCommit(ProjectTreeManager projManager, IEnumerable<EVNETOObjId> sepReports, DataTable srcTable, List<DataTable> tableList)
        {
            // 帳票の最大行数指定（指定した場合の行数のため、帳票行数より多い）
            int rowPerRep = tableList.Max(t => t.Rows.Count);

            // 編集帳票テーブルからコピーした帳票行数の数
            int copiedRowCount = 0;
            DBConnection projDB = projManager.CurrentWorkDB;

            // 差分情報反映するため対象テーブルに AcceptChange を行って、行ステートをリセットする
            srcTable.AcceptChanges();

            int tmpSrcTblRows = 0;

            foreach (var id in sepReports)
            {
                // A page that cannot be found is skipped and consumes no rows, so its share of the
                // rows moves on to the next page.
                var pageNode = WorkDbTool.GetNode(projDB, id.PageNodeId) as PageNode;
                if (pageNode == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", id.PageNodeId);
                    continue;
                }

                // 帳票セットから取得した Handle 指定で EVNETOReportEditor で使って一つずつ書き換えていく

                using (DWGFileEditor editor = new DWGFileEditor(pageNode.GetDwgFullPath()))
                {
                    editor.Open(true);
                    ObjectId reportId = DwgInfoUtils.ToObjectId(editor.Db, id.Handle);
                    
                    EVNETOReportEditor reportEditor = new EVNETOReportEditor(ReportXData.FromObjectId(reportId), reportId, projDB);
                    // A report that does not parse is skipped without taking rows from srcTable.
                    if (reportEditor.Parse() == null)
                        continue;

                    // Rows of srcTable are dealt out in order across pages. With capacity 20, 45
                    // edited rows and three 20-row pages, page 1 gets rows 0 to 19, page 2 gets 20
                    // to 39, and page 3 gets 40 to 44 plus 15 blank rows.
                    for (int r = reportEditor.Report.Rows.Count, i = 0; i < Math.Max(r, rowPerRep); i++)
                    {
                        if (copiedRowCount >= srcTable.Rows.Count)
                        {
                            // Once srcTable is used up, the remaining lines become blank rows, so
                            // rows removed in the grid also disappear from the pages.
                            var orgRow = srcTable.NewRow();

                            // 書き換える帳票の行があったら、行情報をブランク行に置き換え
                            if (i < r)
                                reportEditor.Report.Rows[i].ItemArray = orgRow.ItemArray;
                            else
                                reportEditor.Report.Rows.Add(reportEditor.Report.NewRow());
                        }
                        else
                        {
                            // 書き換える帳票の行があったら、行情報を編集用テーブルに置き換え
                            if (i < r)
                                reportEditor.Report.Rows[i].ItemArray = srcTable.Rows[copiedRowCount].ItemArray;
                            else
                                reportEditor.Report.ImportRow(srcTable.Rows[copiedRowCount]);
                            // Advanced only when a source row is used; blank padding does not
                            // consume rows.
                            copiedRowCount++;
                        }
                    }
                    tmpSrcTblRows += reportEditor.Report.Rows.Count;

                    // 帳票を保存する
                    reportEditor.Commit();

                    // 帳票編集対象ドキュメントに編集対象シンボル削除イベントが反映したため、対象帳票が見えなくなる
                    // 下記記述で回避
                    if (editor.Doc != null)
                    {
                        Application.DocumentManager.MdiActiveDocument = editor.Doc;
                        editor.Doc.Editor.Regen();
                    }

                    // The page file is closed after its report has been committed.
                    editor.Close(true);
                }
            }
        }
    }
}
