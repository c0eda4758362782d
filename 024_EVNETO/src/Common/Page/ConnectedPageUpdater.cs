/*
 * Copies wire-number symbols between pages that are joined by Watari symbols with the same signal
 * code. ExecuteCommand packs the chosen Watari handles into an argument string and queues the
 * UpdateConnectedPages command. GetUpdater parses that string back, reads the matching Watari
 * symbols from the current drawing and builds an updater. UpdateConnectedPages then resolves each
 * symbol's wire through the work database and stops when a kakutei wire number would be
 * overwritten. It then either copies a partner page's wire number onto the current page or pushes
 * the current page's wire number onto the other pages. SearchConnectedWires replaces both info
 * lists before any later step reads them, so GetUpdater must come before UpdateConnectedPages.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// Instances come only from GetUpdater, because the constructor is private. Each instance holds
    /// the state for a single update run on the page that was current when it was built.
    /// </summary>
    public class ConnectedPageUpdater
    {
        /// <summary>
        /// Option letters are the first word of each token in the command argument. For example,
        /// update handles 1A and 2B with force handle 3C encode as "U,1A,2B;F,3C".
        /// </summary>
        private const string OptUpdateHandles = "U";
        private const string OptForceUpdateHandles = "F";
        /// <summary>
        /// Placeholder argument used when both handle lists are empty, so the queued command still
        /// gets a non-empty argument.
        /// </summary>
        private const string OptNone = "N";
        /// <summary>
        /// Returned through errmsg by SearchConnectedWires when a kakutei wire number blocks a
        /// normal update.
        /// </summary>
        private const string WarnMessage = "着側の線番が確定線番です。\n発側の線番で着側の線番を更新できません。";

        private readonly Document currentDoc;
        private readonly PageNode currentPage;
        /// <summary>
        /// The editor's current user coordinate system, captured once and passed as the coordinate
        /// space whenever a new wire-number symbol is created.
        /// </summary>
        private readonly Matrix3d coordinateSpace;
        /// <summary>
        /// Work database path captured at construction. It is used to open transactions on every
        /// non-current page.
        /// </summary>
        private readonly string currentWorkDbPath;
        /// <summary>
        /// Not readonly, because SearchConnectedWires swaps both lists for filtered copies whose
        /// Wire and DirectConnectedElements are filled in.
        /// </summary>
        private IEnumerable<WireUpdateInfo> updateWireInfos;
        private IEnumerable<WireUpdateInfo> forceUpdateWireInfos;

        /// <summary>
        /// Builds "UpdateConnectedPages &lt;arg&gt; " and sends it to the document's command line
        /// instead of running the update inline. The trailing space ends the argument input.
        /// </summary>
        public static void ExecuteCommand(Document doc, IEnumerable<string> updateHandles, IEnumerable<string> forceUpdateHandles)
        {
            string arg = ToArgument(updateHandles, forceUpdateHandles);
            string cmd = string.Format("{0} {1} ", "UpdateConnectedPages", arg);

            SystemManager.Instance.LOGGER.InfoFormat("COMMAND : {0}", cmd);
            doc.SendStringToExecute(cmd, true, false, false);
        }

        /// <summary>
        /// Null lists count as empty. Each non-empty list becomes "letter,h1,h2,…". The tokens are
        /// joined with ';', and "N" is returned when neither list has handles.
        /// </summary>
        private static string ToArgument(IEnumerable<string> updateHandles, IEnumerable<string> forceUpdateHandles)
        {
            var parameters = new List<string>();
            if (updateHandles != null && updateHandles.Any())
            {
                parameters.Add(string.Format("{0},{1}", OptUpdateHandles, string.Join(",", updateHandles)));
            }
            if (forceUpdateHandles != null && forceUpdateHandles.Any())
            {
                parameters.Add(string.Format("{0},{1}", OptForceUpdateHandles, string.Join(",", forceUpdateHandles)));
            }
            if (!parameters.Any())
            {
                return OptNone;
            }
            return string.Join(";", parameters);
        }

        /// <summary>
        /// Reverses ToArgument: "U,1A,2B;F,3C" becomes {U:[1A,2B], F:[3C]}. A token whose first
        /// word is neither U nor F is logged and skipped, so the "N" placeholder yields an empty
        /// map. A bare letter with no handles is ignored.
        /// </summary>
        private static IDictionary<string, IEnumerable<string>> ParseArgument(string arg)
        {
            var argmap = new Dictionary<string, IEnumerable<string>>();
            if (string.IsNullOrWhiteSpace(arg))
            {
                return argmap;
            }

            var tokens = arg.Split(';');
            if (tokens.Length == 0)
            {
                return argmap;
            }

            foreach (var token in tokens)
            {
                var words = token.Split(',');
                if (words.Length == 0)
                {
                    continue;
                }

                if (words[0] != OptUpdateHandles && words[0] != OptForceUpdateHandles)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("不正なオプション : {0}", words[0]);
                    continue;
                }
                if (1 < words.Length)
                {
                    // Only the first token for each option letter is kept. A later "U,…" token in
                    // the same argument is dropped.
                    if (!argmap.ContainsKey(words[0]))
                    {
                        var cnt = words.Length - 1;
                        // cnt covers every word after the letter, so this yields all the handles
                        // of the token.
                        argmap[words[0]] = words.Skip(1).Take(cnt);
                    }
                }
            }
            return argmap;
        }

        /// <summary>
        /// Reads the work database path and the UCS at construction, so later changes to either
        /// during the run are not seen.
        /// </summary>
        private ConnectedPageUpdater(Document curDoc, PageNode curPage, IEnumerable<WireUpdateInfo> updateWireInfos, IEnumerable<WireUpdateInfo> forceUpdateWireInfos)
        {
            currentDoc = curDoc;
            currentPage = curPage;
            currentWorkDbPath = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
            this.updateWireInfos = updateWireInfos;
            this.forceUpdateWireInfos = forceUpdateWireInfos;

            coordinateSpace = currentDoc.Editor.CurrentUserCoordinateSystem;
        }

        /// <summary>
        /// Options missing from the argument become empty handle lists. Returns null when no listed
        /// Watari symbol was found on the page, so callers must check for null before calling
        /// UpdateConnectedPages.
        /// </summary>
        public static ConnectedPageUpdater GetUpdater(Document currentDoc, PageNode currentPage, string arg)
        {
            var argmap = ParseArgument(arg);
            var updateHandles = argmap != null && argmap.ContainsKey(OptUpdateHandles) ? argmap[OptUpdateHandles] : Enumerable.Empty<string>();
            var forceUpdateHandles = argmap != null && argmap.ContainsKey(OptForceUpdateHandles) ? argmap[OptForceUpdateHandles] : Enumerable.Empty<string>();
            var updateWireInfos = new List<WireUpdateInfo>();
            var fupdateWireInfos = new List<WireUpdateInfo>();
            if (!SearchWatariSymbols(currentDoc, currentPage, updateHandles, forceUpdateHandles, updateWireInfos, fupdateWireInfos))
            {
                return null;
            }

            return new ConnectedPageUpdater(currentDoc, currentPage, updateWireInfos, fupdateWireInfos);
        }

        /// <summary>
        /// Returns -1 with errmsg set when a kakutei wire number blocks the update. Returns 0 when
        /// no other page shares a signal code. Otherwise returns 1 if the current page was updated
        /// and 0 if not; updates to background pages do not change the count.
        /// </summary>
        public int UpdateConnectedPages(ref string errmsg)
        {
            errmsg = null;

            // 自図面から他図面へ接続する配線を取得（他図面への接続が無ければ処理終了）
            string msg = null;
            SystemManager.Instance.LOGGER.Info("渡りで繋がった配線があるか確認開始");
            // Must run first: it fills Wire and DirectConnectedElements and filters both info
            // lists, and every step below depends on that.
            if (!SearchConnectedWires(ref msg))
            {
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("更新不可、処理中断 : pageId={0}, {1}", currentPage.Id.Id, msg);
                    errmsg = msg;
                    return -1;
                }
                SystemManager.Instance.LOGGER.InfoFormat("他図面への接続無し、処理終了 : pageId={0}", currentPage.Id.Id);
                return 0;
            }
            SystemManager.Instance.LOGGER.Info("渡りで繋がった配線があるか確認完了");

            // 更新対象の図面を設定
            // ・カレント図面の配線情報を更新する必要があるもの
            // ・自図面配線を含んで他図面配線情報を更新する必要があるもの
            var currentUpdateInfoList = new List<WireUpdateInfo>();
            // Normal updates are split four ways. No partner elements goes to the background
            // pages. Partners on an arrival symbol go to the current page. Partners on a departure
            // symbol with no own wire number go to the current page. Partners on a departure
            // symbol with its own wire number go to the background pages.
            var backgroundUpdateInfoList = new List<WireUpdateInfo>();
            SystemManager.Instance.LOGGER.Info("配線の更新対象の図面を設定開始");
            foreach (var info in updateWireInfos)
            {
                // ［通常更新]	
                // 	渡りシンボルと相手渡りシンボルの間に配線がない 	他図面
                if (!info.DirectConnectedElements.Any())
                {
                    SystemManager.Instance.LOGGER.DebugFormat("他図面接続先の配線情報が空⇒他図面更新対象 : origin={0}", info.OriginalSymbol.Handle);
                    backgroundUpdateInfoList.Add(info);
                    continue;
                }

                // 	渡りシンボルと相手渡りシンボルの間に配線がある　・着側である
                if (!info.OriginalSymbol.IsDeparture)
                {
                    SystemManager.Instance.LOGGER.DebugFormat("接続先に配線情報有り、着側シンボル⇒カレント図面更新対象 : origin={0}", info.OriginalSymbol.Handle);
                    currentUpdateInfoList.Add(info);
                    continue;
                }

                // 	渡りシンボルと相手渡りシンボルの間に配線がある　・発側である　・自図面配線の配線情報が無い
                if (info.OriginalWireNoSymbol == null)
                {
                    SystemManager.Instance.LOGGER.DebugFormat("接続先に配線情報有り、自図面側配線情報無し⇒カレント図面更新対象 : origin={0}", info.OriginalSymbol.Handle);
                    currentUpdateInfoList.Add(info);
                    continue;
                }

                // 	上記以外	他図面
                SystemManager.Instance.LOGGER.DebugFormat("自図面／接続先とも配線情報有り、発側シンボル⇒他図面更新対象 : origin={0}", info.OriginalSymbol.Handle);
                backgroundUpdateInfoList.Add(info);
            }
            SystemManager.Instance.LOGGER.InfoFormat("通常更新：他図面更新対象配線 : count={0}", backgroundUpdateInfoList.Count());
            SystemManager.Instance.LOGGER.InfoFormat("通常更新：カレント図面更新対象配線 : count={0}", currentUpdateInfoList.Count());

            // カレント図面の配線情報の更新
            var updatedCount = 0;
            // The current page is opened only when at least one info pulls a wire number into it.
            if (currentUpdateInfoList.Any() && UpdateCurrentPage(currentUpdateInfoList))
            {
                updatedCount++;
            }

            // 配線情報更新対象の図面を取得
            var bgPageWireInfos = new List<WireUpdateInfo>();
            // Forced infos always go to the background pages, whatever their direction, together
            // with the normal infos classified that way.
            bgPageWireInfos.AddRange(forceUpdateWireInfos);
            bgPageWireInfos.AddRange(backgroundUpdateInfoList);
            if (!bgPageWireInfos.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("接続図面更新処理不要、処理終了");
                return updatedCount;
            }
            // Only pages that the collected wires cross are written. The current page is excluded
            // because it was handled above.
            var targetPageIds = GetConnectedPageIds(bgPageWireInfos);
            SystemManager.Instance.LOGGER.InfoFormat("接続図面更新処理 -- 開始 : targetPageIds={0}", string.Join(",", targetPageIds));

            SystemManager.Instance.LOGGER.Info("全てのdwg図面に対するTransaction管理マネージャを取得開始");
            // Opens managers for every non-current page of the work database. The skip below keeps
            // pages that no wire reaches untouched.
            var pageTransManagers = PageTransactionManager.GetForNonCurrentPages(currentWorkDbPath, 7);
            SystemManager.Instance.LOGGER.Info("全てのdwg図面に対するTransaction管理マネージャを取得完了");
            foreach (var pageTranMgr in pageTransManagers)
            {
                if (!targetPageIds.Contains(pageTranMgr.PageNodeId))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("非更新対象、処理スキップ : pageId={0}", pageTranMgr.PageNodeId);
                    continue;
                }
                SystemManager.Instance.LOGGER.InfoFormat("更新対象ページ : pageId={0}", pageTranMgr.PageNodeId);

                var page = pageTranMgr.Page;
                // Each target page gets the whole list. ExtractWireInPage drops infos whose wire
                // does not cross that page.
                pageTranMgr.ExecuteThrowOnError((tran, db, pageId) =>
                {
                    return UpdateBackgroundPage(tran, db, page, bgPageWireInfos);
                });
            }

            SystemManager.Instance.LOGGER.InfoFormat("接続図面更新処理 -- 終了 : count={0}", updatedCount);
            return updatedCount;
        }

        /// <summary>
        /// 現在のぺージの線番を更新
        /// </summary>
        /// <param name="wireInfos"></param>
        /// <returns></returns>
        private bool UpdateCurrentPage(IEnumerable<WireUpdateInfo> wireInfos)
        {
            // Works in two phases. First it reads partner wire numbers from other pages by signal
            // code. Then it rewrites the current page's wires inside one saving transaction.
            SystemManager.Instance.LOGGER.InfoFormat("カレント図面更新処理 -- 開始 : pageId={0}", currentPage.Id.Id);
            // Groups the partner-side elements (other pages, with a wire-number handle) by page,
            // so only those pages need to be opened for reading.
            var wireIdsByPageId = wireInfos.SelectMany(info => info.DirectConnectedElements).ToLookup(elem => elem.PageNodeId);

            // 呼び合いコードごとのPageWireInfoのマップを生成する
            // ※元シンボルとは反対側を持っているシンボルを取得して更新する
            var signalCodeToWireNo = new Dictionary<string, WireNoSymbol>();
            SystemManager.Instance.LOGGER.Info("カレント以外の図面からの配線情報取得開始");
            var pageTransManagers = PageTransactionManager.GetForNonCurrentPages(currentWorkDbPath, 7);
            SystemManager.Instance.LOGGER.Info("カレント以外の図面からの配線情報取得完了");
            SystemManager.Instance.LOGGER.Info("配線情報をディクショナリに追加開始");
            foreach (var pageTranMgr in pageTransManagers)
            {
                if (!wireIdsByPageId.Contains(pageTranMgr.PageNodeId))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("非接続ページ、処理スキップ : pageId={0}", pageTranMgr.PageNodeId);
                    continue;
                }
                SystemManager.Instance.LOGGER.InfoFormat("配線情報取得対象ページ : pageId={0}", pageTranMgr.PageNodeId);

                var handles = wireIdsByPageId[pageTranMgr.PageNodeId].Select(elem => elem.Handle);
                pageTranMgr.ReadThrowOnError((tran, db, pageId) =>
                {
                    PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);

                    SystemManager.Instance.LOGGER.Info("ハンドルから渡りシンボルを作成開始");
                    // ページからワタリシンボルを探索して取得
                    var watariList = factory.GetSymbols<WatariSymbol>(handles.Select(h => DwgInfoUtils.ToObjectId(db, h)));
                    SystemManager.Instance.LOGGER.Info("ハンドルから渡りシンボルを作成完了");
                    foreach (var w in watariList)
                    {
                        var wireNo = w.GetWireNoSymbol(tran, db);
                        if (wireNo != null)
                        {
                            // The first wire number found for a code is kept unless a later one
                            // comes from a departure symbol, which overrides it. If an arrival on
                            // one page is read before a departure on another, the departure's
                            // number is used. Among several departures, the last one read wins.
                            if (!signalCodeToWireNo.ContainsKey(w.SignalCode) || w.IsDeparture)
                            {
                                signalCodeToWireNo[w.SignalCode] = wireNo;
                            }
                        }
                    }
                    SystemManager.Instance.LOGGER.Info("配線情報をディクショナリに追加完了");

                    return true;
                });
            }
            SystemManager.Instance.LOGGER.Info("配線情報をディクショナリに追加完了");

            // 変更対象のページにおいて線番の更新処理を行う
            int updateCount = 0;
            // IsSave makes the current page's transaction keep its changes, unlike the read-only
            // pass above.
            var ctranMgr = PageTransactionManager.GetForCurrentPage(currentDoc, currentPage, false);
            ctranMgr.IsSave = true;
            ctranMgr.ExecuteThrowOnError((tran, db, pageId) =>
            {
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面更新実行 : pageId={0}", pageId);

                // 線種の方向分け方向
                var directionOrder = currentPage.StyleType.OrderInPage;

                // 該当ページの線番コピーシンボルを取得
                var allOldWireNoClones = WireNoUtils.GetAllWireNoCloneSymbols(tran, db);
                var pageLayers = DwgInfoUtils.GetLockLayersFilterString(db);
                var wireCreator = new EditorWireCreator(tran, db, currentDoc.Editor, pageId, pageLayers);

                // factoryを生成してページからワタリシンボルを探索して取得
                PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);

                // ワタリ要素から線番を修正
                foreach (var info in wireInfos)
                {
                    // 更新対象の呼び合いコードに合致する配線情報を取得
                    SystemManager.Instance.LOGGER.Info("呼び合いコードに対応する配線情報取得開始");
                    var signalCode = info.OriginalSymbol.SignalCode;
                    // Signal codes with no partner wire number are skipped and the current page's
                    // wire is left unchanged.
                    if (!signalCodeToWireNo.ContainsKey(signalCode))
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat("SignalCodeに対応する配線情報の取得失敗、処理スキップ : signalCode={0}", signalCode);
                        SystemManager.Instance.LOGGER.Info("呼び合いコードに対応する配線情報取得完了");
                        continue;
                    }
                    var wireNo = signalCodeToWireNo[signalCode];
                    SystemManager.Instance.LOGGER.Info("呼び合いコードに対応する配線情報取得完了");

                    // Built from the live drawing by walking outward from this page's Watari
                    // elements, rather than taken from the stored wire.
                    var pageWire = ExtractWireInCurrentPage(db, wireCreator, factory, info.Wire, pageId);
                    if (pageWire == null)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("カレント図面処理スキップ : pageId={0}, watariHandle={1}", pageId, info.OriginalSymbol.Handle);
                        continue;
                    }
                    // Sorted in page style order before wire-number placement reads segments from
                    // it.
                    pageWire.Sort(directionOrder);

                    if (wireNo != null)
                    {
                        CreateAndAppendWireNo(tran, db, currentPage, wireNo, pageWire, allOldWireNoClones);
                    }
                    else
                    {
                        DeleteAndResetWireNo(tran, db, pageWire, allOldWireNoClones);
                    }
                    updateCount++;
                }
                return true;
            });
            SystemManager.Instance.LOGGER.InfoFormat("カレント図面更新処理 -- 終了 : pageId={0}, count={1}", currentPage.Id.Id, updateCount);
            // Returns true once the transaction has run, even when every info was skipped.
            return true;
        }

        /// <summary>
        /// 現在のページ以外の図面の線番を更新
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="page"></param>
        /// <param name="wireUpdateInfos"></param>
        /// <returns></returns>
        private bool UpdateBackgroundPage(Transaction tran, Database db, PageNode page, IEnumerable<WireUpdateInfo> wireUpdateInfos)
        {
            var pageId = page.Id.Id;
            SystemManager.Instance.LOGGER.InfoFormat("接続面更新処理 -- 開始 : pageId={0}", pageId);

            // 線種の方向分け方向
            var directionOrder = page.StyleType.OrderInPage;

            // factoryを生成してページからワタリシンボルを探索して取得
            PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);

            var updateCount = 0;

            // 該当ページの線番コピーシンボルを取得
            var allOldWireNoClones = WireNoUtils.GetAllWireNoCloneSymbols(tran, db);

            foreach (var info in wireUpdateInfos)
            {
                // Returns null for infos whose wire never enters this page, which is the usual
                // case when one list serves several pages.
                var pageWire = ExtractWireInPage(db, factory, info.Wire, pageId);
                if (pageWire == null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("処理スキップ : targetPageId={0}, watariHandle={1}", pageId, info.OriginalSymbol.Handle);
                    continue;
                }
                pageWire.Sort(directionOrder);

                if (info.OriginalWireNoSymbol != null)
                {
                    CreateAndAppendWireNo(tran, db, page, info.OriginalWireNoSymbol, pageWire, allOldWireNoClones);
                }
                else
                {
                    DeleteAndResetWireNo(tran, db, pageWire, allOldWireNoClones);
                }
                updateCount++;
            }

            return 0 < updateCount;
        }

        /// <summary>
        /// Replaces the wire number of pageWire with a copy of origWireNo. It then adds clone
        /// symbols to each part of the wire that Watari symbols split off. Old wire numbers are
        /// deleted last.
        /// </summary>
        private void CreateAndAppendWireNo(Transaction tran, Database db, PageNode page,
            WireNoSymbol origWireNo, PageWire pageWire, IEnumerable<WireNoCloneSymbol> allOldWireNoClones)
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番シンボルの付与 : count={0}", pageWire.Count());

            // 線番シンボル関連項目 - Start
            // 親線番の削除（線番の座標算出のため、新規生成前に取得しておく）
            var oldWireNos = pageWire.GetWireNoSymbols(tran, db);

            // 古い線番コピーシンボルを取得
            SystemManager.Instance.LOGGER.Info("古い線番コピーシンボルの取得開始");
            var oldWireNoClones = Enumerable.Empty<WireNoCloneSymbol>();
            if (oldWireNos.Any())
            {
                foreach (var oldWireNo in oldWireNos)
                {
                    // Each old wire number adds the clones whose source handle matches it. ToList
                    // fixes each match set before the next Concat.
                    oldWireNoClones = oldWireNoClones.Concat(allOldWireNoClones.Where(clone => clone.SourceWireNoHandle == oldWireNo.Handle).ToList());
                    SystemManager.Instance.LOGGER.InfoFormat("旧線番コピーシンボル : count={0}", oldWireNoClones.Count());
                }
            }
            SystemManager.Instance.LOGGER.Info("古い線番コピーシンボルの取得完了");

            // 元線番(origWireNo)のスタイルを取得
            // （この線番を配線に張り付けます）
            var style = origWireNo.GetStyle();
            SystemManager.Instance.LOGGER.Info("線番を代表して持つ配線の取得開始");
            var primaryLine = pageWire.GetPrimarySegment(tran, db);  // 線番付与の代表となる引き出し線(配線中の最初の水平線) 元線番の位置設定に利用
            SystemManager.Instance.LOGGER.Info("線番を代表して持つ配線の取得完了");

            // ページ側のスタイルから部品の回転/百分率値をコピー
            // 座標値を求めておく
            SystemManager.Instance.LOGGER.Info("線番のスタイルの設定開始");
            Segment copylinetarget = primaryLine;
            var firstOldWireNo = oldWireNos.FirstOrDefault(); // 最初に見つかっただけのオール他図形リスト結果(既存線番リスト)
            WireElement pullElem;
            Point3d p;
            bool isHori;
            // When both a primary segment and an existing wire number exist, the new symbol takes
            // the old symbol's position and layout, so it appears where the old one was.
            if (primaryLine != null && firstOldWireNo != null)
            {
                p = firstOldWireNo.GetPosition();              // 線番の位置は既存線番の座標値に依存
                isHori = primaryLine.GetAngle().IsHorizontalAngle();    // 線の角度が水平なのかどうか
                pullElem = primaryLine;
                var oldstyle = firstOldWireNo.GetStyle();  // 全オールリストの最初の1つのつの線番情報のスタイル                                                
                style.Position = oldstyle.Position;
                style.Offset = oldstyle.Offset;
                style.Rotate = oldstyle.Rotate;
                style.AngleV = oldstyle.AngleV;
            }
            else
            {
                // Without an existing number, the symbol is placed at the midpoint of the first
                // segment. If the wire has no segment, it goes at the first element's position and
                // is treated as horizontal.
                var primarySegment = pageWire.GetFirstSegment(tran, db);
                Point3d defp;
                if (primarySegment != null)
                {
                    defp = primarySegment.GetMidPoint();
                    isHori = primarySegment.GetAngle().IsHorizontalAngle();
                    pullElem = primarySegment;
                    copylinetarget = primarySegment;
                }
                else
                {
                    pullElem = pageWire.GetElements().First();
                    defp = ((PageSymbol)pullElem).GetPosition();
                    isHori = true;
                }
                // 付与シンボルスタイルを作り、挿入点を求める
                var oldstyle = page.StyleLineNumber;  // 新規なのでデフォルトスタイル取得
                style.Position = WireNoValue.Left;
                style.Offset = oldstyle.Offset;
                style.Rotate = oldstyle.Rotate;
                style.AngleV = oldstyle.AngleV;
                // Offsets the anchor along the pull direction. For example, a midpoint at (100,50)
                // with an offset vector of (0,2.5) places the symbol at (100,52.5).
                p = defp + style.GetOffsetVector(isHori);
            }// オフセット分（引き出し線方向にオフセットする）：ずらす値はStyleが持つ

            SystemManager.Instance.LOGGER.Info("線番のスタイルの設定完了");

            // 呼び合いコードを元とした配線情報の線番に置き換える(確定/未確定は置き換え値を採用し、明細線番は置き換え値の明細を採用)
            var wireNoCopy = WireNoSymbol.CreateSymbol(tran, db, coordinateSpace,
                p, copylinetarget, isHori,
                style, origWireNo.GetWireDef(), origWireNo.WireColorName, origWireNo.WireColor,
                origWireNo.GetInvisibleList(), origWireNo.Kakutei);
            wireNoCopy.AppSave(tran, db);

            // 配線登録
            pageWire.SetWireNoSymbol(tran, db, wireNoCopy, pullElem.Handle);

            // 古い線番コピーを置き換え済み線番に置き換え
            SystemManager.Instance.LOGGER.Info("線番コピーシンボルの情報更新開始");
            // Segments that already carried clones. These are skipped later so the wire does not
            // get a second clone.
            var oldCloneTargetSegments = new HashSet<string>();
            if (oldWireNoClones.Any())
            {
                oldCloneTargetSegments.UnionWith(oldWireNoClones.Select(cl => cl.TargetSegmentHandle));
                // Existing clones are repointed to the new symbol instead of being recreated.
                int ret = WireNoUtils.ReplaceWireNoForClones(tran, db, wireNoCopy, oldWireNoClones);
                SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル情報更新：count={0}", ret);
            }
            SystemManager.Instance.LOGGER.Info("線番コピーシンボルの情報更新完了");

            // 線番部分からの分離した配線に対して線番コピーをつける。
            // 修正ワタリシンボルから線番されている配線を探索
            var creator = new DBWireCreator(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);
            var orderEnum = page.StyleType.OrderInPage;

            SystemManager.Instance.LOGGER.Info("渡りシンボルのハンドル取得開始");
            // Watari handles mark the boundaries where one wire splits into separately drawn
            // parts.
            var watariHandles = pageWire.GetElements().Where(elem => elem is WatariSymbol).Select(elem => elem.Handle);
            SystemManager.Instance.LOGGER.Info("渡りシンボルのハンドル取得完了");
            var closedElems = new HashSet<string>();
            var copySearchWireElem = new HashSet<WireElement>();
            // Each unvisited non-Watari element starts a search of the work database. The search
            // collects every element reachable from it and stops at Watari symbols, so each part
            // is gathered once and its elements go into closedElems.
            foreach (var startElem in pageWire.GetElements())
            {
                var checkHandle = startElem.Handle;
                if (closedElems.Contains(checkHandle) || watariHandles.Contains(checkHandle))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("チェック不要、処理スキップ : handle={0}", checkHandle);
                    continue;
                }

                // 切断点線番チェックの関数
                var separatedWire = new List<WireElement>();
                // Returning false ends the search branch at a Watari symbol. Every visited handle
                // is recorded, so later start elements in the same part are skipped.
                Func<WireElement, bool> callcheck = (dbelem) =>
                {
                    var handle = dbelem.Handle;
                    SystemManager.Instance.LOGGER.DebugFormat("線番コピーチェック : handle={0}", handle);
                    var baseelem = dbelem.GetSymbol(tran, db) as WireElement;
                    if (baseelem != null)
                    {
                        separatedWire.Add(baseelem);
                    }

                    closedElems.Add(handle);
                    if (watariHandles.Contains(handle))
                    {
                        SystemManager.Instance.LOGGER.DebugFormat("渡りシンボルに接続、探索中断 : handle={0}", handle);
                        return false;
                    }
                    return true;
                };
                creator.SearchWire(startElem, callcheck);
                SystemManager.Instance.LOGGER.DebugFormat("分離された配線 : numWireElems={0}", separatedWire.Count());

                // 分離した配線が線番の明示配線である場合は線番コピーを付けない
                if (separatedWire.Any(e => (e is Segment && ((Segment)e).IsWireNoPrimary)))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("Primaryの線番を含む分離した配線、線番コピー不要 : count={0}", separatedWire.Count());
                    continue;
                }

                // 既に過去に線番コピー設定済みの分離した配線であれば、線番コピーを付けない
                if (separatedWire.Any(s => oldCloneTargetSegments.Contains(s.Handle)))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("既に線番コピーシンボル付与済み、スキップ : count={0}", separatedWire.Count());
                    continue;
                }

                // 配線を配線要素の送り方向に従って並び変もの配列で取得して一番初めに見つかることに着目する。配線要素も優先順位をつける。
                SystemManager.Instance.LOGGER.Info("WireElementをソート開始");
                // Sorting in page order makes the first Segment the one that carries the clone.
                separatedWire.Sort((src, dst) => { return OrderInPageExt.CompareOrder(orderEnum, src, dst); });
                SystemManager.Instance.LOGGER.Info("WireElementをソート完了");
                // 配線
                var first = separatedWire.FirstOrDefault(e => e is Segment);
                if (first != null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("線番コピー対象 : handle={0} (count={1})", first.Handle, separatedWire.Count());
                    copySearchWireElem.Add(first);
                }
            }

            // 線番コピー作成します。 
            if (copySearchWireElem.Any() && wireNoCopy != null)
            {
                int wirecopynocnt = 0;
                // Clone style starts from the new symbol's style but is always placed on the left.
                var clcopy = new StyleLineNumber(wireNoCopy.GetStyle());
                clcopy.Position = WireNoValue.Left;  // スタイルはコピーではなく左側にする

                SystemManager.Instance.LOGGER.Info("線番のコピーを作成開始");
                foreach (WireElement we in copySearchWireElem)
                {
                    var targetSegment = we as Segment;
                    var wirecopynosym = WireNoCloneSymbol.CreateCloneSymbol(tran, db, Matrix3d.Identity, wireNoCopy, targetSegment, clcopy);
                    // Clone position is computed from the clone style at the midpoint of its
                    // segment.
                    var wpoint = WireNoUtils.CalcWireNoPosition(clcopy, targetSegment, targetSegment.GetMidPoint());
                    wirecopynosym.SetPosition(tran, db, wpoint);
                    wirecopynosym.AppSave(tran, db);
                    wirecopynocnt++;
                }
                SystemManager.Instance.LOGGER.Info("線番のコピーを作成完了");
                SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル生成 : count={0}", wirecopynocnt);
            }

            // 旧線番シンボルの削除
            // 最後に削除する
            if (oldWireNos.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("旧線番シンボルの削除実行 : count={0}", oldWireNos.Count());

                // 古い線番を削除
                SystemManager.Instance.LOGGER.Info("古い線番の削除開始");
                WireNoUtils.DeleteWireNoBaseSymbols(tran, db, oldWireNos);
                SystemManager.Instance.LOGGER.Info("古い線番の削除完了");
            }
            // 線番シンボル関連項目 - End
        }

        /// <summary>
        /// Clears the wire-number link on every element of pageWire and deletes the wire numbers
        /// that were returned. Those returned handles are also used to find and delete the clones
        /// that came from them, so the reset must happen first.
        /// </summary>
        private void DeleteAndResetWireNo(Transaction tran, Database db, PageWire pageWire, IEnumerable<WireNoCloneSymbol> allOldWireNoClones)
        {
            SystemManager.Instance.LOGGER.InfoFormat("カレント図面線番シンボル=NULL、配線情報クリア処理適用");
            SystemManager.Instance.LOGGER.InfoFormat("線番シンボル削除対象配線要素 : count={0}", pageWire.Count());
            var oldWireNoHandles = pageWire.ResetWireNoSymbols(tran, db);
            WireNoUtils.DeleteWireNoBaseSymbols(tran, db, oldWireNoHandles);

            // 旧線番コピーの削除
            var oldWireNoClones = allOldWireNoClones.Where(symbol => oldWireNoHandles.Contains(symbol.SourceWireNoHandle));
            WireNoUtils.DeleteWireNoBaseSymbols(tran, db, oldWireNoClones);
        }

        /// <summary>
        /// Rebuilds the part of a stored wire on pageId from live objects. Returns null when the
        /// wire is null, does not cross the page, or none of its handles resolve. Handles that do
        /// not resolve are logged and skipped.
        /// </summary>
        private PageWire ExtractWireInPage(Database db, PageObjectFactory factory, Wire wire, long pageId)
        {
            if (wire == null)
            {
                SystemManager.Instance.LOGGER.DebugFormat("配線が空、処理スキップ : targetPageId={0}", pageId);
                return null;
            }

            if (!wire.GetPageNodeIds().Contains(pageId))
            {
                SystemManager.Instance.LOGGER.DebugFormat("該当ページ外の配線、処理スキップ : targetPageId={0}", pageId);
                return null;
            }

            SystemManager.Instance.LOGGER.Info("ページ図面内の配線を取得開始");
            var dbWire = wire.GetPageWire(pageId);
            SystemManager.Instance.LOGGER.Info("ページ図面内の配線を取得完了");

            // 配線情報を取得して追加
            SystemManager.Instance.LOGGER.Info("配線情報を取得、追加開始");
            var pageWire = new PageWire(pageId);
            foreach (var elem in dbWire.GetElements())
            {
                var dbObj = factory.GetWireElement(DwgInfoUtils.ToObjectId(db, elem.Handle));
                if (dbObj == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("配線要素取得失敗（DBとの情報の不整合？）、処理スキップ : pageId={0}, handle={1}", pageId, elem.Handle);
                    continue;
                }
                pageWire.AddElement(dbObj);
            }
            SystemManager.Instance.LOGGER.Info("配線情報を取得、追加完了");

            if (pageWire.Count() == 0)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("取得配線要素数が０件（DBとの情報の不整合？）、処理スキップ : pageId={0}", pageId);
                return null;
            }
            return pageWire;
        }

        /// <summary>
        /// Unlike ExtractWireInPage, this keeps only Watari elements of the stored wire as starting
        /// points. From each one it walks the live drawing through the editor and collects
        /// everything connected, so edits not yet saved to the database are included.
        /// </summary>
        private PageWire ExtractWireInCurrentPage(Database db, EditorWireCreator wireCreator, PageObjectFactory factory, Wire wire, long pageId)
        {
            if (wire == null)
            {
                SystemManager.Instance.LOGGER.DebugFormat("配線が空、処理スキップ : targetPageId={0}", pageId);
                return null;
            }

            if (!wire.GetPageNodeIds().Contains(pageId))
            {
                SystemManager.Instance.LOGGER.DebugFormat("該当ページ外の配線、処理スキップ : targetPageId={0}", pageId);
                return null;
            }

            // カレント図面に由来する配線情報だけを取得
            SystemManager.Instance.LOGGER.Info("指定のページの配線取得開始");
            var dbWire = wire.GetPageWire(pageId);
            SystemManager.Instance.LOGGER.Info("指定のページの配線取得完了");

            // カレント図面の配線情報を作成・取得された配線情報を用いて
            // 渡りシンボルで接続する配線情報を取得して追加していく
            var resultPageWire = new PageWire(pageId);
            // Collected handles are also checked before starting a walk, so a Watari already
            // reached from another one is not walked again.
            var closed = new HashSet<string>();
            foreach (var elem in dbWire.GetElements())
            {
                if (closed.Contains(elem.Handle)) { continue; }

                SystemManager.Instance.LOGGER.Info("ObjectIdから配線取得開始");
                var dbObj = factory.GetWireElement(DwgInfoUtils.ToObjectId(db, elem.Handle));
                if (dbObj == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("配線要素取得失敗（DBとの情報の不整合？）、処理スキップ : pageId={0}, handle={1}", pageId, elem.Handle);
                    continue;
                }
                SystemManager.Instance.LOGGER.Info("ObjectIdから配線取得完了");

                var watari = dbObj as WatariSymbol;
                if (watari == null)
                {
                    continue;
                }
                SystemManager.Instance.LOGGER.DebugFormat("カレント図面内再探索起点 : watariHandle={0}", watari.Handle);

                SystemManager.Instance.LOGGER.Info("渡りシンボルで繋がった配線の探索開始");
                wireCreator.SearchWire(watari, (e) =>
                {
                    if (!closed.Contains(e.Handle))
                    {
                        resultPageWire.AddElement(e);
                        closed.Add(e.Handle);
                    }
                    SystemManager.Instance.LOGGER.Info("渡りシンボルで繋がった配線の探索完了");
                    return true;
                });
                SystemManager.Instance.LOGGER.Info("渡りシンボルで繋がった配線の探索完了");
            }

            if (resultPageWire.Count() == 0)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("取得配線要素数が０件（DBとの情報の不整合？）、処理スキップ : pageId={0}", pageId);
                return null;
            }
            return resultPageWire;
        }

        /// <summary>
        /// Union of the pages crossed by every resolved wire, minus the current page. For example,
        /// wires on pages {3,5} and {5,9} with current page 5 give {3,9}.
        /// </summary>
        private IEnumerable<long> GetConnectedPageIds(IEnumerable<WireUpdateInfo> wireInfos)
        {
            var ids = new HashSet<long>();
            SystemManager.Instance.LOGGER.Info("接続するページIDの一覧を取得開始");
            ids.UnionWith(wireInfos
                .Where(info => info.Wire != null)
                .SelectMany(info => info.Wire.GetPageNodeIds()));
            ids.Remove(currentPage.Id.Id);
            SystemManager.Instance.LOGGER.Info("接続するページIDの一覧を取得完了");
            return ids;
        }

        /// <summary>
        /// Returns false with errmsg null when no other page shares a signal code. Returns false
        /// with WarnMessage when a kakutei wire number blocks the update. Otherwise it resolves
        /// each info's wire and replaces both info lists with the resolved ones.
        /// </summary>
        private bool SearchConnectedWires(ref string errmsg)
        {
            SystemManager.Instance.LOGGER.InfoFormat("他図面へ接続する配線の取得 : pageId={0}", currentPage.Id.Id);

            errmsg = null;
            var workDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            var signalCodes = new HashSet<string>();
            signalCodes.UnionWith(forceUpdateWireInfos.Select(info => info.OriginalSymbol.SignalCode).Distinct());
            signalCodes.UnionWith(updateWireInfos.Select(info => info.OriginalSymbol.SignalCode).Distinct());

            var watariData = new WatariSymbolTableData();
            // Asks the work database which other pages hold Watari symbols with the collected
            // signal codes for the current page.
            var connectedPageIds = watariData.QueryConnectedPageIds(workDB, currentPage.Id.Id, signalCodes);
            if (connectedPageIds == null || !connectedPageIds.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面中の呼び合いコードに対応する他図面が存在しない : pageId={0}", currentPage.Id.Id);
                return false;
            }

            // 渡りシンボルの単品チェック - ［強制更新］配線情報取得
            // 渡りシンボルが2箇所ずつ存在している場合（配線上の渡りシンボルが同じ配線を示している）は１箇所のシンボルのみで構わないため結果を重複しているものを除去する
            var dupCheckSet = new HashSet<string>();
            var wireCreator = new DBWireCreator(workDB.Path);
            var forceUpdateList = new List<WireUpdateInfo>();

            foreach (var info in forceUpdateWireInfos)
            {
                if (dupCheckSet.Contains(info.OriginalSymbol.Handle))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("同一配線上の重複の渡りシンボル、除外する : handle={0}", info.OriginalSymbol.Handle);
                    continue;
                }

                // レイヤの取得フィルタは掛けない
                var wire = wireCreator.GetWire(info.OriginalSymbol);
                // Symbols whose wire cannot be found in the work database are dropped silently.
                if (wire == null || !wire.Any())
                {
                    continue;
                }

                SystemManager.Instance.LOGGER.Info("カレント図面の渡りシンボルと直接接続する他図面の配線要素（渡りシンボル相当）を取得開始");
                // 渡りシンボルから直接接続してる配線要素のみ取得する
                var connectedWires = GetDirectConnectedElements(info.OriginalSymbol, wire);
                SystemManager.Instance.LOGGER.Info("カレント図面の渡りシンボルと直接接続する他図面の配線要素（渡りシンボル相当）を取得完了");
                info.Wire = new Wire(wire);
                info.DirectConnectedElements = connectedWires;
                forceUpdateList.Add(info);
                dupCheckSet.UnionWith(wire.Select(e => e.Handle));
            }
            forceUpdateWireInfos = forceUpdateList;

            // 渡りシンボルの単品チェック - ［通常更新］配線情報取得
            if (updateWireInfos.Any())
            {
                // 接続図面の線番確定フラグの情報を接続元に応じて取得
                // 既存線番がない、渡りシンボルの先に配線無しの場合は単にチェックしないのみ
                var symbolData = new WireNoSymbolTableData();
                // The set of kakutei wire-number ids is queried once for all normal infos.
                var kakuteiWireNos = new HashSet<EVNETOObjId>(symbolData.QueryKakuteiWireNo(workDB));
                // 全既存線番に確定済み線番を含んでいないかチェック
                var updateList = new List<WireUpdateInfo>();
                foreach (var info in updateWireInfos)
                {
                    if (dupCheckSet.Contains(info.OriginalSymbol.Handle))
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("同一配線上の重複の渡りシンボル、除外する : handle={0}", info.OriginalSymbol.Handle);
                        continue;
                    }

                    // レイヤの取得フィルタは掛けない
                    var wire = wireCreator.GetWire(info.OriginalSymbol);
                    if (wire == null || !wire.Any())
                    {
                        continue;
                    }

                    SystemManager.Instance.LOGGER.Info("カレント図面の渡りシンボルと直接接続する他図面の配線要素（渡りシンボル相当）を取得開始");
                    var directConnectedElements = GetDirectConnectedElements(info.OriginalSymbol, wire);
                    SystemManager.Instance.LOGGER.Info("カレント図面の渡りシンボルと直接接続する他図面の配線要素（渡りシンボル相当）を取得完了");

                    // 発側
                    if (info.OriginalSymbol.IsDeparture && info.OriginalWireNoSymbol != null &&
                        HasKakuteiSenban(kakuteiWireNos, directConnectedElements))
                    {
                        errmsg = WarnMessage;
                        SystemManager.Instance.LOGGER.WarnFormat("他図面の更新対象が確定線番、処理中断 : msg={0}, handle={1}", errmsg, info.OriginalSymbol.Handle);
                        return false;
                    }
                    // 着側
                    if (!info.OriginalSymbol.IsDeparture && directConnectedElements.Any() &&
                        HasKakuteiSenban(kakuteiWireNos, (new[] { info.OriginalSymbol })))
                    {
                        errmsg = WarnMessage;
                        SystemManager.Instance.LOGGER.WarnFormat("自図面の更新対象が確定線番、処理中断 : msg={0}, handle={1}", errmsg, info.OriginalSymbol.Handle);
                        return false;
                    }
                    info.Wire = new Wire(wire);
                    info.DirectConnectedElements = directConnectedElements;
                    updateList.Add(info);
                    dupCheckSet.UnionWith(wire.Select(e => e.Handle));
                }
                updateWireInfos = updateList;
            }

            SystemManager.Instance.LOGGER.InfoFormat("有効な渡りシンボル個数（同一配線重複除去済み） : count={0} (pageId={1})", forceUpdateWireInfos.Count(), currentPage.Id.Id);
            return true;
        }

        /// <summary>
        /// Builds an id from page id and wire-number handle for each element that has a handle, and
        /// returns true on the first one found in the set. An empty set returns false without
        /// reading the elements.
        /// </summary>
        private static bool HasKakuteiSenban(ISet<EVNETOObjId> kakuteiSenban, IEnumerable<WireElement> elems)
        {
            SystemManager.Instance.LOGGER.Info("確定線番の存在確認開始");
            if (!kakuteiSenban.Any())
            {
                SystemManager.Instance.LOGGER.Info("確定線番の存在確認完了(なし)");
                return false;
            }

            var targetSenban = elems
                .Where(elem => !string.IsNullOrWhiteSpace(elem.GetWireNoSymbolHandle()))
                .Select(elem => new EVNETOObjId(elem.PageNodeId, elem.GetWireNoSymbolHandle()));
            foreach (var candidate in targetSenban)
            {
                if (kakuteiSenban.Contains(candidate))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("更新対象に確定線番有り : {0}", candidate);
                    SystemManager.Instance.LOGGER.Info("確定線番の存在確認完了(あり)");
                    return true;
                }
            }
            SystemManager.Instance.LOGGER.Info("確定線番の存在確認完了(なし)");
            return false;
        }

        /// <summary>
        /// Keeps elements with the same signal code on a different page that carry a wire-number
        /// handle. The result is lazy and is evaluated again on each enumeration.
        /// </summary>
        private static IEnumerable<WireElement> GetDirectConnectedElements(WatariSymbol origSymbol, IEnumerable<WireElement> elems)
        {
            // 相手先渡りに付ける配線情報は相手先配線に付属した配線情報を取得する。
            // 相手先配線のない渡りシンボルの場合は相手先渡りが参照している配線の配線情報を更新する動作を行う。
            return elems
                .Where(elem => elem.GetSignalCode() == origSymbol.SignalCode &&
                               elem.PageNodeId != origSymbol.PageNodeId &&
                               !string.IsNullOrWhiteSpace(elem.GetWireNoSymbolHandle()));
        }

        /// <summary>
        /// Wire and DirectConnectedElements stay null until SearchConnectedWires fills them for the
        /// infos it keeps.
        /// </summary>
        private class WireUpdateInfo
        {
            public WatariSymbol OriginalSymbol { get; set; }
            public WireNoSymbol OriginalWireNoSymbol { get; set; }
            public Wire Wire { get; set; }
            public IEnumerable<WireElement> DirectConnectedElements { get; set; }
        }

        /// <summary>
        /// Selects all entities whose extended-data application name is the WatariSymbol class name
        /// and reads them in one transaction. Each requested handle goes into the force or normal
        /// map, keyed by signal code. Returns false when nothing was selected or neither map got an
        /// entry.
        /// </summary>
        private static bool SearchWatariSymbols(Document curDoc, PageNode curPage, IEnumerable<string> updateHandles, IEnumerable<string> forceUpdateHandles,
            List<WireUpdateInfo> updateWireInfos, List<WireUpdateInfo> forceUpdateWireInfos)
        {
            var editor = curDoc.Editor;
            var pageId = curPage.Id.Id;
            // 渡りシンボルのクラス名で対象を絞る
            var filter = new SelectionFilter(new TypedValue[] { new TypedValue((int)(DxfCode.ExtendedDataRegAppName), typeof(WatariSymbol).Name) });
            SystemManager.Instance.LOGGER.Info("図面から渡りシンボル全取得開始");
            var selectResult = editor.SelectAll(filter);
            // 図面から取得できた渡りシンボルが1つもない場合は処理しない
            if (selectResult.Status != PromptStatus.OK)
            {
                SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル取得結果無し (status != OK) : pageId={0}", pageId);
                return false;
            }
            ObjectId[] objIds = selectResult.Value.GetObjectIds();
            if (objIds == null || objIds.Count() == 0)
            {
                SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル取得結果無し (count=0) : pageId={0}", pageId);
                return false;
            }
            SystemManager.Instance.LOGGER.Info("図面から渡りシンボル全取得完了");

            // 呼び合いコードをキーとした更新対象の渡りシンボル情報を保持するマップ
            var updateWireInfoMap = new Dictionary<string, WireUpdateInfo>();
            var forceUpdateWireInfoMap = new Dictionary<string, WireUpdateInfo>();

            var pageTranMgr = PageTransactionManager.GetForCurrentPage(curDoc, curPage, true);
            pageTranMgr.ReadThrowOnError((tran, db, curPageId) =>
            {
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面中の渡りシンボル取得 -- 開始 : pageId={0}", pageId);

                // factoryを生成
                SystemManager.Instance.LOGGER.Info("シンボルとして渡りシンボル全取得開始");
                PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);
                var symbols = factory.GetSymbols<WatariSymbol>(objIds);
                // A null result leaves both maps empty, so the check after the transaction returns
                // false.
                if (symbols == null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("カレント図面中の渡りシンボル取得 - ０件 -- 終了 : pageId={0}", pageId);
                    return true;
                }
                SystemManager.Instance.LOGGER.Info("シンボルとして渡りシンボル全取得完了");

                // 更新対象の渡りシンボルとひもづく配線情報のマップを作成
                foreach (var watari in symbols)
                {
                    // Symbols without a signal code cannot be matched to another page and are
                    // ignored.
                    if (watari.SignalCode == null)
                    {
                        continue;
                    }

                    var wireUpdateInfo = new WireUpdateInfo
                    {
                        OriginalSymbol = watari,
                        OriginalWireNoSymbol = watari.GetWireNoSymbol(tran, db),
                        Wire = null // 配線情報はまだ判定できないので
                    };

                    // A handle in both lists counts only as forced.
                    if (forceUpdateHandles.Contains(watari.Handle))
                    {
                        // Per signal code, the first symbol is kept and is replaced by any later
                        // one that has a wire number. With A (no number) then B (numbered), both
                        // on code S1, B is kept. If both have numbers, the last one read wins.
                        if (!forceUpdateWireInfoMap.ContainsKey(watari.SignalCode) ||
                            wireUpdateInfo.OriginalWireNoSymbol != null)
                        {
                            SystemManager.Instance.LOGGER.InfoFormat("配線情報強制更新対象 : handle={0}", watari.Handle);
                            forceUpdateWireInfoMap[watari.SignalCode] = wireUpdateInfo;
                        }
                    }
                    else if (updateHandles.Contains(watari.Handle))
                    {
                        if (!updateWireInfoMap.ContainsKey(watari.SignalCode) ||
                            wireUpdateInfo.OriginalWireNoSymbol != null)
                        {
                            SystemManager.Instance.LOGGER.InfoFormat("配線情報通常更新対象 : handle={0}", watari.Handle);
                            updateWireInfoMap[watari.SignalCode] = wireUpdateInfo;
                        }
                    }
                }
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面中の渡りシンボル取得 -- 終了 : pageId={0}", pageId);
                return true;
            });

            if (!forceUpdateWireInfoMap.Any() && !updateWireInfoMap.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル取得結果無し (count=0) : pageId={0}", pageId);
                return false;
            }

            SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル取得結果（SignalCode重複除去済み） : 通常更新={0} 強制更新={1} (pageId={2})", updateWireInfoMap.Count(), forceUpdateWireInfoMap.Count(), pageId);
            // Fills the caller's lists, which GetUpdater passes on to the constructor.
            forceUpdateWireInfos.AddRange(forceUpdateWireInfoMap.Values);
            updateWireInfos.AddRange(updateWireInfoMap.Values);
            return true;
        }
    }
}
