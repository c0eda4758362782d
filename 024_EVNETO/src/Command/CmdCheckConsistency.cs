/*
 * Runs the consistency check command. It first calls Init and checks that a work database is open.
 * Unless running in batch mode, it then asks for confirmation and saves the open pages. After that
 * it makes sure the result tables exist in the temporary database and shows a docked palette
 * holding the check control. Execute and Clear are static entry points that act on the current
 * project. Execute runs page-symbol and wire checks on the work database, writes the per-item
 * results to the temporary database in one transaction, draws result leaders on the pages and
 * marks error pages in the project tree, while Clear removes the stored results and leaders and
 * refreshes the same marks. The palette and control live in static fields, so later runs reuse
 * them instead of building new ones.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using EVNETO.Cabinet;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Report;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Color = Itjp.Ijcad.Colors.Color;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 整合性チェック
    /// </summary>
    public class CmdCheckConsistency : BaseCommand
    {
        /// <summary>
        /// ユーザコントロール
        /// </summary>
        public static GUI.UserCtrlCheck check = null;

        /// <summary>
        /// パレットセット
        /// </summary>
        public static PaletteSet palette = null;

        /// <summary>
        /// コマンドを実行する。
        /// </summary>
        [CommandMethod("EVNETO", "CheckConsistency", CommandFlags.Session)]
        public override void OnCommand()
        {
            // Any exception from the steps below is logged and shown in an error dialog. The early
            // returns inside this try still pass through finally.
            try
            {
                // 初期化失敗の場合は終了
                if (!Init())
                {
                    return;
                }

                // Stops without any message when no work database is open.
                if (!canUsedCommand())
                {
                    return;
                }

                // 実行時確認ダイアログ表示
                if (!IsBatch)
                {
                    // Only in interactive mode. If the user declines the confirmation, the command
                    // stops after a log entry, so nothing is saved and no palette is shown.
                    var ret = ProjectMenuCommandUtils.ConfirmFileOpened();
                    if (!ret)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、整合性チェック処理中断");
                        return;
                    }

                    // オープン中図面を保存する
                    var saveNum = Common.Page.BatchSaveUtils.SaveOpenedPagesInCurrentProject();
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", saveNum);
                }

                // 整合性チェック結果表を初期化する
                InitCheckResultTable();

                // ツールパレットを表示する
                showToulPalette();
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("整合性チェック", ex);
                // The dialog shows only ex.Message, while the full exception goes to the log at
                // line above.
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "整合性チェック", ex.Message);
            }
            finally
            {
                // Runs on every path, including a failed Init, a declined confirmation and an
                // exception, so Exit always follows an Init attempt.
                Exit();
            }
        }

        /// <summary>
        /// 整合性チェックが可能かを返す。
        /// </summary>
        /// <returns> true 実行OK false 実行NG</returns>
        public static bool canUsedCommand()
        {
            // ファイルが開いていない場合は終了
            if (EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  整合性チェック結果表を初期化する
        /// </summary>
        private void InitCheckResultTable()
        {
            // Opens its own short-lived connection to the temporary database of the current
            // project. The using block disposes it even if table creation throws.
            string tempDbPath = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentTemporaryDBPath;
            var tableData = new PageObject.CheckResultTableData();
            using (EVNETO.Common.SQLite.DBConnection con = new EVNETO.Common.SQLite.DBConnection())
            {
                con.Connect(tempDbPath, true);
                // Runs before showToulPalette, so the result tables are set up before the control
                // is created or refreshed.
                tableData.CheckAndCreateTables(con);
            }
        }

        /// <summary>
        /// ツールパレットを表示する
        /// </summary>
        private void showToulPalette()
        {

            // The palette is built once and kept in the static field. Later runs only make it
            // visible again. A new palette gets a minimum size of 250 x 250 and shows auto-hide,
            // close and properties buttons.
            if (palette == null)
            {
                palette = new PaletteSet("整合性チェック");
                palette.Style = PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.SingleClickExpand;
                palette.MinimumSize = new Size(250, 250);
                palette.Visible = true;
            }
            else
            {
                palette.Visible = true;
            }
            // An empty palette receives a new control, which is also stored in the static check
            // field. Otherwise the existing control is reused and its grid and button state are
            // refreshed, which depends on check having been set by an earlier run.
            if (palette.Count == 0)
            {
                check = new EVNETO.GUI.UserCtrlCheck();
                palette.Add("CONF_CHECK", check);
            }
            else
            {
                check.setGridCheckData();
                check.changeButtonStatus();
            }

            // Dock side and size are reapplied on every call, so a palette the user moved or
            // resized goes back to the left side at 440 x 500.
            palette.Dock = DockSides.Left;
            palette.Size = new Size(440, 500);
        }

        /// <summary>
        /// 整合性チェックテーブルからチェック結果を取得する
        /// </summary>
        public static IDictionary<string, bool?> QuerySummary()
        {
            // Reads the summary of all check items through a separate short-lived connection to
            // the temporary database. The values are nullable booleans, so an entry may carry no
            // pass or fail value at all.
            string path = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentTemporaryDBPath;
            PageObject.CheckResultTableData tableData = new PageObject.CheckResultTableData();
            IDictionary<string, bool?> results = null;
            using (EVNETO.Common.SQLite.DBConnection con = new EVNETO.Common.SQLite.DBConnection())
            {
                con.Connect(path, true);
                results = tableData.QuerySummaryAll(con);
            }
            return results;
        }

        /// <summary>
        /// items maps a result table name to the item number the caller uses, and the return value
        /// maps that number to whether writing its rows succeeded. For example, items {"X": 2}
        /// yields {2: true} when the rows for table X are inserted successfully. Each key produced
        /// by the checks must be a key of items, because UpdateResults looks it up with items[tbl].
        /// changeColor and color are passed on to the leader drawing.
        /// </summary>
        public static IDictionary<int, bool> Execute(IDictionary<string, int> items, Color color, bool changeColor = false)
        {
            // 選択無し
            if (items.Count <= 0)
            {
                // With nothing selected, nothing is logged, no database is opened, and pages and
                // the project tree stay unchanged.
                return new Dictionary<int, bool>();
            }

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"整合性チェック処理 -- START --");

            ProjectTreeManager mgr = EVNETOApp.SystemManager.Instance.ProjectTreeManager;
            string workDbPath = mgr.CurrentWorkDB.Path;
            string tempDbPath = mgr.CurrentTemporaryDBPath;

            // ページシンボルチェック処理を実行
            var checkResults = CheckPageSymbols(workDbPath, items.Keys);

            // 配線・配線要素チェック処理を実行
            foreach (var entry in CheckWires(workDbPath, items.Keys))
            {
                // Dictionary.Add throws if a wire check uses the same table name as a symbol
                // check, so the two checker sets must produce distinct keys.
                checkResults.Add(entry.Key, entry.Value);
            }

            // 整合性チェック結果表に結果反映
            var results = UpdateResults(tempDbPath, checkResults, items);

            // ページ図面上にチェック結果を反映（マージして反映）
            // 反映に失敗したページがある場合はエラーダイアログを表示
            IEnumerable<long> failedPageNodeIds = UpdatePages(workDbPath, tempDbPath, changeColor, color);
            // Pages that failed are listed in one dialog after the results have already been
            // stored. The project tree marking below still runs.
            if (failedPageNodeIds != null && failedPageNodeIds.Any())
            {
                ShowErrorDialogForPages(failedPageNodeIds);
            }

            // プロジェクトマネージャの不整合チェックエラー対象の図面を警告表示
            if (!CheckResultLeaderManager.MarkErrorPageNodes())
            {
                // A false return from the marking step only shows a fixed error message. The end
                // log is still written and the results are still returned.
                ShowErrorDialogForProjectTree();
            }

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"整合性チェック処理 -- END --");

            return results;
        }

        public static void Clear()
        {
            // Clears stored results first, then the leaders, text and tables drawn on the pages,
            // then refreshes the project tree marks. CurrentWorkDB is dereferenced directly, so a
            // project must be open.
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"整合性チェック結果クリア -- START --");

            ProjectTreeManager mgr = EVNETOApp.SystemManager.Instance.ProjectTreeManager;
            string workDbPath = mgr.CurrentWorkDB.Path;

            // 整合性チェック結果表に登録されているデータを削除
            DeleteAllResults(mgr.CurrentTemporaryDBPath);

            // ページ図面上から引出線・引出文字・表をすべて削除
            // 反映に失敗したページがある場合はエラーダイアログを表示
            IEnumerable<long> failedPageNodeIds;
            // Page failures come back through the out parameter rather than as an exception, and
            // are shown together in one dialog.
            CheckResultLeaderManager.DeleteAllLeadersInCurrentProject(workDbPath, out failedPageNodeIds);
            if (failedPageNodeIds != null && failedPageNodeIds.Any())
            {
                ShowErrorDialogForPages(failedPageNodeIds);
            }

            // プロジェクトマネージャの不整合チェックエラーを解除
            if (!CheckResultLeaderManager.MarkErrorPageNodes())
            {
                ShowErrorDialogForProjectTree();
            }

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"整合性チェック結果クリア -- END --");
        }

        // WORK.DB上のページシンボルチェックを実行
        private static Dictionary<string, List<PageObject.CheckResultTableData.CheckResult>> CheckPageSymbols(string workDbPath, ICollection<string> tables)
        {
            // Device groups are read once from the work database and flattened into records. These
            // records feed both the address lookup and the intersect check.
            var ds = new PageSymbolDataSource(workDbPath, true);
            IEnumerable<PageSymbolDeviceGroup> deviceGroups = ds.GetDeviceGroups(null);

            // records is a deferred LINQ query over deviceGroups, so it is enumerated again by
            // each consumer below.
            IEnumerable<PageSymbolRecord> records = deviceGroups.SelectMany(group => group.GetRecords());

            AddressAreaTableData addrTable = new AddressAreaTableData(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
            var addrMap = addrTable.QueryAddressMap(records);

            // チェッカーファクトリに機器・回路シンボル関連のチェッカー生成を依頼
            ConsistencyCheckerFactory factory = new ConsistencyCheckerFactory();
            // Checkers are keyed by result table name. Each takes one device group and returns
            // result rows, and all of them share the same address map.
            IDictionary<string, Func<PageSymbolDeviceGroup, IEnumerable<EVNETO.PageObject.CheckResultTableData.CheckResult>>> checkerSet = factory.CreatePageSymbolChecker(tables, addrMap);

            // An empty checker set returns an empty dictionary right away, which also skips the
            // intersect check even when CHK_Intersect is in tables.
            if (checkerSet.Count == 0)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("機器・回路シンボル整合性チェック → 非選択、処理スキップ");
                return new Dictionary<string, List<PageObject.CheckResultTableData.CheckResult>>();
            }

            // Every checker key gets a list up front. A check that finds nothing still yields an
            // empty list, so UpdateResults still clears its table and records its outcome.
            Dictionary<string, List<PageObject.CheckResultTableData.CheckResult>> results =
            checkerSet.ToDictionary(entry => entry.Key, entry => new List<PageObject.CheckResultTableData.CheckResult>());

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"機器・回路シンボル整合性チェック : チェック処理数={checkerSet.Count}");

            foreach (PageSymbolDeviceGroup group in deviceGroups)
            {
                foreach (var pair in checkerSet)
                {
                    // A checker may return null for a group, and nothing is added in that case.
                    var tableResults = pair.Value(group);
                    if (tableResults != null)
                    {
                        results[pair.Key].AddRange(tableResults);
                    }
                }
            }

            // The intersect check runs once over all records instead of per group, and appends to
            // the list made for CHK_Intersect. That name must be among the checker keys, or the
            // indexer throws.
            if (tables.Contains("CHK_Intersect"))
            {
                // 機器・回路交差チェック
                results["CHK_Intersect"].AddRange(DeviceIntersect.CheckDeviceIntersect(workDbPath, records));
            }

            return results;
        }

        /// <summary>
        /// WORK.DB上の配線／配線要素チェックを実行
        /// </summary>
        /// <param name="workDbPath"></param>
        private static Dictionary<string, List<PageObject.CheckResultTableData.CheckResult>> CheckWires(string workDbPath, ICollection<string> tables)
        {
            // Loads every wire, then collects the distinct wire elements across all of them. That
            // element list is used only to build the address map.
            var wireDS = new WireDataSource(workDbPath);
            var wires = wireDS.GetAllWires();

            // 全配線に所属する配線要素の情報を取得する
            List<WireElement> elements = new List<WireElement>();
            foreach (Wire w in wires)
            {
                var welms = w.GetElements();
                foreach (var elm in welms)
                {
                    // 別の配線に属している配線要素は含まない
                    if (!elements.Any(e => e.PageNodeId == elm.PageNodeId && e.Handle == elm.Handle))
                    {
                        elements.Add(elm);
                    }
                }
            }

            // 全配線要素に関連する回路シンボルの番地文字列の辞書を取得する
            EVNETO.Common.SQLite.DBConnection con = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            // Unlike CheckPageSymbols, the work database connection itself is also passed to the
            // factory and on to both checker sets.
            AddressAreaTableData addrTable = new AddressAreaTableData(con);
            var addrMap = addrTable.QueryAddressMap(elements);

            // チェッカーファクトリに配線・配線要素関連のチェッカー生成を依頼
            ConsistencyCheckerFactory factory = new ConsistencyCheckerFactory();
            // Wire checkers receive the whole wire list in one call, while element checkers are
            // called once per wire.
            IDictionary<string, Func<IList<Wire>, IEnumerable<EVNETO.PageObject.CheckResultTableData.CheckResult>>> wireSet = factory.CreateWireChecker(con, tables, addrMap);
            IDictionary<string, Func<Wire, IEnumerable<EVNETO.PageObject.CheckResultTableData.CheckResult>>> wireElmSet = factory.CreateWireElementChecker(con, tables, addrMap);

            // The step is skipped with an empty dictionary only when both checker sets are empty.
            if (wireSet.Count == 0 && wireElmSet.Count == 0)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("配線／配線要素整合性チェック → 非選択、処理スキップ");
                return new Dictionary<string, List<PageObject.CheckResultTableData.CheckResult>>();
            }
            // Lists are created for the keys of both sets. A table name present in both shares a
            // single list, so rows from both kinds of checker are deduplicated against each other.
            var results = wireElmSet.ToDictionary(entry => entry.Key, entry => new List<PageObject.CheckResultTableData.CheckResult>());
            foreach (var entry in wireSet)
            {
                results[entry.Key] = new List<PageObject.CheckResultTableData.CheckResult>();
            }

            if (0 < wireElmSet.Count)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"配線要素整合性チェック : チェック処理数={wireElmSet.Count}");
                // 配線要素ごとのチェック処理実行
                foreach (var wire in wires)
                {
                    foreach (var pair in wireElmSet)
                    {
                        var tableResults = pair.Value(wire);
                        if (tableResults != null)
                        {
                            foreach (var res in tableResults)
                            {
                                // A row is kept only if no earlier row in the same table has the
                                // same page node ID and handle. For example, two wires that share
                                // the element (page 5, handle A) produce one row for it.
                                if (!results[pair.Key].Any(r => r.PageNodeId == res.PageNodeId && r.Handle == res.Handle))
                                {
                                    results[pair.Key].Add(res);
                                }
                            }
                        }
                    }
                }
            }

            if (0 < wireSet.Count)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat($"配線整合性チェック : チェック処理数={wireSet.Count}");
                // 配線ごとのチェック処理実行
                foreach (var pair in wireSet)
                {
                    var tableResults = pair.Value(wires);
                    if (tableResults != null)
                    {
                        foreach (var res in tableResults)
                        {
                            // The same page node and handle rule applies here, including against
                            // rows already added by element checks under the same table name.
                            if (!results[pair.Key].Any(r => r.PageNodeId == res.PageNodeId && r.Handle == res.Handle))
                            {
                                results[pair.Key].Add(res);
                            }
                        }
                    }
                }
            }

            return results;
        }

        // 整合性チェック結果表にチェック結果（results）を反映し、
        // その結果求まった整合性チェック項目ごとのチェック成否結果を一般的な辞書の形式で返す
        private static IDictionary<int, bool> UpdateResults(string tempDbPath, IDictionary<string, List<PageObject.CheckResultTableData.CheckResult>> results, IDictionary<string, int> items)
        {
            // Returns an empty result for no items without opening the database. Execute already
            // returns earlier in that case.
            if (items.Count <= 0)
            {
                return new Dictionary<int, bool>();
            }

            var tableData = new PageObject.CheckResultTableData();
            var ret = new Dictionary<int, bool>();
            using (EVNETO.Common.SQLite.DBConnection con = new EVNETO.Common.SQLite.DBConnection())
            {
                con.Connect(tempDbPath, true);
                // All deletes and inserts share one transaction, which is committed after the
                // loop. If any call throws, CommitTransaction is not reached.
                con.BeginTransaction();
                foreach (var entry in results)
                {
                    var tbl = entry.Key;
                    // Each table is emptied before the insert, so it holds only this run's rows.
                    // Tables absent from results keep their earlier rows.
                    tableData.DeleteFromTable(con, tbl);
                    var success = tableData.InsertResults(con, tbl, entry.Value);
                    // Stores the insert's success flag under the caller's item number. ret.Add
                    // throws if two tables map to the same number, and items[tbl] throws for a
                    // table that is not in items.
                    ret.Add(items[tbl], success);
                }
                con.CommitTransaction();
            }
            return ret;
        }

        private static void DeleteAllResults(string tempDbPath)
        {
            var tableData = new PageObject.CheckResultTableData();
            using (EVNETO.Common.SQLite.DBConnection con = new EVNETO.Common.SQLite.DBConnection())
            {
                con.Connect(tempDbPath, true);
                con.BeginTransaction();
                // Removes the stored results inside one committed transaction on a short-lived
                // connection.
                tableData.DeleteAll(con);
                con.CommitTransaction();
            }
        }

        // ページ図面上に結果を反映する
        // 失敗したページ付き図面IDのリストを返す
        private static IEnumerable<long> UpdatePages(string workDbPath, string tempDbPath, bool changeColor, Color color)
        {
            IEnumerable<long> failedPageNodeIds = null;
            using (EVNETO.Common.SQLite.DBConnection con = new EVNETO.Common.SQLite.DBConnection())
            {
                con.Connect(tempDbPath, true);
                // Draws leaders onto the pages of the work database from the results in the
                // temporary database, passing along the color options. The connection is open only
                // for this call, and failed page node IDs come back through the out parameter.
                CheckResultLeaderManager.ShowLeadersInCurrentProject(con, workDbPath, out failedPageNodeIds, changeColor, color);
            }
            return failedPageNodeIds;
        }

        // 反映に失敗したページ付き図面IDがある場合はエラーダイアログを表示する
        private static void ShowErrorDialogForPages(IEnumerable<long> pageNodeIds)
        {
            // Lists the failed page node IDs under a fixed heading in one dialog.
            ProjectMenuCommandUtils.ShowErrorDialogForPages("次のページのチェック結果の反映に失敗しました", pageNodeIds);
        }

        // プロジェクトマネージャ上でのページ付き図面ノードのマーキング処理が失敗した場合にエラーダイアログを表示する
        private static void ShowErrorDialogForProjectTree()
        {
            Message.Error("不整合チェックエラーの図面のプロジェクトマネージャ上での警告表示に失敗");
        }
    }
}
