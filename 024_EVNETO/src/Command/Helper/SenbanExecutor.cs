/*
 * Assigns wire numbers to the wires on a set of drawing pages and writes the matching wire-number
 * symbols into each page. Execute loads confirmed and watari handles from the work database.
 * GetAllWire then walks every wire, and ProcessEachWire files its elements into dictNoWire per
 * page, keyed by the displayed number string. CreateSenban opens each target page's transaction,
 * and ExecuteEachElementInfo creates or updates one symbol per key, attaches it to segments and
 * watari symbols, and adds clone symbols on sections split off by watari symbols. SetTargetPageIds
 * must run before Execute, and IsReset chooses between renumbering and keeping stored numbers.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// The phases of Execute share their state through fields. dictNoWire is cleared at the start
    /// of every GetAllWire, while targetPageIds only grows with each SetTargetPageIds call.
    /// </summary>
    public class SenbanExecutor
    {

        #region プライベートクラス
        /// <summary>
        /// Collects, for one page and one displayed number string, the number and formatting given
        /// to every element filed under that string.
        /// </summary>
        private class PageWireNoElement
        {
            /// <summary>
            /// Set only when the entry is first created in CreateWireNoElement, so later elements
            /// that produce the same key keep this value.
            /// </summary>
            public int WireNumber;

            /// <summary>
            /// ProcessEachWire overwrites this right after the lookup, taking it from the stored
            /// row or from the project style.
            /// </summary>
            public int Digits = 1;

            public string Prefix = "";

            public string Suffix = "";

            public List<WireElement> ListWireElement = new List<WireElement>();

            /// <summary>
            /// Handles of wire-number symbols already attached to elements in the group.
            /// ExecuteEachElementInfo reloads the first handle it gets from this set instead of
            /// creating a new symbol.
            /// </summary>
            public HashSet<string> WireNoHandle = new HashSet<string>();
        }

        /// <summary>
        /// Per-page container, stored in dictNoWire under the page node id.
        /// </summary>
        private class PageWireNo
        {
            /// <summary>
            /// ProcessEachWire sets this to the page node id when it creates the entry. It is -1
            /// only on a default instance.
            /// </summary>
            public long PageNoId = -1L;

            /// <summary>
            /// Keyed by Prefix + displayed number + Suffix, so elements of different wires that
            /// produce the same string share one symbol group on the page.
            /// </summary>
            public Dictionary<string, PageWireNoElement> DictWireNoElement = new Dictionary<string, PageWireNoElement>();
        }
        #endregion プライベートクラス

        #region メンバ変数
        /// <summary>図面ごとの情報辞書</summary>
        private Dictionary<long, PageWireNo> dictNoWire = new Dictionary<long, PageWireNo>();

        /// <summary>Tranスレッド実行用の利用中プロジェクトパス</summary>
        private readonly string workDbPath;

        /// <summary>処理対象ページ群のNodeID</summary>
        private List<NodeId> targetPageIds;

        /// <summary>対象図面のTransaction管理Manager</summary>
        private IEnumerable<PageTransactionManager> pageTransactions;

        /// <summary>対象スタイル</summary>
        private StyleLineNumber projectStyle = new StyleLineNumber();

        /// <summary>新規作成か再採番か</summary>
        public bool IsReset = true;
        #endregion メンバ変数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="workDbPath">Tranスレッド実行用の利用中プロジェクトパス</param>
        public SenbanExecutor(string workDbPath)
        {
            // The constructor only stores the path. No connection is opened until Execute or
            // GetMaxNumber runs.
            this.workDbPath = workDbPath;
            this.targetPageIds = new List<NodeId>();
            // Stays null until SetTargetPageIds runs. Without target pages ProcessEachWire files
            // nothing, so CreateSenban returns before enumerating this, and Execute still returns
            // true without touching any page.
            this.pageTransactions = null;
        }

        /// <summary>
        /// 処理対象ページ群NodeIDのセット
        /// </summary>
        /// <param name="pageIds">処理対象ページ群NodeID群</param>
        public void SetTargetPageIds(IEnumerable<NodeId> pageIds)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info("対象図面のTransaction管理Managerを取得開始");

            // Ids accumulate across calls, and the lookup set below is rebuilt from all of them
            // each time.
            targetPageIds.AddRange(pageIds);
            HashSet<long> targetPageNodeIds = new HashSet<long>(targetPageIds.Select(nodeId => nodeId.Id));
            // The Where is deferred, so the filter runs when CreateSenban enumerates
            // pageTransactions. Pages outside the target ids are never processed.
            this.pageTransactions = PageTransactionManager.GetForAllPages(workDbPath, 7).Where(t => targetPageNodeIds.Contains(t.PageNodeId));

            EVNETOApp.SystemManager.Instance.LOGGER.Info("対象図面のTransaction管理Managerを取得完了");
        }

        /// <summary>
        /// 採番シンボル作成
        /// </summary>
        /// <param name="style">添付情報(プレフィクス、サフィックス、開始番号、桁数等)</param>
        /// <returns>実行結果</returns>
        public bool Execute(StyleLineNumber style)
        {
            // Stored before any phase runs because GetAllWire, ProcessEachWire and CreateSenban
            // read projectStyle, not the parameter.
            this.projectStyle = new StyleLineNumber(style);

            try
            {
                // One connection is held for the whole run and passed to every query and to
                // CreateSenban.
                using (var workDb = new DBConnection(this.workDbPath, true))
                {
                    //確定線番を取得
                    var kakuteiSet = SenbanExecutor.GetKakuteiWireNoSet(workDb);

                    // 渡りシンボルの情報を取得
                    var watariSet = SenbanExecutor.GetAllWatariSymbolSet(workDb);

                    // 採番とはシンボルのPrefix+Number+Suffixが一意であることをいいます。
                    // 一意ではない場合、不正な採番と判断し、以降は、DBから次の番号になる有効な番号を取得し採番対象を決めます。
                    List<int> usedWireNumbers = CmdSenbanBase.GetUsedLineNumbers(workDb);

                    // 必要な配線情報の取得
                    GetAllWire(workDb, kakuteiSet, watariSet, usedWireNumbers);

                    // 配線情報からSenbanレコード作成
                    CreateSenban(workDb);
                }
            }
            catch (Exception ex)
            {
                // An exception from any phase is logged, and the caller only sees a false result,
                // never the exception itself.
                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the largest Number in DWG_SenbanSymbol, or 0. On an empty table MAX still
        /// returns one row holding NULL, so Rows.Count is 1 and GetValueOrDefault turns the null
        /// into 0. The long is then cast down to int.
        /// </summary>
        public int GetMaxNumber()
        {
            using (var workDb = new DBConnection(this.workDbPath, true))
            {
                string maxNoStr = $@"SELECT MAX(Number) FROM DWG_SenbanSymbol";
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", maxNoStr);
                DataTable maxNoDbTable = workDb.Execute(maxNoStr);
                if (maxNoDbTable.Rows.Count > 0)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルからMAX(Number)を取得完了");
                    return (int)maxNoDbTable.Rows[0].Field<long?>(0).GetValueOrDefault();
                }

                EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルからMAX(Number)を取得完了");
            }
            return 0;
        }

        /// <summary>
        /// 図面全体に対して処理結果を識別基準で分ける
        /// </summary>
        /// <param name="workDb"></param>
        /// <returns></returns>
        private void GetAllWire(DBConnection workDb, ISet<EVNETOObjId> kakuteiSet, ISet<EVNETOObjId> watariSet, IEnumerable<int> usedNumbers)
        {
            // Clearing starts each run from an empty grouping, so entries from an earlier Execute
            // are not written again by CreateSenban.
            this.dictNoWire.Clear();

            //採番開始番号
            int wireNumber = this.projectStyle.StartNumber;

            // Wires are read through a separate data source on the same path, not through the open
            // workDb connection.
            WireDataSource dataSource = new WireDataSource(this.workDbPath);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DBパス内の配線の取得開始");
            IList<Wire> allWires = dataSource.GetAllWires();
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DBパス内の配線の取得完了");

            //使用されている線番
            List<string> usedLineNumbersSt = CmdSenbanBase.GetUsedLineNumbersString(null);

            // wireNumber carries across the loop. ProcessEachWire returns it unchanged or one
            // higher, so new numbers are handed out in the order GetAllWires returns the wires.
            foreach(Wire wire in allWires)
            {
                // 確定線番を含む場合、処理をスキップ

                if (IsKakuteiWire(kakuteiSet, wire))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("確定線番、処理スキップ : wireNo={0}", string.Join(",", wire.GetWireNoSet()));
                    continue;
                }

                // 渡りシンボルのみを含む場合、処理をスキップ
                EVNETOApp.SystemManager.Instance.LOGGER.Info("渡りシンボルの存在確認開始");
                // A wire whose every element is a watari symbol gets no number. All is true on an
                // empty sequence, so a wire with no elements is skipped here too.
                if (IsWatariOnly(watariSet, wire))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("渡りシンボルのみ、処理スキップ");
                    continue;
                }
                EVNETOApp.SystemManager.Instance.LOGGER.Info("渡りシンボルの存在確認完了");

                //現図用採番設定のStartNumberに設定されている線番が使用されているか確認する。
                //使用されている線番がある場合、使用していない番号に調整します。
                if (!IsReset && usedLineNumbersSt != null && usedLineNumbersSt.Any())
                {
                    // When keeping existing numbers, the candidate is formatted the same way as
                    // the keys in ProcessEachWire and bumped until its string is not in the used
                    // list. Example: starting at 5, if the strings built for 5 and 6 are both
                    // used, the loop stops at 7.
                    string adjustFullFormatNo = this.projectStyle.Prefix + CmdSenbanBase.ConvertNumberToDisplay(this.projectStyle.Countup, wireNumber) + this.projectStyle.Suffix;

                    // This check runs before every remaining wire, including wires that keep a
                    // stored number and so do not consume wireNumber.
                    while (usedLineNumbersSt.Contains(adjustFullFormatNo))
                    {
                        wireNumber++;
                        adjustFullFormatNo = this.projectStyle.Prefix + CmdSenbanBase.ConvertNumberToDisplay(this.projectStyle.Countup, wireNumber) + this.projectStyle.Suffix;
                    }
                }

                wireNumber = this.ProcessEachWire(workDb, wire, wireNumber);
            }
        }

        /// <summary>
        /// 採番シンボル作成
        /// </summary>
        /// <param name="workDb"></param>
        private void CreateSenban(DBConnection workDb)
        {
            //処理開始
            if (this.dictNoWire.Count <= 0)
            {
                // Nothing was grouped, for example because no wire touched a target page, so no
                // page transaction is opened.
                return;
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Debug("--- 線番探索開始 SENBAN ---");
            // Only the target pages' transactions are visited, and a page with no entry in
            // dictNoWire is skipped.
            foreach(var pageTran in this.pageTransactions)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SENBAN PageNodeId={0}", pageTran.PageNodeId);

                // 対象のページが存在しない場合、次のページに処理を移す
                PageWireNo wireInfo = this.dictNoWire.ContainsKey(pageTran.PageNodeId) ? this.dictNoWire[pageTran.PageNodeId] : null;
                if (wireInfo == null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("付与すべき線番情報無し、スキップ : PageNodeId={0}", pageTran.PageNodeId);
                    continue;
                }

                // ページに定義されている線番情報を取得
                StyleLineNumber style = this.projectStyle;
                // The page's own ordering rule decides which element comes first, and therefore
                // which segment carries the primary symbol.
                OrderInPage orderEnum = pageTran.Page.StyleType.OrderInPage;

                // 区分線情報の作成およびページ内配線の分類
                SeparatorDataSource separatorSource = new SeparatorDataSource(workDb);
                var separatorRecs = separatorSource.GetSeparatorRecords(pageTran.PageNodeId);
                // The separator records split the page into areas, and that split is passed to
                // every CompareOrder call on this page.
                SeparatedArea separatedArea = new SeparatedArea(separatorRecs);

                // 採番連番情報
                Dictionary<string, int> seqNumberDict = new Dictionary<string, int>();

                // seqNumberDict is created per page, so address sequence numbers restart at 1 on
                // every page. All groups of the page are handled in this one ExecuteThrowOnError
                // call and share its tran and db.
                pageTran.ExecuteThrowOnError((tran, db, pageNodeId) =>
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番一括処理 : pageNodeId={0}", pageNodeId);

                    // The page's clone symbols are read once, before any group runs. Each group
                    // later filters them by source handle.
                    var cloneWireNos = WireNoUtils.GetAllWireNoCloneSymbols(tran, db);

                    foreach (var elemInfo in wireInfo.DictWireNoElement.Values)
                    {
                        ExecuteEachElementInfo(tran, db, style, orderEnum, cloneWireNos, elemInfo, separatedArea, seqNumberDict);
                    }

                    return true;
                });
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Debug("--- 線番探索終了 ---");
        }

        /// <summary>
        /// 単一の線番情報についての処理
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">図面データベース</param>
        /// <param name="style">採番設定</param>
        /// <param name="orderEnum">ページの基本ソート順</param>
        /// <param name="cloneWireNos">コピー線番情報</param>
        /// <param name="elemInfo">線番情報</param>
        /// <param name="separatedArea">区分線区切り情報</param>
        /// <param name="seqNumberDict">連番付与情報</param>
        private void ExecuteEachElementInfo(Itjp.Ijcad.DatabaseServices.Transaction tran, Itjp.Ijcad.DatabaseServices.Database db,
            StyleLineNumber style, OrderInPage orderEnum,
            IEnumerable<WireNoCloneSymbol> cloneWireNos, PageWireNoElement elemInfo, SeparatedArea separatedArea,
            Dictionary<string, int> seqNumberDict)
        {
            // Handles one group. It writes the group's number and affixes onto style, then gets or
            // makes one WireNoSymbol and attaches it to the straight segments, then the oblique
            // ones, then the non-segment symbols. Last, it adds clones where watari symbols split
            // the group.
            EVNETOApp.SystemManager.Instance.LOGGER.Info("線番情報の更新開始");
            // These writes go to the style object passed in for the whole page. Each group sets
            // all four values before the style is used again.
            style.StartNumber = elemInfo.WireNumber;
            style.Digits = elemInfo.Digits;
            style.Prefix = elemInfo.Prefix;
            style.Suffix = elemInfo.Suffix;
            EVNETOApp.SystemManager.Instance.LOGGER.Info("線番情報の更新完了");

            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("   WireNo={0}:{1}:{2}", style.Prefix, style.StartNumber, style.Suffix);

            WireNoSymbol wireNo = null;
            IEnumerable<WireNoCloneSymbol> prevCloneWireNos = Enumerable.Empty<WireNoCloneSymbol>();
            // A stored handle means the group already had a symbol, so that symbol is reloaded and
            // updated rather than replaced. When the set holds several handles, only the one
            // returned first is used.
            if (elemInfo.WireNoHandle.Count > 0)
            {
                // 対応する線番があれば更新
                wireNo = new WireNoSymbol(elemInfo.WireNoHandle.First());

                if (wireNo.AppLoad(tran, db))
                {
                    //線番の再採番の場合は、線番を設定。
                    if (this.IsReset)
                    {
                        // Number and affixes are overwritten only when renumbering. When keeping
                        // numbers, the loaded symbol keeps its own values, while Format is
                        // refreshed in both cases.
                        wireNo.Number = elemInfo.WireNumber;
                        wireNo.Digits = elemInfo.Digits;
                        wireNo.Prefix = elemInfo.Prefix;
                        wireNo.Suffix = elemInfo.Suffix;
                    }
                    wireNo.Format = style.Format;

                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("   Maked WireNo={0}:{1}:{2}", wireNo.Prefix, wireNo.Number, wireNo.Suffix);

                    // 対応する線番コピーシンボルを取得
                    prevCloneWireNos = cloneWireNos.Where(clone => clone.SourceWireNoHandle == wireNo.Handle);
                    // prevCloneWireNos is a deferred query matched on this symbol's handle. It is
                    // evaluated again by Count here and by each Any call further down.
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("対応線番コピーシンボル : count={0}", prevCloneWireNos.Count());
                }
                else
                {
                    // A handle that no longer loads is dropped, so the first straight segment
                    // below creates a fresh symbol.
                    wireNo = null;
                }
            }

            // Non-segment elements are collected here and get the number only after a symbol
            // exists.
            var watariSymbols = new List<object>();
            // Oblique segments are held back so that a straight segment, when the group has one,
            // creates the primary symbol.
            var obliqueSegments = new List<Segment>();

            // 図面内で有効な順番にソートし、順に処理
            EVNETOApp.SystemManager.Instance.LOGGER.Info("境界ボックスの値で並び替え開始");
            // The sort fixes the order in which symbols are attached. That order decides the
            // primary segment and the address sequence numbers.
            elemInfo.ListWireElement.Sort((WireElement src, WireElement dst) =>
                            {
                                return orderEnum.CompareOrder(src, dst, separatedArea);
                            });
            EVNETOApp.SystemManager.Instance.LOGGER.Info("境界ボックスの値で並び替え完了");

            // 処理する順番に従って線番割り当て
            foreach (WireElement elem in elemInfo.ListWireElement)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("      Elem={0}", elem.Handle);

                EVNETOApp.SystemManager.Instance.LOGGER.Info("配線を角度で分類開始");

                Symbol symbol = elem.GetSymbol(tran, db);

                Segment segment = symbol as Segment;

                //確定線番以外への再採番の場合は、配線にすでに線番が付与されていたらスキップ
                if (!this.IsReset && !string.IsNullOrEmpty(elem.GetWireNoSymbolHandle()))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線を角度で分類完了");
                    // When keeping numbers, an element that already points to a symbol is left out
                    // entirely: it is neither numbered nor added to the non-segment list.
                    continue;
                }
                else if (segment == null)
                {
                    // Any symbol that is not a Segment lands here and is cast to CircuitWireSymbol
                    // later.
                    watariSymbols.Add(symbol);
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線を角度で分類完了");
                }
                else if (segment.IsOblique())
                {
                    //斜め線の場合は後処理に回す
                    obliqueSegments.Add(segment);
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線を角度で分類完了");
                }
                else
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線を角度で分類完了");

                    // wireNo is threaded through the calls. The first call with null creates the
                    // symbol, and later calls reuse it.
                    wireNo = SetAndCreateWireNoSymbol(tran, db, segment, style, wireNo, orderEnum, seqNumberDict);
                }
            }

            //配線シンボルに線番シンボルが付与された後に線番コピーシンボルを付与する
            foreach (var obliqueSegment in obliqueSegments)
            {
                // If the group had only oblique segments, the first one in sorted order creates
                // the symbol here.
                wireNo = SetAndCreateWireNoSymbol(tran, db, obliqueSegment, style, wireNo, orderEnum, seqNumberDict);
            }

            // wireNo is still null only when the group had no usable segment and no loadable
            // stored handle. In that case nothing is attached, and an error is logged at the end.
            bool wireCreated = (wireNo != null);
            if (wireCreated)
            {
                List<WatariSymbol> watariList = new List<WatariSymbol>();
                foreach (object obj in watariSymbols)
                {
                    // Each collected object receives the number as a CircuitWireSymbol.
                    // WatariSymbol instances are also kept for the section search below.
                    CircuitWireSymbol symbol = obj as CircuitWireSymbol;
                    symbol.SetWireNoSymbol(tran, db, wireNo);
                    symbol.AppSave(tran, db);

                    WatariSymbol watari = obj as WatariSymbol;
                    if (watari == null)
                    {
                        continue;
                    }
                    watariList.Add(watari);
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("渡りシンボル : handle={0}", watari.SignalCode);
                }

                //線番コピーの整形
                if (prevCloneWireNos.Any())
                {
                    // Existing clones of this symbol are rewritten with its current values before
                    // any new clones are considered.
                    int repCount = WireNoUtils.ReplaceWireNoForClones(tran, db, wireNo, prevCloneWireNos);
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル情報更新：count={0}", repCount);
                }

                // The section search runs only when the group contains watari symbols, because
                // they are what splits the group into sections.
                if (watariList.Any())
                {
                    DBWireCreator wireCreator = new DBWireCreator(this.workDbPath);

                    IEnumerable<string> watariHandles = watariList.Select(sym => sym.Handle);
                    // closedElems records every element reached by a search. Each connected
                    // section is therefore walked once, even though the loop starts from every
                    // element.
                    HashSet<string> closedElems = new HashSet<string>();
                    HashSet<WireElement> cloneWireElements = new HashSet<WireElement>();
                    foreach (var wireElement in elemInfo.ListWireElement)
                    {
                        string startHandle = wireElement.Handle;
                        // A watari symbol is never used as a starting point, so sections are grown
                        // from ordinary elements only.
                        if (closedElems.Contains(startHandle)
                            || watariList.Any(w => w.Handle == startHandle))
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("チェック不要、処理スキップ : handle={0}", startHandle);
                            continue;
                        }

                        List<WireElement> separatedWire = new List<WireElement>();
                        // Callback for SearchWire. It records each reached element and its handle,
                        // and returns false on a watari symbol so the walk does not continue
                        // through it. Each section therefore ends at the watari symbols around it.
                        Func<WireElement, bool> processElem = (WireElement dbelem) =>
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.Info("渡りシンボルで分割された連結する配線チェック開始");
                            var elem = dbelem.GetSymbol(tran, db) as WireElement;
                            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("線番コピーチェック : handle={0}", elem.Handle);

                            separatedWire.Add(elem);
                            closedElems.Add(elem.Handle);

                            //線の途中に渡りが存在していたら探索を中断。
                            if (watariHandles.Contains(elem.Handle))
                            {
                                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("渡りシンボルに接続、探索中断 : handle={0}", elem.Handle);
                                return false;
                            }

                            EVNETOApp.SystemManager.Instance.LOGGER.Info("渡りシンボルで分割された連結する配線チェック完了");
                            return true;
                        };

                        wireCreator.SearchWire(wireElement, processElem);

                        EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("分離された配線 : numWireElems={0}", separatedWire.Count());
                        // The section holding the primary segment already shows the symbol itself,
                        // so no clone is made for it.
                        if (separatedWire.Any(elem => elem is Segment && ((Segment)elem).IsWireNoPrimary))
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Primaryの線番を含む分離した配線、線番コピー不要 : count={0}", separatedWire.Count());
                            continue;
                        }
                        else if (separatedWire.Any(elem => prevCloneWireNos.Any(clone => clone.TargetSegmentHandle == elem.Handle)))
                        {
                            // A section that already holds a clone of this symbol keeps it, since
                            // that clone was refreshed above.
                            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("既に線番コピーシンボル付与済み、スキップ : count={0}", separatedWire.Count());
                            continue;
                        }

                        EVNETOApp.SystemManager.Instance.LOGGER.Info("配線情報の並び替え開始");
                        // The section is sorted with the same page order, so the clone goes on its
                        // first segment in that order.
                        separatedWire.Sort((WireElement src, WireElement dst) =>
                        {
                            return orderEnum.CompareOrder(src, dst, separatedArea);
                        });
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("配線情報の並び替え完了");

                        // A section made only of non-segment elements yields null and gets no
                        // clone.
                        WireElement targetWireElement = separatedWire.FirstOrDefault(elem => elem is Segment);
                        if (targetWireElement != null)
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピー対象 : handle={0} (count={1})", targetWireElement.Handle, separatedWire.Count());
                            // The HashSet keeps one target element from receiving two clones.
                            cloneWireElements.Add(targetWireElement);
                        }
                    }

                    // 線番コピーシンボルの作成
                    if (cloneWireElements.Any())
                    {
                        int cloneCount = 0;

                        // Clones use the symbol's own current style, with Position set to 1,
                        // rather than the group's style.
                        StyleLineNumber cloneStyle = new StyleLineNumber(wireNo.GetStyle());
                        cloneStyle.Position = 1;

                        foreach (var wireElement in cloneWireElements)
                        {
                            Segment wireElem = wireElement as Segment;

                            WireNoCloneSymbol copy = WireNoCloneSymbol.CreateCloneSymbol(tran, db, Matrix3d.Identity, wireNo, wireElem, cloneStyle);

                            // 表示移動してあげないと、コピー同士や線番と重なって表示される可能性がある。
                            // 符号を作成するときは線の中点にしているので、それと同等の計算をして表示位置を決める
                            Point3d pos = WireNoUtils.CalcWireNoPosition(cloneStyle, wireElem, wireElem.GetMidPoint());
                            copy.SetPosition(tran, db, pos);

                            copy.AppSave(tran, db);
                            cloneCount++;
                        }

                        EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル生成 : count={0}", cloneCount);
                    }
                }
            }

            // The symbol is saved last, after segments, non-segment symbols and clones have been
            // linked to it.
            if (wireNo != null)
            {
                wireNo.AppSave(tran, db);
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("線番が作成できない。線番番号={0}", elemInfo.WireNumber);
            }
        }

        /// <summary>
        /// １つの配線へ線番を配当しに行く作成
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="seg"></param>
        /// <param name="style"></param>
        private WireNoSymbol CreateWireNo(Transaction tr, Database db, Segment seg, StyleLineNumber style)
        {
            //角度取得
            bool isHorizontal = MathUtility.IsHorizontalAngle(seg.GetAngle());

            //位置計算
            Point3d movePosition = MoveExecutor.GetWireNoMovePosition(style, seg, seg.GetMidPoint());

            //線番シンボル作成
            var wireSym = WireNoSymbol.CreateSymbol(tr, db, Matrix3d.Identity, movePosition, seg, isHorizontal, style);

            //線番シンボルの個別回転を設定
            wireSym.SetRotation(tr, db, style.Radian);

            // The symbol is placed at the segment midpoint shifted by MoveExecutor, flagged
            // horizontal or not from the segment angle, and given style.Radian as its own
            // rotation.
            return wireSym;
        }

        /// <summary>
        /// Attaches wireNo to segment, creating it first when it is null. Only the creating call
        /// changes the format temporarily, flags the segment as primary and writes the segment
        /// handle into the symbol's XData. Every call saves the segment, and the symbol is returned
        /// so the caller can pass it to the next segment.
        /// </summary>
        private WireNoSymbol SetAndCreateWireNoSymbol(Transaction tr, Database db, Segment segment, StyleLineNumber style,
            WireNoSymbol wireNo, OrderInPage pageOrder, Dictionary<string, int> seqNumberDict)
        {
            // 直前に線番が登録されているか
            if (wireNo == null)
            {
                // The original format is kept so the sequence suffix affects only this one created
                // symbol.
                string orgFormat = style.Format;

                // 一時的に、アドレス整形に連番を付与
                style.Format = AddSequenceToAddress(segment, style, pageOrder, seqNumberDict);

                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番シンボルの作成開始");
                wireNo = CreateWireNo(tr, db, segment, style);
                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番シンボルの作成完了");

                segment.IsWireNoPrimary = true;

                style.Format = orgFormat; // 次回は使わないので連番付与を元に戻しておく

                WireNoUtils.SetSegmentXData(wireNo.GetObjectID(db), segment.Handle);
            }

            segment.SetWireNoSymbol(tr, db, wireNo);
            segment.AppSave(tr, db);

            return wireNo;
        }

        /// <summary>
        /// フォーマットのアドレス整形の末尾に連番を付与する
        /// </summary>
        /// <param name="segment">対象の配線</param>
        /// <param name="style">線番設定</param>
        /// <param name="pageOrder">図面順序設定</param>
        /// <param name="seqNumberDict">図面があるアドレスの配線がいくつ目かを記録しているDictionary：成功した場合のみ更新する</param>
        /// <returns>アドレス整形の末尾に連番が付与されたFormat</returns>
        public static string AddSequenceToAddress(Segment segment, StyleLineNumber style, OrderInPage pageOrder, Dictionary<string, int> seqNumberDict)
        {
            // Appends -n to the address keyword that starts last in the format. n counts how many
            // created symbols on this page have produced the same address string so far. A format
            // without any keyword comes back unchanged, and seqNumberDict is updated whenever a
            // keyword is present.
            EVNETOApp.SystemManager.Instance.LOGGER.Info("一時的にアドレスに連番を付与開始");
            string formatStr = style.Format;

            // アドレスがない場合、そのまま何もしない
            if (string.IsNullOrEmpty(formatStr))
            {
                return formatStr;
            }

            // ページIDを取得
            long pageId = segment.PageNodeId;

            // None of the three keywords contains another, so a format holding the horizontal or
            // vertical form does not also match the plain one.
            List<string> addressKeys = new List<string>()
            {
                "[アドレス]",
                "[アドレス（水平）]",
                "[アドレス（垂直）]"
            };

            // 含まれているか
            if (addressKeys.Any(k => formatStr.Contains(k)))
            {
                // どのキーワードが優先か
                string strMain = addressKeys.First();
                // The keyword whose first occurrence starts latest wins. A missing keyword gives
                // IndexOf -1 and never beats the starting -1. Example: in "[アドレス（垂直）]-[アドレス]" the
                // plain keyword starts later, so it gets the suffix.
                int numComp = -1;
                foreach (string key in addressKeys)
                {
                    int numMain = formatStr.IndexOf(key);
                    if (numComp < numMain)
                    {
                        strMain = key;
                        numComp = numMain;
                    }
                }
                // This uses the same shifted position that CreateWireNo uses, so the address
                // matches where the symbol will be drawn.
                Point3d movePosition = MoveExecutor.GetWireNoMovePosition(style, segment, segment.GetMidPoint());
                
                // 生成する線番情報（アドレス部分）を取得
                string addressStr = WireNoUtils.GetAddress(pageId, movePosition, formatStr);

                // Example: the first symbol producing a given address gets 1. The second on the
                // same page gets 2, and the dictionary then holds 2. Replace changes every
                // occurrence of the chosen keyword.
                int seqNumber = 1;
                if (seqNumberDict.ContainsKey(addressStr))
                {
                    // 値がある場合、連番を加算して付与
                    seqNumber = seqNumberDict[addressStr];
                    seqNumber++;
                }

                // 辞書を更新
                seqNumberDict[addressStr] = seqNumber;

                // 連番を付与
                formatStr = formatStr.Replace(strMain, $"{strMain}-{seqNumber}");
            }


            EVNETOApp.SystemManager.Instance.LOGGER.Info("一時的にアドレスに連番を付与完了");
            return formatStr;
        }

        /// <summary>
        /// 作業DBにハンドル(符号)が一致する正規データが登録されているか確認する。
        /// 登録されていた場合は、線番情報も含めて取得する。
        /// </summary>
        /// <param name="db"></param>
        /// <param name="pageNoId"></param>
        /// <param name="handle"></param>
        /// <param name="number"></param>
        /// <param name="prefix"></param>
        /// <param name="suffix"></param>
        /// <param name="digit"></param>
        /// <param name="countup"></param>
        /// <returns></returns>
        private bool GetWorkDbWireNo(DBConnection db, long pageNoId, string handle, ref int number, ref string prefix, ref string suffix, ref int digit, ref int countup)
        {
            // Single quotes are doubled so the handle stays inside the SQL string literal. A null
            // handle becomes an empty literal.
            string escapedHandle = handle?.Replace("'", "''");
            string sql = $@"SELECT Prefix, Number, Suffix, Base, Digit FROM DWG_SenbanSymbol WHERE Handle='{escapedHandle}' AND PageNodeId={pageNoId}";
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルからPrefix, Number, Suffix, Digitを取得開始");
            DataTable dt = db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルからPrefix, Number, Suffix, Digitを取得完了");

            // Only an exact single match fills the ref values. No row or several rows return false
            // and leave the caller's values untouched. The Base column goes into countup.
            if (dt.Rows.Count == 1)
            {
                // Field<string> yields null for a NULL Prefix or Suffix, and that null then flows
                // into the displayed key.
                prefix = dt.Rows[0].Field<string>("Prefix");
                suffix = dt.Rows[0].Field<string>("Suffix");
                number = (int)dt.Rows[0].Field<long>("Number");
                digit = (int)dt.Rows[0].Field<long>("Digit");
                number = (int)dt.Rows[0].Field<long>("Number");
                countup = (int)dt.Rows[0].Field<long>("Base");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 要素を辞書に正規登録する。
        /// 線番の情報はクリアして登録する。
        /// </summary>
        /// <param name="wireNo"></param>
        /// <param name="elem"></param>
        /// <param name="num"></param>
        /// <param name="numberString"></param>
        /// <returns></returns>
        private PageWireNoElement CreateWireNoElement(PageWireNo wireNo, WireElement elem, int num, string numberString)
        {
            //辞書作成
            if (!wireNo.DictWireNoElement.ContainsKey(numberString))
            {
                // The first caller for a key fixes its WireNumber. Later callers with the same key
                // reuse the entry and only add their element's symbol handle.
                wireNo.DictWireNoElement.Add(numberString, new PageWireNoElement()
                {
                    WireNumber = num,
                });
            }
            PageWireNoElement wireNoElement = wireNo.DictWireNoElement[numberString];
            // Elements without a symbol add nothing here, so a group with no handles gets a new
            // symbol in ExecuteEachElementInfo.
            if (!string.IsNullOrEmpty(elem.GetWireNoSymbolHandle()))
            {
                wireNoElement.WireNoHandle.Add(elem.GetWireNoSymbolHandle());
            }
            return wireNoElement;
        }

        /// <summary>
        /// 線別に処理を行う
        /// </summary>
        /// <param name="workDb"></param>
        /// <param name="wire"></param>
        /// <param name="wireNumber"></param>
        /// <returns></returns>
        private int ProcessEachWire(DBConnection workDb, Wire wire, int wireNumber)
        {
            //取得した配線を正規化
            var pageWires = wire.GetAsPageWires();

            // Files every element of one wire, on each target page it touches, under a single
            // number. Returns the number to use for the next wire.
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("Element Count={0}", pageWires.Count());

            //使用されているか判別が付くようにnull
            int number = -1;
            string prefix = "";
            string suffix = "";
            int digits = -1;
            int countup = -1;
            // number -1 means no stored number was found, and useWorkNum records whether any
            // element was filed.
            bool useWorkNum = false;

            // 再採番時に連番情報を引き継ぐため取得しておく
            if (!this.IsReset)
            {
                // When keeping numbers, the first element that already points to a symbol supplies
                // the stored number, affixes, digits and base for the whole wire. If the lookup
                // fails, number stays -1 and the wire gets a new number.
                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番情報取得開始");
                // このwire要素に線番が設定されていたら
                WireElement segInfo = wire.GetElements().FirstOrDefault(dat => !string.IsNullOrEmpty(dat.GetWireNoSymbolHandle()));
                if (segInfo != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("対象線番 {0}[{1}]", segInfo.Handle, wire.GetType().Name);
                    //DBから連番の際に使用する情報を取得
                    if (!GetWorkDbWireNo(workDb, segInfo.PageNodeId, segInfo.GetWireNoSymbolHandle(), ref number, ref prefix, ref suffix, ref digits, ref countup))
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("DBからの情報取得に失敗。PageNoId={0}:Handle={1}", segInfo.PageNodeId, segInfo.Handle);
                    }
                }

                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番情報取得完了");
            }

            foreach (KeyValuePair<long, PageWire> pageWireEntry in pageWires)
            {
                // Pages outside the target list are ignored, so a wire lying only on such pages
                // files nothing and does not consume a number.
                if (!this.targetPageIds.Exists((NodeId nodeId) => { return nodeId.Id == pageWireEntry.Key; }))
                {
                    continue;
                }

                // 取得した正規化配線に対して処理を行う
                foreach (WireElement elem in pageWireEntry.Value.GetElements())
                {
                    //辞書で線番探索
                    if (!dictNoWire.ContainsKey(elem.PageNodeId))
                    {
                        dictNoWire.Add(elem.PageNodeId, new PageWireNo() { PageNoId = elem.PageNodeId });
                    }

                    PageWireNo pageNo = dictNoWire[elem.PageNodeId];
                    PageWireNoElement eleNo = null;
                    // When renumbering, number is never set, so every wire takes the new-number
                    // branch. Existing symbols are still found through CreateWireNoElement's
                    // handle set and updated in place.
                    if (number >= 0)
                    {
                        //既に線番が設定されているためその値を利用
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("既存情報から線番作成開始");

                        // The key uses the stored base, which may differ from the project's
                        // Countup.
                        string numberString = prefix + CmdSenbanBase.ConvertNumberToDisplay(countup, number) + suffix;
                        eleNo = this.CreateWireNoElement(pageNo, elem, number, numberString);
                        eleNo.Prefix = prefix;
                        eleNo.Suffix = suffix;
                        eleNo.Digits = digits;

                        EVNETOApp.SystemManager.Instance.LOGGER.Info("既存情報から線番作成完了");
                    }
                    else
                    {
                        //新たに線番を作成
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("新たに線番作成開始");

                        string numberString = projectStyle.Prefix + CmdSenbanBase.ConvertNumberToDisplay(projectStyle.Countup, wireNumber) + projectStyle.Suffix;
                        eleNo = this.CreateWireNoElement(pageNo, elem, wireNumber, numberString);
                        eleNo.Prefix = projectStyle.Prefix;
                        eleNo.Suffix = projectStyle.Suffix;
                        eleNo.Digits = projectStyle.Digits;

                        EVNETOApp.SystemManager.Instance.LOGGER.Info("新たに線番作成完了");
                    }

                    useWorkNum = true;

                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("   Page={0} : Handle={1} : Number={2} : Prefix={3} : Suffix={4}",
                        elem.PageNodeId, elem.Handle, eleNo.WireNumber, eleNo.Prefix, eleNo.Suffix);

                    // 辞書に対象の要素の情報を追加
                    eleNo.ListWireElement.Add(elem);
                }
            }

            // 既に線番が付与されていない場合
            if (number < 0 & useWorkNum)
            {
                // 次回の付与に使用する線番を更新
                wireNumber++;
            }

            // Example: with wireNumber 10, a new-number wire on target pages 1 and 2 puts both
            // pages' elements under the key for 10 and returns 11. A wire with a stored number, or
            // with no target page, returns 10.
            return wireNumber;
        }

        /// <summary>
        /// 確定線番を取得。
        /// </summary>
        /// <param name="workDb"></param>
        /// <returns></returns>
        private static ISet<EVNETOObjId> GetKakuteiWireNoSet(DBConnection workDb)
        {
            // Loads the confirmed wire-number ids. The HashSet collapses duplicates and serves the
            // Contains checks in IsKakuteiWire.
            EVNETOApp.SystemManager.Instance.LOGGER.Info("確定線番のISet<EVNETOObjId>を取得開始");

            WireNoSymbolTableData wireNoTable = new WireNoSymbolTableData();
            var kakuteiHandles = wireNoTable.QueryKakuteiWireNo(workDb);

            HashSet<EVNETOObjId> kakuteiSet = new HashSet<EVNETOObjId>();
            kakuteiSet.UnionWith(kakuteiHandles);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("確定線番のISet<EVNETOObjId>を取得完了");

            return kakuteiSet;
        }

        /// <summary>
        /// Page-and-handle ids of every watari symbol, used by IsWatariOnly.
        /// </summary>
        private static ISet<EVNETOObjId> GetAllWatariSymbolSet(DBConnection workDb)
        {
            WatariSymbolTableData watariTable = new WatariSymbolTableData();
            return watariTable.QueryAllPageHandles(workDb);
        }

        /// <summary>
        /// Each element is keyed by its page and its wire-number symbol handle. A match with any
        /// confirmed id excludes the whole wire, and a wire with no symbol handles is never treated
        /// as confirmed.
        /// </summary>
        private static bool IsKakuteiWire(ISet<EVNETOObjId> kakuteiSet, Wire wire)
        {
            var wireNoSymbolHandles = wire.GetWireNoSet();
            if (wireNoSymbolHandles == null || !wireNoSymbolHandles.Any())
            {
                return false;
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線要素を取得、重複を削除開始");
            IEnumerable<EVNETOObjId> wireIds = wire.GetElements().Select(elem => new EVNETOObjId(elem.PageNodeId, elem.GetWireNoSymbolHandle())).Distinct();
            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線要素を取得、重複を削除完了");

            return wireIds.Any(kakuteiSet.Contains);
        }

        /// <summary>
        /// Unlike IsKakuteiWire, elements are keyed by their own handle. Returns true only when
        /// every element is a watari symbol, and also for a wire with no elements.
        /// </summary>
        private static bool IsWatariOnly(ISet<EVNETOObjId> watariSet, Wire wire)
        {
            return wire.GetElements().Select(elem => new EVNETOObjId(elem.PageNodeId, elem.Handle)).All(watariSet.Contains);
        }
    }
}
