/*
 * Deletes the user's selected drawing elements from the current page and keeps wiring data
 * consistent afterwards. The affected elements are wire segments, circuit and device symbols,
 * wire-number symbols and their copies, location symbols, cabinets and boards. OnCommand collects
 * the selection and runs DeleteSymbol inside one page transaction. DeleteSymbol sorts each object
 * into a category, moves wire numbers onto surviving copies, erases cabinets and boards, rewires
 * jump segments, trims shields, runs UpdateWireInfos and then DeleteSegments, runs the symbol
 * executors, and erases the collected entities last. It returns the handles of every modified wire
 * element, which OnCommand uses to redraw nodes, refill wire information and update connected
 * pages. When the command cannot initialise or there is no current page, DefaultDelete falls back
 * to a plain erase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Cabinet;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Reactor;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// OnCommand must assign _pageInfo and filterValues before DeleteSymbol or its helpers run,
    /// because every helper reads both.
    /// </summary>
    public class CmdDelete : Common.Page.PageCommand
    {
        /// <summary>
        /// Lock-layer filter values taken from the database in OnCommand. They are handed to every
        /// EditorWireCreator, the SegmentTrimTool, the node renderer and the wire info updater, so
        /// that objects on locked layers are kept out of the drawing searches.
        /// </summary>
        private IEnumerable<TypedValue> filterValues;


        /// <summary>
        /// 配線情報の更新を行う。
        /// 本処理実施により、使用しない線番情報はクリアされる。線番属性はシンボル側に保持しているので、
        /// 処理対象セグメントの削除は下流側のセグメントには影響しないものとする。
        /// </summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="ed">エディタ</param>
        /// <param name="delSegments">削除を行うセグメント</param>
        /// <returns>渡りシンボルのリスト</returns>
        private IEnumerable<WireElement> UpdateWireInfos(Transaction tr, Database db, Editor ed,
            IEnumerable<Segment> delSegments)
        {
            // Handles of every segment being deleted, primary or not. The SearchWire callback
            // below uses them to keep deleted segments out of each connected group.
            var delHandles = new HashSet<string>();

            // 削除される予定の配線上の線番情報
            var delWireNoInfos = new Dictionary<string, WireNoSymbol>();

            // 先に削除セグメントのプライマリフラグを落としておく
            foreach (var delSegment in delSegments)
            {
                // The handle is recorded before the primary check, so non-primary segments are
                // excluded from the searches as well.
                delHandles.Add(delSegment.Handle);
                if (!delSegment.IsWireNoPrimary)
                    continue;

                // この処理では、渡りタイプのシンボルであって配線属性を持たないものを探す必要がある。
                // そのため、先に配線属性を削除しておく
                var wireNoSymbol = delSegment.GetWireNoSymbol(tr, db);
                // When the symbol cannot be found, the segment keeps its primary flag and adds no
                // entry to delWireNoInfos, so its number takes no part in the transfer logic
                // below.
                if (wireNoSymbol == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("プライマリのセグメントの線番シンボルがnull、スキップ : handle={0}", delSegment.Handle);
                    continue;
                }

                // Entries are keyed by wire-number symbol handle, and that key set later seeds
                // processWireNoResults.
                delWireNoInfos.Add(wireNoSymbol.Handle, wireNoSymbol);

                // 削除予定のセグメントの線番フラグを落とす
                delSegment.IsWireNoPrimary = false;
                // The cleared flag is saved so that a later reload of this segment no longer
                // reports it as primary.
                delSegment.AppSave(tr, db);
            }
            /*
             * 処理対象の線番情報を持つ配線を特定する。
             * 削除セグメントと繋がっていないセグメントは条件分岐する段階で除外する。
             */
            var wireCreator = new EditorWireCreator(tr, db, ed, _pageInfo.Id.Id, filterValues);

            var touchedWires = new List<WireElement>();

            var joinHandles = new List<string>();
            foreach (var segment in delSegments)
            {
                // Neighbours are gathered for every deleted segment, so a handle shared by two
                // deleted segments appears twice until the Distinct below removes it.
                joinHandles.AddRange(wireCreator.GetConnection(db, segment.Handle,true));
            }
            // Distinct
            joinHandles = joinHandles.Distinct().ToList();

            // 削除要素自体は除く
            joinHandles.RemoveAll(h => delSegments.Any(s => s.Handle == h));

            // When the deleted segments touch nothing else, touchedWires stays empty, the main
            // loop does nothing, and an empty list is returned.
            if (joinHandles.Any())
            {
                // 削除要素と繋がっている配線要素を列挙
                var factory = new PageObjectFactory(tr, db, _pageInfo.Id.Id);
                // A handle that does not resolve to a wire element (GetWireElement returns null)
                // is skipped silently.
                foreach (var h in joinHandles)
                {
                    var objId = DwgInfoUtils.ToObjectId(db, h);
                    var elem = factory.GetWireElement(objId);
                    if (elem != null)
                        touchedWires.Add(elem);
                }
            }

            // 配線を左上からソート
            var order = _pageInfo.StyleType.NumberOrder.ToEnum();
            // The sort fixes which group claims a transferred number first. For example, if groups
            // A and B both referenced number N from a deleted primary segment, whichever sorts
            // first becomes N's new primary holder, and the other has its number cleared.
            touchedWires.Sort((src, dst) => EVNETO.PageObject.OrderInPageExt.CompareOrder(order, src, dst));

            // 線番情報をクリアした渡りシンボル
            var processWireNoSymbols = new List<WireElement>();
            // Every wire number taken from a deleted primary segment starts as false. An entry
            // turns true once some surviving group still reaches a primary or is given a new one.
            var processWireNoResults = delWireNoInfos.ToDictionary(entry => entry.Key, entry => false);

            // 配線情報を調べて、削除対象になる線番を保持しているものがあったら、処理を行う
            var updatedWires = new HashSet<string>();
            foreach (var touchedWire in touchedWires)
            {
                // This touched wire was already collected into an earlier group, so its number has
                // already been kept, moved or cleared.
                if (updatedWires.Contains(touchedWire.Handle))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("隣接配線要素：配線情報更新済み、処理スキップ : handle={0}", touchedWire.Handle);
                    continue;
                }

                // 連結した配線要素の線番属性に使われている線番を保持しておく
                var refWireNoHandle = touchedWire.GetWireNoSymbolHandle();
                // An element that references no wire-number symbol has nothing to keep, transfer
                // or clear.
                if (refWireNoHandle == null)
                {
                    // nullの場合は線番スキップ
                    SystemManager.Instance.LOGGER.InfoFormat("隣接配線要素：配線情報無し、処理スキップ : handle={0}", touchedWire.Handle);
                    continue;
                }

                var hasPrimary = false;
                var connectedWires = new List<WireElement>();
                // The callback returns false for deleted handles and never collects them. For
                // handles already visited it returns true without collecting them again. Every
                // other element is marked as visited and added to connectedWires.
                wireCreator.SearchWire(touchedWire, elem =>
                {
                    var h = elem.Handle;
                    // MEMO : 削除予定のハンドルが連結していても無視しても良い
                    if (delHandles.Contains(h))
                        return false;

                    if (updatedWires.Contains(h))
                    {
                        SystemManager.Instance.LOGGER.DebugFormat("配線情報更新済みセグメント、スキップ : handle={0}", h);
                        return true;
                    }
                    updatedWires.Add(h);

                    // プライマリの線番を持つセグメントを探す
                    if (elem is Segment segment && segment.IsWireNoPrimary)
                        hasPrimary = true;

                    connectedWires.Add(elem);

                    // 参照している線番シンボルの異常チェック
                    if (elem.GetWireNoSymbolHandle() != refWireNoHandle)
                        SystemManager.Instance.LOGGER.WarnFormat("連結した配線上で異なる線番ラベルを参照しています : wireNoHandle={0}-{1}", refWireNoHandle, elem.GetWireNoSymbolHandle());

                    return true;
                });

                // プライマリの線番を持つセグメントを発見
                if (hasPrimary)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("プライマリの線番を持つ配線、更新処理不要 : count={0}", connectedWires.Count());
                    // 連結した他の配線からプライマリ配線が到達できるのであれば更新しない
                    processWireNoResults[refWireNoHandle] = true;
                    continue;
                }

                // This branch runs only while the number still has no holder. The first Segment in
                // SearchWire's visit order becomes the new primary, and the rest of the group
                // keeps the reference. A group that contains no Segment falls through and is
                // cleared.
                if (processWireNoResults.ContainsKey(refWireNoHandle) && processWireNoResults[refWireNoHandle] == false)
                {
                    var needContinue = false;
                    foreach (var connectedWire in connectedWires)
                    {
                        // プライマリを持っているか
                        if (!(connectedWire is Segment connectedSegment))
                            continue;

                        SystemManager.Instance.LOGGER.InfoFormat("プライマリ線番配線移行 : wireNoHandle={0}, segmentHandle={1}", refWireNoHandle, connectedSegment.Handle);

                        // プライマリに挿げ替えてループを抜け、残っている配線については消えていく線番をクリアする
                        connectedSegment.IsWireNoPrimary = true;
                        connectedSegment.AppSave(tr, db);

                        processWireNoResults[refWireNoHandle] = true;
                        needContinue = true;
                        break;
                    }

                    // After a successful hand-over the group is left as it is; only groups that
                    // received no primary reach the clearing loop below.
                    if (needContinue)
                        continue;
                }

                // 連結した配線要素の線番シンボルをクリアする
                var clearCount = 0;
                // This point is reached by groups whose number is not from a deleted primary, or
                // whose number was already claimed by an earlier group. Their reference is set to
                // null and each element is saved through its Symbol base.
                foreach (var connectedWire in connectedWires)
                {
                    connectedWire.SetWireNoSymbol(tr, db, null);
                    ((Common.Symbol.Symbol)connectedWire).AppSave(tr, db);

                    clearCount++;

                    // 渡りタイプかどうか
                    if (!string.IsNullOrEmpty(connectedWire.GetSignalCode()))
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("線番情報クリア対象渡りシンボル : handle={0}, signalCode={1}", connectedWire.Handle, connectedWire.GetSignalCode());
                        processWireNoSymbols.Add(connectedWire);
                    }
                }

                SystemManager.Instance.LOGGER.InfoFormat("線番情報クリア: count={0}", clearCount);
            }

            // 線番情報をクリアした渡りタイプのシンボルのリストを返す
            return processWireNoSymbols;
        }

        /// <summary>
        /// セグメント削除に伴って、線番の付け替えが必要か判定し、削除対象の線番情報と線番コピーを受けるものがあれば線番付け替えを行う
        /// </summary>
        /// <param name="tr">入力データベースのトランザクションオブジェクト</param>
        /// <param name="db">入力データベースのデータベースオブジェクト</param>
        /// <param name="ed">入力データベースのエディタオブジェクト</param>
        /// <param name="aryWireNoDel">処理上削除予定の線番(伝搬処理の後に使います)、先頭に追加するので、渡りシンボル等も追加</param>
        /// <param name="aryWireNoCloneDel">処理上削除予定の線番コピー、削除されるセグメントから伸びているもの</param>
        /// <param name="aryEntity">処理で削除するエンティティを追加するための一時リスト</param>
        /// <returns>線番の位置を変更した場合は True</returns>
        private bool CheckAndReplaceWireNoForSegments(
            Transaction tr, Database db, Editor ed, List<WireNoSymbol> aryWireNoDel,
            List<WireNoCloneSymbol> aryWireNoCloneDel, List<Entity> aryEntity)
        {
            // Wire-number symbols that are being deleted are moved to the position of one of their
            // copies, so the number survives as long as a copy survives.
            SystemManager.Instance.LOGGER.Debug("セグメントに対する線番シンボル付け替えチェック処理 - START");

            // 図面内に存在する全ての線符番号コピーシンボルを取得する
            var aryWireNoClone = WireNoUtils.GetAllWireNoCloneSymbols(tr, db, ed);
            // When the drawing has no copies at all, the method returns false and leaves
            // aryWireNoDel untouched, so every scheduled number is deleted later.
            if (!aryWireNoClone.Any())
            {
                SystemManager.Instance.LOGGER.Debug("セグメントに対する線番シンボル付け替えチェック処理 - 不要、中断");
                return false;
            }

            // 処理しなかった線番情報を格納する変数
            var oldWireNoSymbol = new List<WireNoSymbol>();

            // 削除予定されている線符番情報の数だけ処理を実施する
            foreach (var wireNoDel in aryWireNoDel)
            {
                // 削除予定の線符シンボルハンドルを持つ線符番コピーを格納する
                var aryClone = WireNoUtils.SelectCloneSymbols(wireNoDel.Handle, aryWireNoClone, aryWireNoCloneDel);

                // 参照しているものがなければ次の線番シンボルへ
                if (aryClone == null || !aryClone.Any())
                {
                    // A number with no usable copy stays scheduled, so
                    // MoveExecutor.DeleteWireNoSymbol removes it at the end of DeleteSymbol.
                    oldWireNoSymbol.Add(wireNoDel);
                    continue;
                }

                SystemManager.Instance.LOGGER.DebugFormat("線番コピーシンボル有り、線番シンボル移行実行 : numOfClones={0}", aryClone.Count());

                // 線符番号コピー情報から線符番情報（新規作成）
                var wireClone = aryClone.First();
                var wireNoSym = wireClone.CreateWireNoSymbolFromClone(tr, db, ed.CurrentUserCoordinateSystem, wireNoDel, _pageInfo.Id.Id);

                SystemManager.Instance.LOGGER.InfoFormat("線番シンボル移行 : handle={0} => {1} (pos={2})", wireNoDel.Handle, wireNoSym.Handle, wireNoSym.GetPosition());

                // コピー線番シンボル配線関係更新
                foreach (var cloneSymbol in aryClone)
                {
                    // Every remaining copy, not just the promoted one, is re-pointed to the new
                    // symbol's handle.
                    cloneSymbol.SourceWireNoHandle = wireNoSym.Handle;
                    cloneSymbol.AppSave(tr, db);
                }

                // Wire elements referencing the old symbol are switched to the new one; the
                // promoted copy's target segment handle is passed along with them.
                var replaceCount = WireNoUtils.ReplaceWireNoForWireElements(tr, db, _pageInfo.Id.Id, ed, wireNoDel, wireNoSym, wireClone.TargetSegmentHandle);

                SystemManager.Instance.LOGGER.InfoFormat("セグメントに対する線番シンボル付け替え : count={0}", replaceCount);

                // 線符番号の実体と元シンボルを削除リストに格納
                aryEntity.Add(wireNoDel.GetBlockReference(tr, db));
                aryEntity.Add(wireClone.GetBlockReference(tr, db));
            }

            // 処理しない線符番情報を返す
            aryWireNoDel.Clear();
            aryWireNoDel.AddRange(oldWireNoSymbol);
            return true;
        }

        /// <summary>
        /// 対象のエンティティを図面上から削除する
        /// </summary>
        /// <param name="tr">削除処理で使用するトランザクション</param>
        /// <param name="db">削除処理を行う対象データベース</param>
        /// <param name="ed">図面検索等で使用するエディタ</param>
        /// <param name="targets">削除前の対象object id一覧</param>
        /// <param name="resultSegmentHandles">削除処理実施後に配線属性情報を適切に更新する必要があるセグメントのハンドル値</param>
        /// <returns>削除に失敗した場合は False</returns>
        private bool DeleteSymbol(Transaction tr, Database db, Editor ed, ObjectId[] targets, ref IEnumerable<string> resultSegmentHandles)
        {
            SystemManager.Instance.LOGGER.Info("Start");

            // The reactor supplies the object ids of cabinet shapes and inner boards, which are
            // used to recognise those targets below.
            var factory1 = EVNETOPageObjectManager.Instance.GetReactor(db);

            var pageNodeId = _pageInfo.Id.Id;
            var cabinetIds = factory1.GetCabinetShapes(true);
            var boardIds = factory1.GetInnerBoards(true);

            var arySegment = new List<Segment>();
            // Executors for circuit and device symbols; they run after the segment deletion, in
            // sorted order.
            var aryExecutor = new List<DeleteExecutor>();

            var aryWireNoDel = new List<WireNoSymbol>();         // 処理上削除予定の線番
            var aryWireNoCloneDel = new List<WireNoCloneSymbol>();   // 処理上削除予定の線番コピー
            // Entities here are erased only at the very end, after the executors and the
            // wire-number deletion have finished with them.
            var aryEntity = new List<Entity>();         // 削除したい図面要素を保持

            // boundaryの削除に伴う形状変更は、別途追加する
            var aryBoundary = new List<CircuitSymbol>();

            var factory = new PageObjectFactory(tr, db, _pageInfo.Id.Id);

            // One trim tool is shared by all symbol and segment executors.
            var trimer = new SegmentTrimTool(filterValues);

            // 盤と盤要素の削除
            var delCabinetIds = new List<ObjectId>();
            var delBoardIds = new List<ObjectId>();

            // Each id goes into the first category it matches, in this order: cabinet, board, page
            // symbol, segment, wire number, wire-number copy, location symbol, and finally a plain
            // entity.
            foreach (var objectId in targets)
            {
                // 盤の削除
                if (cabinetIds.Contains(objectId))
                {
                    delCabinetIds.Add(objectId);
                    continue;
                }

                // 盤要素の削除
                if (boardIds.Contains(objectId))
                {
                    delBoardIds.Add(objectId);
                    continue;
                }

                // シンボル
                var symbol = factory.GetPageSymbol(objectId);
                if (symbol != null)
                {
                    if (symbol is CircuitSymbol circuitSymbol)
                    {
                        // Boundary symbols reached through a deleted location are later given the
                        // same executor type, unless they are already listed here.
                        var executor = new CircuitSymbolDeleteExecutor(circuitSymbol, _pageInfo, trimer);
                        aryExecutor.Add(executor);

                        // 結線用表がある場合は削除対象に含める
                        if (circuitSymbol.HasContactTable())
                        {
                            var tblSym = ContactTableSymbol.GetSymbol(tr, db, circuitSymbol.TableHandle);
                            if (tblSym != null)
                            {
                                var id = tblSym.GetObjectID(db);
                                // The table entity is opened for read here; the final erase loop
                                // upgrades it to write.
                                if (tr.GetObject(id, OpenMode.ForRead) is Entity tblEntity)
                                    aryEntity.Add(tblEntity);
                            }
                        }

                        continue;
                    }
                    
                    if (symbol is DeviceSymbol deviceSymbol)
                    {
                        var executor = new DeviceSymbolDeleteExecutor(deviceSymbol, trimer);
                        aryExecutor.Add(executor);
                        continue;
                    }
                    // Page symbols that are neither circuit nor device symbols are not executed
                    // and are erased with the other shapes.
                    var symEntity = tr.GetObject(objectId, OpenMode.ForRead) as Entity;
                    if (symEntity != null)
                        aryEntity.Add(symEntity);
                    continue;
                }

                // セグメント
                if (factory.GetWireElement(objectId) is Segment segment)
                {
                    arySegment.Add(segment);
                    continue;
                }

                var wireNo = new WireNoSymbol(objectId);
                // A wire number that loads successfully is removed either by
                // CheckAndReplaceWireNoForSegments or by MoveExecutor.DeleteWireNoSymbol, never
                // through the plain erase path.
                if (wireNo.AppLoad(tr, db))
                {
                    // 線符番
                    aryWireNoDel.Add(wireNo);
                    continue;
                }

                var wireNoClone = new WireNoCloneSymbol(objectId);
                if (wireNoClone.AppLoad(tr, db))
                {
                    // 線符番号コピー
                    aryWireNoCloneDel.Add(wireNoClone);
                    continue;
                }

                var location = new LocationSymbol(objectId);
                // A location symbol does not hit a continue, so after its boundary symbols are
                // updated and collected it also falls through to be erased as an entity.
                if (location.AppLoad(tr, db))
                {
                    // ローケーションシンボル
                    var factLoc = new LocationFactory();
                    // 紐づく境界シンボルの操作
                    factLoc.ChangeSymbolFromLocationDelete(tr, db, _pageInfo.Id.Id, location, _pageInfo.Location);

                    var aryBoundaryRel = location.GetRelatedBoundarySymbols(tr, db, ed, _pageInfo.Id.Id);
                    if (aryBoundaryRel != null)
                        aryBoundary.AddRange(aryBoundaryRel);
                }

                // シンボル等、線上に配置されていないシンボルは、ここで削除してしまう
                var e = tr.GetObject(objectId, OpenMode.ForRead) as Entity;
                if (e != null)
                    aryEntity.Add(e);
            }

            // 線符番号コピーシンボルの図面要素を登録
            if (aryWireNoCloneDel.Any())
                aryEntity.AddRange(aryWireNoCloneDel.Select(clone => clone.GetBlockReference(tr, db)));

            // This runs before any segment or symbol executor, so wire elements already point at
            // the relocated numbers while the wiring is changed.
            if (aryWireNoDel.Any())
            {
                // セグメントに対する線番シンボル付け替えチェック処理
                CheckAndReplaceWireNoForSegments(tr, db, ed, aryWireNoDel, aryWireNoCloneDel, aryEntity);
            }

            if (aryBoundary.Any())
            {
                // コネクタの削除で影響のある境界シンボルが抜けていた場合は追加する
                foreach (var boundarySymbol in aryBoundary)
                {
                    // A boundary that was itself selected already has an executor, so a second one
                    // is not added.
                    if (aryExecutor.Any(ex => ex.symbol.Handle == boundarySymbol.Handle))
                        continue;

                    aryExecutor.Add(new CircuitSymbolDeleteExecutor(boundarySymbol, _pageInfo, trimer));
                }
            }

            // 盤の実図での削除（コントロール要素の更新）。盤要素はコントロール要素の情報を元に削除するので、シェープを先に削除する。
            if (delCabinetIds.Any() || delBoardIds.Any())
            {
                var factory1Man = CabinetManager.GetManager(factory1.ProjectDBPath, true);

                // 削除予定ターゲットを紐づく盤と盤要素を探して、実図のデータを削除する
                var cabinets = from x in factory1Man.CabinetShapes
                    where x.PageNodeId == pageNodeId
                    select x;

                // All boards of the page's cabinets are flattened into one sequence, to be matched
                // against the selected board ids.
                IEnumerable<InnerBoard> delBoards = from x in cabinets from y in x select y;

                // ダミー盤に紐づくものを加える
                var dummyCabinet = factory1Man.CabinetShapes.FirstOrDefault(x => x.IsDummy);
                // Boards on the dummy cabinet are included only when they belong to this page.
                if (dummyCabinet != null)
                    delBoards = delBoards.Union(dummyCabinet.Where(bd => bd.PageNodeId == pageNodeId));

                // 削除する盤
                var delCabinets = cabinets
                    .Where(x => delCabinetIds.Contains(DwgInfoUtils.ToObjectId(db, x.Handle)))
                    .ToList();

                var list = delBoards
                    .Where(x => delBoardIds.Contains(DwgInfoUtils.ToObjectId(db, x.Handle)))
                    .ToList();

                // 盤要素は、削除する盤の中にあるものは除く。
                list.RemoveAll(x => delCabinets.Any(c => c.Contains(x)));

                // 盤要素の削除
                list.ForEach(x => CmdCabinet.EraseBoard(x, db));

                // 分電盤の削除
                delCabinets.ForEach(x => CmdCabinet.EraseCabinet(x, db));
            }

            {
                // Jump handling only takes effect when at least one selected segment is a jump
                // segment.
                var wireCreator = new EditorWireCreator(tr, db, ed, _pageInfo.Id.Id, filterValues);

                // 削除対象のセグメントが接続している配線セグメントを取得する
                var connectedSegments = new List<List<Segment>>();

                // ジャンプセグメント
                var jumpSegments = arySegment.Where(s => s.IsJumpSegment).ToList();
                if (jumpSegments.Any())
                {
                    arySegment.RemoveAll(s => jumpSegments.Contains(s));

                    foreach (var seg in arySegment)
                    {
                        // 対象セグメントと繋がっている配線を削除し、ジャンプ元to先を紐づける
                        if (!connectedSegments.SelectMany(x => x).Any(s => s.Handle == seg.Handle))
                        {
                            connectedSegments.Add(CmdJumpSymbol.GetConnectedWires(seg, wireCreator));
                        }
                    }

                    arySegment = connectedSegments.SelectMany(x => x).ToList();

                    // Jumps that are already inside a collected wire are deleted as ordinary
                    // segments; only the remaining ones are rewired below.
                    jumpSegments.RemoveAll(j => arySegment.Contains(j));

                    foreach (var jump in jumpSegments)
                    {
                        // [ジャンプ先 ----- NULL NULL ----- ジャンプ元]の形の場合に、ジャンプ先が参照しているセグメントをジャンプ元に挿げ替える
                        jump.AppLoad(tr, db);

                        var segFrom = jump.GetFromSegment(tr, db);
                        var segTo = jump.GetToSegment(tr, db);

                        // A jump without both ends is left as it is and not deleted.
                        if (segFrom == null || segTo == null)
                            continue;

                        // A primary flag on the source end is moved to the target end, so the
                        // number's holder survives segFrom's deletion.
                        if (segFrom.IsWireNoPrimary)
                            segTo.IsWireNoPrimary = true;

                        // segTo is re-anchored at segFrom's from-point, closing the gap the jump
                        // bridged.
                        segTo.SetPoints(tr, db, segFrom.GetFromPoint());
                        segTo.AppSave(tr, db);

                        // All arcs carrying Segment xdata are selected from the drawing, not only
                        // from filtered layers. Each one whose to-handle was segFrom, other than
                        // the jump itself, is redirected to segTo.
                        var typeValue = new TypedValue((int)DxfCode.Start, RXObject.GetClass(typeof(Arc)).DxfName);
                        var appValue = new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(Segment).Name);
                        var typeFilter = new SelectionFilter(new[] { typeValue, appValue });

                        var result = ed.SelectAll(typeFilter);
                        if (result.Status == PromptStatus.OK)
                        {
                            foreach (var id in result.Value.GetObjectIds())
                            {
                                if (id == jump.GetObjectID(db))
                                    continue;

                                // 対象シンボル取得
                                var dstSym = new Segment(id, segTo.PageNodeId);
                                if (!dstSym.AppLoad(tr, db))
                                    continue;

                                if (dstSym.GetToHandle() != segFrom.Handle)
                                    continue;

                                // 接続先更新
                                if (!dstSym.SetToSegment(segTo))
                                    continue;

                                // アプリケーション情報の保存
                                dstSym.AppSave(tr, db);
                            }
                        }

                        // 削除するセグメントの中にジャンプ元が存在したら、ジャンプ先のセグメントを加えておく
                        if (arySegment.Any(s => s.Handle == segFrom.Handle))
                            arySegment.Add(segTo);

                        // The jump and segFrom are marked deleted and saved.
                        jump.Delete();

                        jump.AppSave(tr, db);

                        segFrom.Delete();

                        segFrom.AppSave(tr, db);
                    }

                    // Every segment is reloaded so the saved changes above are reflected before
                    // the shield and wire-info steps.
                    arySegment.ForEach(s => s.AppLoad(tr, db));
                }
            }

            // Shield wire lists drop deleted segments. For example, a shield over w1, w2 and w3
            // with w2 deleted is saved with w1 and w3, and a shield whose wires are all deleted is
            // erased.
            if (arySegment.Any())
            {
                var reactor = EVNETOPageObjectManager.Instance.GetReactor(db);
                var shieldIds = reactor.GetShields(true);
                foreach (var sid in shieldIds)
                {
                    var c = Shield.LoadFrom(pageNodeId, sid);
                    if (c == null)
                        continue;

                    var keep = c.WireHandles.ToList();
                    keep.RemoveAll(w => arySegment.Any(s => s.Handle == w));
                    if (keep.Count == c.WireHandles.Count())
                        continue;

                    if (!keep.Any())
                    {
                        // シールド削除
                        tr.GetObject(sid, OpenMode.ForWrite).Erase();
                        continue;
                    }

                    // シールド定義情報修正
                    var shield = new Shield(sid, pageNodeId, keep);
                    shield.SaveTo(sid);
                }
            }

            // 配線情報の更新
            UpdateWireInfos(tr, db, ed, arySegment);

            var delTargets = arySegment
                .Select(seg => new SegmentDeleteExecutor(seg, trimer) as DeleteExecutor)
                .ToList();

            // セグメント削除（あくまでも内部的に削除したい要素群からセグメントを抽出し一本の線にマージする）
            if (!DeleteSegments(tr, db, ed, delTargets))
            {
                SystemManager.Instance.LOGGER.Fatal("セグメント削除失敗");
                return false;
            }

            // 左上からコマンドを実行
            var orderEnum = _pageInfo.StyleType.NumberOrder.ToEnum();
            // Multiplying by -1 reverses CompareOrder, so the executors run in the opposite of the
            // page numbering order.
            aryExecutor.Sort((src, dst) => orderEnum.CompareOrder(src.GetSortPosition(), dst.GetSortPosition()) * -1);

            // 削除コマンドが処理した要素全て
            // key=Handle, value=WireElement
            var touchedWires = new Dictionary<string, WireElement>();

            foreach (var executor in aryExecutor)
            {
                // Values is a live view of the dictionary, so each executor sees the elements
                // changed by the executors that ran before it.
                executor.UncommitedWireElements = touchedWires.Values;
                // シンボル削除
                if (!executor.Execute(tr, db, ed))
                {
                    SystemManager.Instance.LOGGER.Fatal("シンボル削除失敗");
                    return false;
                }

                if (executor.ModifiedWireElements != null)
                {
                    foreach (var elem in executor.ModifiedWireElements)
                    {
                        touchedWires[elem.Handle] = elem;
                    }
                }
            }

            // 再描画ノードを更新順に整列
            var wireList = touchedWires.Values.ToList();
            wireList.Sort((src, dst) => EVNETO.PageObject.OrderInPageExt.CompareOrder(orderEnum, src, dst));
            // Assigned only on this success path; on any earlier false return the caller's
            // variable keeps its previous value.
            resultSegmentHandles = wireList.Select(elem => elem.Handle);

            // 線番号
            if (!MoveExecutor.DeleteWireNoSymbol(tr, db, ed, aryWireNoDel, new HashSet<string>()))
            {
                SystemManager.Instance.LOGGER.Fatal("線番削除失敗");
                return false;
            }

            // シェープ（最後に削除する）
            foreach (var entity in aryEntity)
            {
                entity.UpgradeOpen();
                entity.Erase();
            }

            SystemManager.Instance.LOGGER.Info("End true");
            return true;
        }


        /// <summary>
        /// セグメントをまとめて削除する
        /// </summary>
        /// <param name="tr">削除処理用のトランザクション</param>
        /// <param name="db">対象のデータベース</param>
        /// <param name="ed">図面検索用のエディタ</param>
        /// <param name="aryExecutor">削除対象のリスト</param>
        private bool DeleteSegments(Transaction tr, Database db, Editor ed, List<DeleteExecutor> aryExecutor)
        {
            // Segments produced by earlier executors; each later executor receives them as merge
            // candidates.
            var margeSegments = new HashSet<Segment>();

            // 削除対象は、ジャンプセグメントを先にしておく
            foreach (var executor in aryExecutor.OrderBy(x => ((Segment)x.symbol).IsJumpSegment ? 0 : 1).Cast<SegmentDeleteExecutor>())
            {
                if (executor == null)
                    continue;

                // マージ対象を削除処理に渡しておく
                executor._margeSegment.AddRange(margeSegments.ToArray());

                if (!executor.Execute(tr, db, ed))
                {
                    SystemManager.Instance.LOGGER.Fatal("セグメント削除失敗");
                    return false;
                }

                // マージ対象のリストを更新する
                var temp = new List<Segment>();
                // Candidates that fail to reload, or that are now marked deleted, are dropped
                // before this executor's updated segments are added.
                foreach (var seg in margeSegments)
                {
                    if (!seg.AppLoad(tr, db))
                        continue;

                    if (seg.IsDeleted)
                        continue;

                    temp.Add(seg);
                }

                // マージ対象のセグメントから消去
                margeSegments.Clear();

                // loadに失敗した場合は含めない
                foreach (var seg in temp)
                {
                    margeSegments.Add(seg);
                }

                // 更新されたマージ対象を追加
                foreach (var seg in executor._updateSegment)
                {
                    margeSegments.Add(seg);
                }
            }

            return true;
        }

        /// <summary>
        /// 標準コマンドの実行
        /// </summary>
        private void DefaultDelete()
        {
            // Fallback used when the page command cannot run: the pick-first selection is erased
            // directly, or else the built-in erase command is started.
            var doc = Application.DocumentManager.MdiActiveDocument;
            var ed = doc.Editor;

            var res = ed.SelectImplied();

            if (res.Status == PromptStatus.OK)
            {
                // SelectionSetが存在する状態ではERASEコマンド実行時に処理に失敗するため、明示的に選択をリセットする
                ed.SetImpliedSelection(new ObjectId[0]);

                var ids = res.Value.GetObjectIds();
                if (ids != null && ids.Any())
                {
                    using (var tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        var lTables = new List<LayerTableRecord>();

                        foreach (var objectId in ids)
                        {
                            // The fourth argument opens entities even on locked layers; the cached
                            // layer check below decides whether each one is erased.
                            var ent = tr.GetObject(objectId, OpenMode.ForWrite, false, true) as Entity;

                            // Layer records are cached so that each layer is opened only once per
                            // run.
                            var lTbl = lTables.FirstOrDefault(l => l.ObjectId == ent.LayerId);
                            if (lTbl == null)
                            {
                                lTbl = tr.GetObject(ent.LayerId, OpenMode.ForRead) as LayerTableRecord;
                                lTables.Add(lTbl);
                            }

                            if (lTbl != null && lTbl.IsLocked)
                                continue;

                            ent.Erase();
                        }
                        tr.Commit();
                    }
                    return;
                }
            }
            // DefaultCommand = ERASE
            doc.SendStringToExecute(".ERASE ", true, false, true);
        }

        /// <summary>
        /// UsePickSet lets a selection made before the command is started be used as the deletion
        /// targets.
        /// </summary>
        [CommandMethod("EVNETO", "SymbolDelete", CommandFlags.UsePickSet)]
        public override void OnCommand()
        {
            UCSReseter ucsReseter = null;

            try
            {
                // If either Init fails or there is no current page, a plain erase is performed
                // instead.
                if (!Init())
                {
                    DefaultDelete();
                    return;
                }

                _pageInfo = SystemManager.Instance.ProjectTreeManager.CurrentPage();
                if (_pageInfo == null)
                {
                    DefaultDelete();
                    return;
                }

                var doc = Application.DocumentManager.MdiActiveDocument;

                // 必ず doc 取得後に UCS を一時的に初期化する
                var ed = doc.Editor;
                // The UCS is reset for the duration of the command and restored by Dispose in the
                // finally block.
                ucsReseter = new UCSReseter(ed);

                // The tracker is obtained before any deletion; its Evaluate call after the edits
                // lists the connected pages that need updating.
                var watariTracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                // ロック対象のレイヤーは図面内処理から除外
                filterValues = doc.Database.GetLockLayersFilterString();

                IEnumerable<string> modifiedSegmentHandles = null;

                // 編集対象を保持する
                var res = ed.SelectImplied();

                // 編集対象が無い場合は対象選択処理を開始する
                if (res.Status == PromptStatus.Error)
                {
                    var selectOption = new PromptSelectionOptions { MessageForAdding = "\nシンボルまたは配線の選択:" };
                    res = ed.GetSelection(selectOption);
                }
                else
                {
                    ed.SetImpliedSelection(new ObjectId[0]);
                }
                
                if (res.Status == PromptStatus.OK)
                {
                    // 図面要素の削除を行い、削除処理が完了したら削除対象要素を格納したハンドルを返します。
                    CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                    {
                        var eIds = tran.GetLockLayerObjectIDs(res.Value.GetObjectIds());
                        
                        // The lambda assigns the captured local through ref. On failure the
                        // variable stays null, and the steps below that depend on it are skipped.
                        if (!DeleteSymbol(tran, db, ed, eIds, ref modifiedSegmentHandles))
                        {
                            Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。", "削除");
                            return false;
                        }
                        return true;
                    });

                    // Nodes are redrawn for the modified handles, in the order DeleteSymbol sorted
                    // them, and then the whole page is refreshed.
                    if (modifiedSegmentHandles != null)
                    {
                        var nodeRenderer = new EVNETO.Command.Helper.WireNodeRenderer(_pageInfo, filterValues, false);
                        nodeRenderer.RenderNodes(doc, modifiedSegmentHandles);
                        nodeRenderer.RefreshNodesInPage(doc);
                    }

                    CmdJumpSymbol.RefreshReferenceHandle(_pageInfo.Id.Id, doc);

                    // 配線情報の更新
                    if (modifiedSegmentHandles != null && modifiedSegmentHandles.Any())
                    {

                        // Wire info is filled or cleared along the modified wires first; a second
                        // transaction then runs the wire-number deletion overload.
                        var updater = new WireInfoUpdater(_pageInfo, filterValues);
                        updater.ExecuteFillOrClear(doc, modifiedSegmentHandles, false);

                        CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                        {
                            MoveExecutor.DeleteWireNoSymbol(tran, db, ed);
                            return true;
                        });
                    }
                }

                // 更新の必要がある図面を取得して、裏図面更新を行う
                var lst = watariTracker.Evaluate();
                if (lst != null)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(doc, null, lst);
                }
            }
            catch (Exception e1)
            {

                // Any exception is logged and shown to the user; the finally block still restores
                // the UCS and calls Exit.
                SystemManager.Instance.LOGGER.Fatal("削除", e1);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "削除", e1.Message);
            }
            finally
            {
                ucsReseter?.Dispose();

                Exit();
            }
        }
    }
}
