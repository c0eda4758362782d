/*
 * Rewrites the XREFLINK attribute of watari symbols so that each one lists the addresses of the
 * matching symbols on the opposite side. The static batch method reads the target pages' symbol
 * handles and the address rows from the work DB, groups the handles by page node ID, then walks
 * the page transactions and calls UpdateXRefLinks once per target page, collecting the IDs of
 * pages that threw. UpdateXRefLinks pairs each symbol with address rows that have the same signal
 * code and the opposite departure flag. GetXRefLink builds the same kind of string from the DB
 * alone, with no drawing open.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 渡りシンボルのＸＲｅｆ属性値を、アドレス情報と整合させるヘルパー。
    /// 
    /// 渡りシンボルの属性「XREFLINK」に、
    /// アドレス情報から求めた渡り参照先のアドレスを書き込む。
    /// </summary>
    public class XRefAttributeManager
    {
        /// <summary>
        /// Set once in the constructor; used to read each page's style type and, in GetXRefLink,
        /// the address rows.
        /// </summary>
        private readonly DBConnection _dbConn;

        /// <summary>
        /// 指定ページの図面内の渡りシンボルすべてに
        ///「渡り先の参照情報」をつける処理付きで図面保存する。
        /// 
        /// アドレス情報を再編集した場合にはこの処理を使用し、
        /// アドレス情報に従ったＸＲｅｆ情報となるようにする。
        /// </summary>
        /// <param name="targetPageNodeIds">図面更新する対象となるページノードＩＤ集合</param>
        /// <param name="failedPageNodeIds">ＸＲｅｆ更新処理に失敗した対象ページノードＩＤ集合（nullable）</param>
        /// <param name="isSaveAll">ページトランザクションのモード切替</param>
        /// <returns>ＸＲｅｆ更新処理された図面数</returns>
        public static int UpdateAllXRefLinks(IEnumerable<long> targetPageNodeIds, out IEnumerable<long> failedPageNodeIds, bool isSaveAll = true)
        {
            var logger = SystemManager.Instance.LOGGER;
            logger.InfoFormat("XRefLink一括更新処理 -- START --");
            // Null and empty input give the same result as no failures, so callers must treat a
            // null failedPageNodeIds as "nothing failed".
            if (targetPageNodeIds == null || !targetPageNodeIds.Any())
            {
                logger.Warn("処理対象のページ指定無し、処理終了");
                failedPageNodeIds = null;   // 失敗無し
                return 0;
            }

            // 対象ページの渡りシンボルハンドル取得
            var workDb = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            var workFilePath = workDb.Path;
            var mgr = new XRefAttributeManager(workDb);
            var watariTableData = new WatariSymbolTableData();
            var watariHandles = watariTableData.QueryPageHandles(workDb, targetPageNodeIds);
            if (!watariHandles.Any())
            {
                logger.Info("更新が必要な渡りシンボル無し、処理終了");
                failedPageNodeIds = null;   // 失敗無し
                return 0;
            }

            // アドレス情報取得
            var addrTableData = new AddressAreaTableData(workDb);
            // Loaded once and shared by every page; each symbol filters this sequence in memory.
            var watariAddress = addrTableData.QueryAddressForWatariSymbol();

            // 処理データ作成
            var targetTable = watariHandles.ToLookup(rec => rec.PageNodeId, rec => rec.Handle);

            // 全ページ更新ループ
            var failedPages = new List<long>();
            IEnumerable<PageTransactionManager> tranIter;
            // isSaveAll only selects the mode value passed to GetForAllPages; the iterator covers
            // the work file's pages, and pages that are not targets are skipped inside the loop.
            if (isSaveAll)
            {
                tranIter = PageTransactionManager.GetForAllPages(workFilePath, 7);
            }
            else
            {
                tranIter = PageTransactionManager.GetForAllPages(workFilePath, 4);
            }

            var successCnt = 0;
            foreach (var mgrEach in tranIter)
            {
                var currPageNodeId = mgrEach.PageNodeId;

                // 更新対象ページか調べる、対象外ならスキップ
                if (!targetTable.Contains(currPageNodeId))
                {
                    logger.InfoFormat("更新対象外あるいは渡りシンボル無しのため処理不要、スキップ : pageNodeId={0}", currPageNodeId);
                    continue;
                }
                var updHandleSet = targetTable[currPageNodeId];

                try
                {
                    logger.DebugFormat("XRefLinkデータ更新処理実行 : pageNodeId={0}", currPageNodeId);

                    // ページのＸＲｅｆ属性情報を再生成
                    mgrEach.ExecuteThrowOnError((tran, db, pageId) =>
                    {
                        // The callback reports true only when at least one symbol on the page was
                        // rewritten.
                        var cnt = mgr.UpdateXRefLinks(tran, db, currPageNodeId, updHandleSet, watariAddress);
                        return 0 < cnt;
                    });

                    // A page counts as a success even if no symbol on it was updated; only an
                    // exception marks it as failed.
                    successCnt++;
                }
                catch (Exception ex)
                {
                    // One failing page is logged and recorded, and the loop goes on to the
                    // remaining pages.
                    logger.Error(String.Format("XRefLinkデータ更新処理中にエラー、処理スキップ : pageNodeId={0}", currPageNodeId), ex);
                    failedPages.Add(currPageNodeId);
                    continue;
                }
            }

            // Returns null instead of an empty list when nothing failed, matching the early
            // returns.
            failedPageNodeIds = failedPages.Any() ? failedPages : null;
            logger.InfoFormat("XRefLink一括更新処理 -- END -- : 処理ページ数={0}, 失敗={1}", successCnt, failedPages.Count());
            return successCnt;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbConn">渡り参照用のアドレス情報が格納されたＤＢ</param>
        public XRefAttributeManager(DBConnection dbConn)
        {
            _dbConn = dbConn;
        }

        /// <summary>
        /// 渡り表示属性ＸＲｅｆ対応処理
        /// </summary>
        /// <param name="tran">現在のトランザクション</param>
        /// <param name="db">図面</param>
        /// <param name="pageNodeId">図面のページノードＩＤ</param>
        /// <param name="handles">渡りシンボルの図面ハンドル列挙</param>
        /// <param name="watariAddress">渡りシンボル用アドレス情報</param>
        /// <returns>更新した件数</returns>
        public int UpdateXRefLinks(Transaction tran, Database db, long pageNodeId,
                                   IEnumerable<string> handles, IEnumerable<AddressAreaTableData.WatariAddressData> watariAddress)
        {
            var logger = SystemManager.Instance.LOGGER;
            logger.InfoFormat("XRefLinkデータ更新 : (pageNodeId={0})", pageNodeId);

            // The page's style type decides the address format: XrefStyle equal to 1 passes true
            // to GetAddress.
            var styleType = WorkDbTool.GetStyleType(_dbConn, pageNodeId);
            var symbolCnt = 0;
            var pageObjFactory = new PageObjectFactory(tran, db, pageNodeId);

            foreach (var handle in handles)
            {
                // A handle that does not resolve to a WatariSymbol is logged and skipped, and it
                // is not counted.
                if (!(pageObjFactory.GetPageSymbol(DwgInfoUtils.ToObjectId( db, handle)) is WatariSymbol symbol))
                {
                    logger.WarnFormat("機器回路シンボル取得失敗（ワークＤＢと図面の不整合？)、処理スキップ : handle={0}", handle);
                    continue;
                }

                // A null signal code is treated as empty, so it matches only address rows whose
                // code is the empty string.
                string signalCode = symbol.SignalCode ?? String.Empty;

                // XREFLINKの値を作成
                string xRefLinkValue = null;
                // The opposite flag pairs the two sides: a departure symbol with code "A" lists
                // every arrival row for "A", so two such rows give "addr1, addr2".
                var tgtWatariAddress = watariAddress.Where(w => (w.IsDeparture != symbol.IsDeparture) && (w.SignalCode == signalCode));
                if (tgtWatariAddress.Any())
                {
                    // 渡り参照先のアドレスを、カンマ区切りでくっつける
                    xRefLinkValue = String.Join(
                        ", ",
                        tgtWatariAddress.Select(w => (w.GetAddress(styleType.XrefStyle == 1))));
                }

                // 渡りシンボルの属性値を書き換え
                symbol.SetAttribute(tran, db, "XREFLINK", xRefLinkValue);
                // The symbol is saved even when nothing matched; in that case XREFLINK was set to
                // null.
                symbol.AppSave(tran, db);

                // Symbols whose value became null are still counted.
                symbolCnt++;
            }

            logger.InfoFormat("XRefLinkデータ更新 : count={0} (pageNodeId={1})", symbolCnt, pageNodeId);
            return symbolCnt;
        }

        /// <summary>
        /// 渡りシンボルの属性値用のＸＲｅｆ情報文字列を返す。
        /// 図面を伴わず、ＤＢのアドレス情報から計算する。
        /// </summary>
        /// <param name="pageNodeId">図面ページノードＩＤ</param>
        /// <param name="signalCode">信号コード</param>
        /// <param name="queryDeparture">渡り元なら true、渡り先なら false</param>
        /// <returns>渡りシンボルの属性値用のＸＲｅｆ情報文字列</returns>
        public string GetXRefLink(long pageNodeId, string signalCode, bool queryDeparture)
        {
            // アドレス情報取得
            var addrTableData = new AddressAreaTableData(_dbConn);
            // Unlike UpdateXRefLinks, this filter keeps rows with the same flag as queryDeparture,
            // so the caller passes the side it wants listed. signalCode is not normalized, so a
            // null argument does not match empty codes.
            IEnumerable<AddressAreaTableData.WatariAddressData> xrefDatas = addrTableData.QueryAddressForWatariSymbol().Where(w => (w.SignalCode == signalCode) && (w.IsDeparture == queryDeparture));
            var styleType = WorkDbTool.GetStyleType(_dbConn, pageNodeId);
            // When no row matches, this returns an empty string rather than null.
            return string.Join(", ", xrefDatas.Select(w => (w.GetAddress(styleType.XrefStyle == 1))));
        }
    }
}
