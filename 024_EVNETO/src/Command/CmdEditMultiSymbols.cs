/*
 * Bulk-edits the attribute values of symbols on the pages chosen in the project tree. OnCommand
 * resolves the selection to page nodes, saves open pages (outside batch mode), and takes coil and
 * device-attribute snapshots before anything changes. InternalExecuteCommand then loads matching
 * device groups into FormEditMultiSymbol. When the dialog is confirmed with changes, UpdateSymbols
 * groups the edited rows by page and writes them into each drawing, whether open in the editor or
 * read from its DWG file. The static IsReflectParentToChild carries the dialog's choice back to
 * the callers, which decide from it whether linked devices and coil contacts are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using HelperUtils = EVNETO.Command.Helper.ProjectMenuCommandUtils;

using EVNETO.Command.Helper;
using EVNETO.DBManager;
using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;

using EVNETO.GUI;
using EVNETO.Report;
using EVNETO.Cabinet;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 選択したプロジェクトツリーのページの、
    /// タグ・場所番号に紐付くシンボルの属性を一括編集するコマンド
    /// </summary>
    class CmdEditMultiSymbols : BaseCommand
    {
        /// <summary>
        /// Assigned only after a confirmed dialog, so it keeps its previous value when the dialog
        /// is cancelled; it is static so CmdEditSymbolFamilies can read it after calling
        /// InternalExecuteCommand.
        /// </summary>
        public static bool IsReflectParentToChild { get; set; }

        /// <summary>
        /// コマンド処理
        /// </summary>
        [CommandMethod("EVNETO", "EditMultiSymbols", CommandFlags.Session)]
        public override void OnCommand()
        {

            try
            {
                // Returning here still runs the finally block, so Exit is called on every path out
                // of the command.
                if (!Init()) return;
                var selectedNodeIds = EVNETOApp.SystemManager.Instance.ProjectTreeManager.SelectedNodes(IsBatch).ToList();
                var pageNodeIds = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPages(selectedNodeIds);
                if (pageNodeIds == null || !pageNodeIds.Any())
                {
                    Message.Error("対象の図面を選択してください。");
                    return;
                }

                // In batch mode the confirmation and the save of open pages are skipped; otherwise
                // pages are saved so later reads of the work database and the DWG files see the
                // editor's current content.
                if (!IsBatch)
                {
                    if (!HelperUtils.ConfirmFileOpened())
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、一括属性編集処理中断");
                        return;
                    }

                    int count = BatchSaveUtils.SaveOpenedPagesInCurrentProject();

                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", count);
                }

                // Taken before any attribute changes so that Evaluate, called after the edit, can
                // report which coils were modified.
                CoilSymbolTracker tracker = null;
                tracker = CoilSymbolTracker.GetTracker(CoilSymbolTracker.EXECUTE_TYPE.ET_ALL);

                // Built over the same page ids before the edit; its ExecuteUpdate runs only after
                // a successful edit.
                var devAttrLink = new DeviceAttributeLinker(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path,
                                                    pageNodeIds.Select(x => x.Id));

                // Because of the short-circuit, IsReflectParentToChild is only read after the
                // dialog was confirmed and UpdateSymbols has run.
                if (InternalExecuteCommand(
                    new Dictionary<ConditionColumn, IEnumerable<object>>(){
                        { ConditionColumn.PageNodeId, pageNodeIds.Select(a => (object)a.Id) },
                    },
                    selectedNodeIds)
                    && IsReflectParentToChild)
                {
                    devAttrLink.ExecuteUpdate();
                    if (tracker != null)
                    {
                        // ModifiedCoils is set before ExecuteCommand is called, and the contact
                        // update runs only when at least one coil changed.
                        CoilContactsUpdater.ModifiedCoils = tracker.Evaluate(CoilSymbolTracker.EXECUTE_TYPE.ET_ALL);
                        if (CoilContactsUpdater.ModifiedCoils.Count > 0)
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.Info("コイル接点更新の必要有り");
                            CoilContactsUpdater.ExecuteCommand(Application.DocumentManager.MdiActiveDocument);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the command with a log entry and an error dialog; drawings
                // already saved by UpdateSymbols stay saved.
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("一括属性編集", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "一括属性編集", ex.Message);
            }
            finally
            {
                this.Exit();
            }
        }

        /// <summary>
        /// パレットの一括属性情報編集ダイアログを表示し、
        /// 対象シンボルデータソースから取得した属性情報を変更、保存する
        /// </summary>
        public static bool InternalExecuteCommand(
            Dictionary<ConditionColumn, IEnumerable<object>> condition,
            IEnumerable<EVNETO.ProjectObject.NodeId> SelectedNodeIds = null)
        {
            // Every call opens a fresh data source on the current work database, so the dialog
            // sees the values saved just before.
            var dataSource = new PageSymbolDataSource(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, true);

            // The condition selects the devices: by page ids from OnCommand, or by tag and
            // location from CmdEditSymbolFamilies.
            var deviceGroups = dataSource.GetDeviceGroups(condition);

            using (var dlg = new FormEditMultiSymbol())
            {
                dlg.DeviceGroups = deviceGroups;
                dlg.SelectedNodeIds = SelectedNodeIds;
                // On cancel, or when the dialog reports no changed table, nothing is written and
                // IsReflectParentToChild keeps its earlier value.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;

                if (dlg.ChangedDataTable == null)
                    return false;

                // Copied before UpdateSymbols so the caller has the choice even if writing some
                // drawings fails.
                IsReflectParentToChild = dlg.IsReflectParentToChild;

                UpdateSymbols(dlg.ChangedDataTable);
            }

            // True means the edit was applied, even if some rows were skipped or a page's
            // transaction was aborted.
            return true;
        }

        /// <summary>
        /// 一括属性編集ダイアログから得られたデータテーブルを基に
        /// 化粧シンボルの属性を更新するメソッド。
        /// </summary>
        static void UpdateSymbols(DataTable changedDataTable)
        {
            // Collects rows from every page whose symbol handle could not be resolved, so they are
            // reported together at the end.
            var errorRows = new List<DataRow>();
            
            // Rows are grouped by their PAGENODEID value, giving one transaction and one save per
            // drawing.
            foreach(var pageGroup in changedDataTable.AsEnumerable().ToLookup(a => a["PAGENODEID"]))
            {
                long pageId;
                // The key must be a string holding a long; groups whose key does not parse are
                // skipped without a message.
                if(!long.TryParse((string)pageGroup.Key, out pageId)) continue;
                
                var prjTree = EVNETOApp.SystemManager.Instance.ProjectTreeManager;
                var page = WorkDbTool.GetNode(prjTree.CurrentWorkDB, pageId) as PageNode;
                if(page == null) {
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", pageId);
                    continue;
                }
                
                // Open pages are edited through their live document, closed pages by reading the
                // DWG file into a separate database.
                if(page.isOpened()){
                    // 開いている場合
                    var doc = page.GetDocument();
                    if(doc==null) continue;
                    
                    // The document is locked because the command is registered with
                    // CommandFlags.Session and modifies a document.
                    using(doc.LockDocument()) {
                        using(var tran = doc.TransactionManager.StartTransaction()){
                            try {
                                UpdateSymbolAttributes(tran, doc.Database, page.Id.Id, pageGroup, changedDataTable.Columns, errorRows);
                                tran.Commit();
                            }
                            catch(System.Exception ex){
                                // A failure aborts only this page's changes; the other pages are
                                // still processed.
                                tran.Abort();
                                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
                            }
                        }
                        // Saving happens after the transaction is closed, whether it was committed
                        // or aborted.
                        DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
                    }
                }
                else {
                    // 閉じている場合
                    using(var db = new CadDatabase(false)){
                        // The file is loaded into a private database, so the drawing does not have
                        // to be opened in the editor.
                        db.ReadDwgFile(page.GetDwgFullPath(), FileShare.Read, false, "");
                        using(var tran = db.StartTransaction()){
                            try {
                                UpdateSymbolAttributes(tran, db.Database, page.Id.Id, pageGroup, changedDataTable.Columns, errorRows);
                                tran.Commit();
                            }
                            catch(System.Exception ex){
                                tran.Abort();
                                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
                            }
                        }
                        db.Save(); // 図面ファイルの上書き保存
                        
                        // PAGE/PMSから情報更新（他図面を閉じた状態でページ保存を行ったときと同等）
                        var pageObjMgr = new PageObjectDBManager(prjTree.CurrentWorkDB.Path);
                        // Runs after db.Save but still inside the using block, so the page object
                        // data is rebuilt from the database just written.
                        pageObjMgr.SaveAll(db.Database, page.Id.Id);
                    }
                }
            }
            
            // One message lists every skipped row, one line each in the order address, tag,
            // location, maker, catalog number.
            if(errorRows.Count > 0) {
                string msg = "以下のシンボルは図面に存在しなかったため更新処理をスキップしました。\n[アドレス], [器具番号], [ロケーション], [メーカー], [型番]";
                foreach(var row in errorRows){
                    msg += "\n" + row["ADDRESS"]?.ToString()
                        + ", " + row["TAG"]?.ToString()
                        + ", " + row["LOCATION"]?.ToString()
                        + ", " + row["MAKER"]?.ToString()
                        + ", " + row["CATALOGNO"]?.ToString();
                }
                System.Windows.Forms.MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// 図面1枚ごとの処理
        /// </summary>
        static void UpdateSymbolAttributes(
            Transaction tr,
            Database db,
            long pageNodeId,
            IGrouping<object, DataRow> pageGroup,
            DataColumnCollection cols,
            List<DataRow> errorRows
        ){
            // One factory per page, bound to the caller's transaction and database, resolves every
            // row of that page.
            var pageObjFact = new PageObjectFactory(tr, db, pageNodeId);
            foreach(var row in pageGroup) {
                // HANDLE is stored as a string and converted to an ObjectId of this database; a
                // handle that does not resolve to a page symbol adds the row to errorRows.
                var handle = (string)row["HANDLE"];
                var symbol = pageObjFact.GetPageSymbol(DwgInfoUtils.ToObjectId(db, handle));
                if(symbol == null) {
                    errorRows.Add(row);
                    EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("オブジェクトが取得できない（対象シンボルが図面に存在しない？） : handle={0}, pageNodeId={1}, tag={2}, location={3}, maker={4}, catalogNo={5}",
                        handle, (string)row["PAGENODEID"], (string)row["TAG"], row["LOCATION"] as string, row["MAKER"] as string, row["CATALOGNO"] as string);
                    continue;
                }
                
                var atrs = symbol.GetAttributeList(tr, db);
                foreach (var atr in atrs)
                {
                    // An attribute is written only if a column matching its upper-cased tag
                    // exists, e.g. tag "Maker" matches column "MAKER"; attributes without a column
                    // keep their text.
                    if(cols.Contains(atr.Tag.ToUpper())){
                        object value = row[atr.Tag.ToUpper()];
                        atr.UpgradeOpen();
                        // A null cell becomes an empty string; other values use their ToString
                        // text.
                        atr.TextString = value==null ? "" : value.ToString();
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// 一括属性編集ダイアログを今いる図面情報のみから開きたい場合に使用
    /// </summary>
    class CmdEditMultiSymbolsBatch:CmdEditMultiSymbols
    {
        /// <summary>
        /// コマンド処理
        /// </summary>
        [CommandMethod("EVNETO","EditMultiSymbolsBatch", CommandFlags.Session)]
        public override void OnCommand ()
        {
            // Setting IsBatch before calling the base command makes SelectedNodes receive true and
            // skips the confirmation and save step.
            IsBatch = true;
            base.OnCommand();
        }
    }
}
