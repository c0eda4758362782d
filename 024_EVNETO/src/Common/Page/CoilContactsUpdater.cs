/*
 * Rewrites the tag and location of contact symbols, and optionally MS symbols, on every drawing
 * page after coils have had those values changed. The coil changes come from the static
 * ModifiedCoils dictionary, which must be set before GetUpdater is called, because GetUpdater
 * returns no updater while it is null. UpdateCoilContacts queries the work DB for matching symbols
 * and groups them by DWG path. It then opens one page transaction for the current page and others
 * for the remaining pages, and applies the changes page by page. The result is the total number of
 * symbols changed. ExecuteCommand only queues the UpdateCoilContacts command on a document.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;

using EVNETO.ProjectObject;
using EVNETO.PageObject;
using EVNETO.Report;
using EVNETO.Common.SQLite;
using EVNETO.Common.EVNETOApp;
using EVNETO.Command.Helper;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// Instances are created only through GetUpdater, and every instance reads the shared static
    /// ModifiedCoils during both the search and the update.
    /// </summary>
    public class CoilContactsUpdater {
        /// <summary>
        /// 表記ルールが変更されたコイルの情報のリスト
        /// コイル方コマンドから取得
        /// </summary>
        public static IDictionary<long, CoilUpdatingDatas> ModifiedCoils { get; set; }
        private readonly Document currentDoc;
        private readonly PageNode currentPage;
        private readonly string currentWorkDbPath;

        /// <summary>
        /// UpdateCoilContactsコマンド初回実行時にMSコイルの出力を確認するダイアログを表示
        /// </summary>
        private bool? _syncMSSymbol = null;

        private CoilContactsUpdater(Document curDoc, PageNode curPage, string curWorkDbPath) {
            this.currentDoc = curDoc;
            this.currentPage = curPage;
            this.currentWorkDbPath = curWorkDbPath;
        }
        
        /// <summary>
        /// コイル接点更新用クラスのインスタンスを取得する
        /// </summary>
        /// <param name="curDoc">カレント図面</param>
        /// <param name="curPage">カレントページノード</param>
        /// <param name="curWorkDbPath">ワークDB</param>
        /// <returns></returns>
        public static CoilContactsUpdater GetUpdater(Document curDoc, PageNode curPage, string curWorkDbPath)
        {
            // A null ModifiedCoils yields null, so callers must check the result; an empty
            // dictionary still yields an updater.
            return ModifiedCoils != null ? new CoilContactsUpdater(curDoc, curPage, curWorkDbPath) : null;
        }

        /// <summary>
        /// UpdateCoilContactsコマンドを実行する
        /// </summary>
        /// <param name="doc"></param>
        public static void ExecuteCommand(Document doc) {
            // The trailing space ends the command name on the command line.
            string commandStr = string.Format("{0} ", "UpdateCoilContacts");
            SystemManager.Instance.LOGGER.InfoFormat("COMMAND : {0}", commandStr);
            doc.SendStringToExecute(commandStr, true, false, false);
        }

        /// <summary>
        /// 更新対象コマンドを検索し、置換を行います
        /// </summary>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public int UpdateCoilContacts(ref string errmsg) {
            int updateCount = 0;

            using (var conn=new DBConnection(this.currentWorkDbPath,true)) {
                // 更新対象の部品群の取得
                var devGroups=SearchCoilContacts(conn);

                // Returns before any page transaction is opened when no symbol matched.
                if (!devGroups.Any()) {
                    if (currentPage!=null) {
                        SystemManager.Instance.LOGGER.InfoFormat("コイル接点無し、処理終了 : pageId={0}",currentPage.Id.Id);
                    }
                    return 0;
                }

                var currentPageTran = PageTransactionManager.GetForCurrentPage(this.currentDoc, this.currentPage, false);
                // contained records page node ids already seen so each page's NodeId is fetched
                // once; records on pages 5, 5 and 8 give two NodeIds.
                var nodeIds = new List<NodeId>();
                var contained = new List<long>();
                foreach (var group in devGroups) {
                    foreach (var devGrp in group.Value) 
                    {
                        foreach (var symbolRcd in devGrp.GetRecords())
                        {
                            if (!contained.Contains(symbolRcd.PageNodeId)) {
                                nodeIds.Add(WorkDbTool.GetNodeId(conn, symbolRcd.PageNodeId));
                                contained.Add(symbolRcd.PageNodeId);
                            }
                        }
                    }
                }

                // Transactions for the other pages are requested in one call from the collected
                // NodeIds.
                var otherPageTrans = PageTransactionManager.GetForNonCurrentPages(this.currentWorkDbPath, 7, nodeIds);


                foreach (var group in devGroups) {

                    // Group keys are full DWG paths. A key equal to the current page's path uses
                    // the current page transaction, and any other key uses the transactions whose
                    // page has that path. A key that matches no transaction changes nothing.
                    if (group.Key.Equals(this.currentPage.GetDwgFullPath()))
                    {
                        // カレントの図面の置換
                        SystemManager.Instance.LOGGER.InfoFormat("カレント図面更新実行 : pageId={0}", currentPageTran.PageNodeId);
                        updateCount += UpdateCoilContacts(currentPageTran, group);
                    }
                    else {
                        // カレントの図面以外の置換
                        foreach (var tran in otherPageTrans.Where(tran => tran.Page.GetDwgFullPath().Equals(group.Key))) {
                            SystemManager.Instance.LOGGER.InfoFormat("更新対象ページ : pageId={0}", tran.PageNodeId);
                            updateCount += UpdateCoilContacts(tran, group);
                        }
                    }
                }

                SystemManager.Instance.LOGGER.InfoFormat("コイル接点更新処理 -- 終了 : count={0}", updateCount);
            }// using
            return updateCount;
        }

        /// <summary>
        /// 更新対象部品群の検索
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        private IDictionary<string, List<PageSymbolDeviceGroup>> SearchCoilContacts(DBConnection conn)
        {
            // A null currentPage only skips the log line here.
            if (currentPage != null)
            {
                SystemManager.Instance.LOGGER.InfoFormat("コイル接点の取得 : pageId={0}", currentPage.Id.Id);
            }

            PageSymbolDataSource dataSource = new PageSymbolDataSource(this.currentWorkDbPath, true);

            Dictionary<ConditionColumn, IEnumerable<object>> conditions = null;

            List<string> symbolCategories;
            Dictionary<string, List<PageSymbolDeviceGroup>> groupings;

            var tags = new List<object>();
            var locations = new List<object>();

            // The original tag and location of every modified coil go into two separate condition
            // lists. The exact tag and location pair is checked again per symbol when the update
            // runs.
            foreach (var coils in ModifiedCoils)
            {
                for (int i = 0; i < coils.Value.Count; i++)
                {
                    tags.Add(coils.Value[i].CoilStatus.OriginalTag);
                    locations.Add(coils.Value[i].CoilStatus.OriginalLocation);
                }
            }

            conditions = new Dictionary<ConditionColumn, IEnumerable<object>>{
                {ConditionColumn.Tag,tags},
                {ConditionColumn.LocationNo,locations} 
            };

            // Only contact symbols (Setten) are accepted at first; MS is added only after the user
            // confirms.
            symbolCategories = new List<string> { PageSymbolXDataIO.SymbolKind.Setten.ToString() };

            groupings = new Dictionary<string, List<PageSymbolDeviceGroup>>();
            var symbolList = dataSource.GetDeviceGroups(conditions);

            if (!symbolList.Any())
                return groupings;

            foreach (var devGrp in symbolList)
            {
                var subGroup = new Dictionary<string, List<PageSymbolRecord>>();
                foreach (var rcd in devGrp.GetRecords())
                {
                    string category = rcd.Category;
                    // Records without a category are never grouped or updated.
                    if (category == null)
                        continue;

                    // The MS question is asked at most once per updater. The first MS record
                    // raises ConfirmSyncMSSymbol and the answer is stored; with no handler
                    // attached the answer is false. Later records skip this block, and if no MS
                    // record appears the value stays null.
                    if (!_syncMSSymbol.HasValue)
                    {
                        if (category.Equals(PageSymbolXDataIO.SymbolKind.MS.ToString()))
                        {
                            if (ConfirmSyncMSSymbol != null)
                            {
                                _syncMSSymbol = ConfirmSyncMSSymbol();
                                // Once confirmed, MS records are accepted for this record and all
                                // later ones.
                                if (_syncMSSymbol.Value)
                                {
                                    symbolCategories.Add(PageSymbolXDataIO.SymbolKind.MS.ToString());
                                }
                            }
                            else
                            {
                                _syncMSSymbol = false;
                            }
                        }
                    }

                    // Category names are compared case-insensitively.
                    if (!symbolCategories.Any(cat => string.Compare(cat, category, true) == 0))
                        continue;

                    PageNode pagenode = WorkDbTool.GetNode(conn, rcd.PageNodeId) as PageNode;
                    string dwgPath = pagenode.GetDwgFullPath();

                    // A device group whose records lie on two drawings is split into one sub-list
                    // per drawing. Each sub-list becomes its own group that keeps the original Tag
                    // and LocationNo.
                    if (subGroup.Keys.Contains(dwgPath))
                    {
                        subGroup[dwgPath].Add(rcd);
                    }
                    else
                    {
                        subGroup.Add(dwgPath, new List<PageSymbolRecord> { rcd });
                    }
                }

                foreach (var item in subGroup)
                {
                    // Groups from different device groups on the same drawing are collected under
                    // one path key.
                    if (groupings.Keys.Contains(item.Key))
                    {
                        groupings[item.Key].Add(new PageSymbolDeviceGroup(item.Value, devGrp.Tag, devGrp.LocationNo));
                    }
                    else
                    {
                        groupings.Add(item.Key, new List<PageSymbolDeviceGroup> { new PageSymbolDeviceGroup(item.Value, devGrp.Tag, devGrp.LocationNo) });
                    }
                }
            }
            return groupings;
        }

        public delegate bool ConfirmSyncMSSymbolHandler();

        /// <summary>
        /// A handler returns true to include MS symbols in the update.
        /// </summary>
        public event ConfirmSyncMSSymbolHandler ConfirmSyncMSSymbol;

        private int UpdateCoilContacts(PageTransactionManager pageTransaction,KeyValuePair<string, List<PageSymbolDeviceGroup>> group)
        {
            int updateCount = 0;

            // The save flag is set before the edits run inside ExecuteThrowOnError.
            pageTransaction.IsSave = true;
            pageTransaction.ExecuteThrowOnError((tran,db,pageId) =>
            {
                foreach (var grp in group.Value) 
                {
                    foreach (var symRcd in grp.GetRecords())
                    {
                        // Each record is loaded as a CircuitSymbol from its handle and page node
                        // id and then compared against every modified coil.
                        CircuitSymbol cc = new CircuitSymbol(symRcd.Handle, symRcd.PageNodeId);
                        cc.AppLoad(tran, db);

                        foreach (var coils in ModifiedCoils)
                        {
                            for (int i = 0; i < coils.Value.Count; i++)
                            {
                                CoilStatus status = coils.Value[i].CoilStatus;
                                // A symbol matches only when both its tag and its location equal a
                                // coil's originals; tag K1 at location A does not match a coil
                                // with originals K1 and B.
                                if (status.OriginalTag.Equals(cc.Tag) && status.OriginalLocation.Equals(cc.Location))
                                {
                                    // 更新後が入っているフィールドには更新を行う
                                    if (status.NewTag != null)
                                    {
                                        cc.SetTag(tran, db, status.NewTag);
                                    }
                                    if (status.NewLocation != null)
                                    {
                                        cc.SetLocation(tran, db, status.NewLocation);
                                    }

                                    updateCount++;
                                    // break leaves only the list of the current dictionary entry,
                                    // so a symbol that matches coils under two entries is counted
                                    // twice.
                                    break;
                                }
                            }
                        }

                        // AppSave runs for every loaded symbol, whether it matched or not.
                        cc.AppSave(tran, db);

                    }// foreach
                }// foreach
                return true;
            });

            // The count is accumulated inside the delegate and read after ExecuteThrowOnError
            // returns.
            return updateCount;
        }
    }
}
