/*
 * Places wire numbers on the wires of one drawing page. For a wire with no wire-number symbol it
 * creates one. For a wire that has one, it replaces that symbol with a newly styled one. It adds
 * clone symbols where one wire is picked at several points or is split into groups, and it deletes
 * the replaced symbols. The three public entry points differ only in how they gather segment
 * handles and pick points: crossings with a drawn guide line, picked segments, or picked
 * wire-number and clone symbols. GetSortedWireData resolves those inputs into (handle, point,
 * segment, wire) tuples, and symbols are then created or replaced in that order, so each non-clone
 * symbol takes the next style from the shared style creator in processing order. Replaced symbols
 * are only collected during that pass and are deleted afterwards, all within the caller's
 * transaction.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System.Linq;
using System.Collections.Generic;
using System;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 線番配置（線番の新規生成・更新・削除）を実行するクラスです。
    /// </summary>
    public class WireNoManager
    {
        /// <summary>
        /// Written by ReplaceWireNoSymbol when the replaced symbol was not Kakutei and overwriting
        /// is on; {0} is the old wire number and {1} the new one.
        /// </summary>
        private const string Msg_OverwriteSenban = "\n線番<{0}>を<{1}>に更新しました。";
        /// <summary>
        /// Written by ValidateOverwriteWireNo for every existing symbol met while _isOverwrite is
        /// false; {0} is that symbol's wire number.
        /// </summary>
        private const string Msg_SkipOverwriteSenban = "\n線番<{0}>が配置済みのため、線番配置スキップしました。";

        /// <summary>
        /// Written by ValidateOverwriteWireNo when _skipKakutei is set and the existing symbol is
        /// Kakutei; {0} is its wire number.
        /// </summary>
        private const string Msg_SkipKakuteiSenban = "\n確定線番<{0}>が配置済みのため、線番配置スキップしました。";
        /// <summary>
        /// Written by ReplaceWireNoSymbol whenever the replaced symbol was Kakutei, whatever the
        /// overwrite flag; {0} is the old wire number and {1} the new one.
        /// </summary>
        private const string Msg_OverwriteKakuteiSenban = "\n確定線番<{0}>を<{1}>に更新しました。";

        /// <summary>
        /// Page order used in two places: to sort wires when _usePageOrder is set, and to choose
        /// which segment of an unnumbered separated group receives a clone symbol.
        /// </summary>
        private readonly OrderInPage _order;
        /// <summary>
        /// Base style for the page. InsertAlongAuxiliaryLine positions symbols with a copy of it,
        /// and InsertWireNoForSegments positions them with it directly. It also supplies Rotate,
        /// Radian, TextHeight and Kakutei for newly created symbols.
        /// </summary>
        private readonly StyleLineNumber _pageStyle;
        /// <summary>
        /// Shared style source; each call to NextAndGetStyle in CreateWireNoSymbol or
        /// ReplaceWireNoSymbol advances it, so the processing order of the data decides which style
        /// each symbol gets.
        /// </summary>
        private readonly StyleLineNumberCreator _styleCreator;
        /// <summary>
        /// When true, GetSortedWireData sorts the wires by _order. When false, the guide-line path
        /// sorts by position along the line, and the other paths keep input order.
        /// </summary>
        private readonly bool _usePageOrder;
        /// <summary>
        /// When false, ValidateOverwriteWireNo rejects every existing symbol, so existing wire
        /// numbers are never replaced and only wires without one get a new symbol.
        /// </summary>
        private readonly bool _isOverwrite;
        /// <summary>
        /// Checked only after _isOverwrite has passed; when set, existing symbols whose Kakutei
        /// flag is true are left untouched.
        /// </summary>
        private readonly bool _skipKakutei;

        /// <summary>確定線番上書き判断用</summary>
        public bool? OverWriteKakutei { get; set; }

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="styleCreator">線番配置スタイル生成クラス</param>
        /// <param name="style">線番配置スタイル</param>
        /// <param name="order">順序</param>
        /// <param name="usePageOrder">ページ順序使用フラグ</param>
        /// <param name="isOverwrite">上書きフラグ</param>
        /// <param name="skipKakutei">確定線番上書きスキップフラグ</param>
        public WireNoManager(StyleLineNumberCreator styleCreator, StyleLineNumber style, OrderInPage order, bool usePageOrder, bool isOverwrite, bool skipKakutei)
        {
            // Only stores the arguments; none is checked for null, so a null here fails later at
            // first use.
            _styleCreator    = styleCreator;
            _pageStyle       = style;
            _order           = order;
            _usePageOrder    = usePageOrder;
            _isOverwrite     = isOverwrite;
            _skipKakutei     = skipKakutei;
        }

        /// <summary>
        /// 補助線に沿った線番配置
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="editor">エディタ</param>
        /// <param name="line">補助線</param>
        /// <returns>実際に線番配置を実行した件数</returns>
        public int InsertAlongAuxiliaryLine(Transaction tran, Database db, long pageNodeId, Editor editor, LineSegment3d line)
        {
            // Steps run in a fixed order: select candidates, compute crossing points, order them,
            // resolve wires, place numbers, then delete the replaced symbols and their clones.
            SystemManager.Instance.LOGGER.InfoFormat("補助線に沿った線番配置 -- START -- : pageNodeId={0}", pageNodeId);

            // 選択開始
            SystemManager.Instance.LOGGER.Info("対象の配線選択開始");
            // Returns null both when the selection prompt does not succeed and when it finds
            // nothing, so one null check covers both cases.
            var objIds = SelectIntersectsSegmentIds(editor, line);
            // 0件チェック
            if (objIds == null) 
            {
                // Both early exits return 0 before anything is created or deleted.
                SystemManager.Instance.LOGGER.InfoFormat("交差するセグメント無し、処理終了 -- END -- : pageNodeId={0} line={1}-{2}", pageNodeId, line.StartPoint, line.EndPoint);
                return 0;
            }
            SystemManager.Instance.LOGGER.Info("対象の配線選択完了");

            // 交点の取得
            SystemManager.Instance.LOGGER.Info("線番配置位置の取得開始");
            // The crossing window is the line's bounding box, so it can catch segments that never
            // meet the line; GetIntersectPoints drops those and parallel ones, which can leave the
            // list empty even though objIds was not.
            var values = GetIntersectPoints(tran, db, pageNodeId, objIds, line);
            // Second empty check: candidates were found, but none actually crosses the guide line.
            if (!values.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("交差するセグメント無し、処理終了 -- END -- : pageNodeId={0} line={1}-{2}", pageNodeId, line.StartPoint, line.EndPoint);
                return 0;
            }
            // 順序直接指定時は補助線に沿ってソート
            if (!_usePageOrder)
            {
                // 補助線に沿った順序=始点から終点へ
                var userOrder = line.StartPoint.GetOrderEnumByPoints(line.EndPoint);
                // Orders the crossing points by comparing them with an order derived from the
                // line's start and end points. List.Sort is not stable, so points the comparer
                // calls equal may come out in any order.
                values.Sort((src, dst) => userOrder.CompareOrder(src.Value, dst.Value));
            }
            // With _usePageOrder set, this sort is skipped here, and GetSortedWireData orders by
            // page order instead.
            SystemManager.Instance.LOGGER.Info("線番配置位置の取得完了");

            // 旧線番シンボルと線番スタイルの対応（後続で削除するためのリスト）
            var oldWireNoSymbols = new Dictionary<string, WireNoSymbol>();
            // 線番配置スタイルの生成
            StyleLineNumber newStyle = new StyleLineNumber(_pageStyle);

            // 配線情報の取得
            var data = GetSortedWireData(tran, db, editor, pageNodeId, values);

            // 線番配置
            int count = InsertWireNo(tran, db, pageNodeId, editor, data, newStyle, oldWireNoSymbols);

            // 旧線番シンボル削除
            SystemManager.Instance.LOGGER.Info("旧線番シンボル・線番コピーシンボル削除開始");
            // Runs only after all placements, so the old symbols can still be read while their
            // replacements are built. Besides the collected symbols, it also removes clone symbols
            // whose SourceWireNoHandle names one of them.
            DeleteWireNoSymbolChains(tran, db, editor, oldWireNoSymbols.Values);
            SystemManager.Instance.LOGGER.Info("旧線番シンボル・線番コピーシンボル削除完了");

            // The count covers created symbols, replaced symbols and clones made for repeat picks;
            // deletions are not counted.
            SystemManager.Instance.LOGGER.InfoFormat("補助線に沿った線番配置 -- END -- : pageNodeId={0}, count={1}", pageNodeId, count);
            return count;
        }

        /// <summary>
        /// セグメント選択による線番配置
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="editor">エディタ</param>
        /// <param name="values">ハンドル文字列と座標</param>
        /// <returns>実際に線番配置を実行した件数</returns>
        public int InsertWireNoForSegments(Transaction tran, Database db, long pageNodeId, Editor editor, IEnumerable<KeyValuePair<ObjectId, Point3d>> values)
        {
            // The ObjectIds are turned into handle strings because GetSortedWireData looks
            // segments up by handle string.
            SystemManager.Instance.LOGGER.InfoFormat("セグメント選択による線番配置 -- START -- : pageNodeId={0}", pageNodeId);

            // 旧線番シンボルと線番スタイルの対応（後続で削除するためのリスト）
            var oldWireNoSymbols = new Dictionary<string, WireNoSymbol>();

            // 線番配置
            int count = InsertWireNo(tran, db, pageNodeId, editor,
                GetSortedWireData(tran, db, editor, pageNodeId, values.Select(entry => new KeyValuePair<string, Point3d>(entry.Key.Handle.ToString(), entry.Value))),
                _pageStyle, oldWireNoSymbols);

            // 旧線番シンボル削除
            SystemManager.Instance.LOGGER.Info("旧線番シンボルの削除開始");
            // Only the collected old symbols are deleted here; clone symbols that refer to them
            // are not searched for, unlike in InsertAlongAuxiliaryLine.
            DeleteWireNoBaseSymbols(tran, db, oldWireNoSymbols.Values);
            SystemManager.Instance.LOGGER.Info("旧線番シンボルの削除完了");

            // The returned count is the one from InsertWireNo, and the deletions above do not
            // change it.
            SystemManager.Instance.LOGGER.InfoFormat("セグメント選択による線番配置 -- END -- : pageNodeId={0}, count={1}", pageNodeId, count);
            return count;
        }

        /// <summary>
        /// 9.2 : セグメント選択による線番配置（入力データからの線番の新規生成・更新）
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="editor">エディタ</param>
        /// <param name="data">配線取得データ</param>
        /// <param name="style">線番配置スタイル</param>
        /// <param name="oldWireNoSymbols">旧線番シンボル</param>
        /// <returns>実際に線番配置を実行した件数</returns>
        private int InsertWireNo(Transaction tran, Database db, long pageNodeId, Editor editor, List<Tuple<string, Point3d, Segment, PageWire>> data,
                StyleLineNumber style, Dictionary<string, WireNoSymbol> oldWireNoSymbols)
        {
            // Each tuple is handled in data order. An entry whose wire was replaced is skipped. An
            // entry whose wire already got a new symbol in this pass gets a clone at its pick
            // point. Otherwise the existing symbol is replaced, or a new one is created. Example:
            // entries A1 and A2 on wire A (no symbol) and B1 on wire B (has a symbol). A1 creates
            // a symbol and marks all of A's segments. A2 gets a clone. B1 replaces B's symbol. The
            // count is 3.
            SystemManager.Instance.LOGGER.InfoFormat("セグメント選択による線番配置 -- START -- : pageNodeId={0}", pageNodeId);

            // 処理済みセグメント
            var processedSegments = new Dictionary<string, Segment>();

            // 線番配置した線番シンボル
            var insertedSymbols = new Dictionary<string, Segment>();

            // 線番配置時クリックされたセグメントと線番シンボルの対応関係（セグメントを分離した時にそのセグメントに線番が振られていない場合に、線番コピーシンボルを付与するために生成している）
            var usedSegments = new Dictionary<string, WireNoCloneSymbol>();

            // 変更件数
            int count = 0;

            SystemManager.Instance.LOGGER.Info("線番の挿入、更新開始");

            // The order of data matters: on a wire with no symbol, the first entry reached creates
            // the symbol, and later entries on the same wire only get clones.
            foreach (var entry in data)
            {
                // 座標（挿入用のクリック位置）
                var pos = entry.Item2;

                // セグメント
                var segment = entry.Item3;

                // 配線
                var wire = entry.Item4;

                // 更新済みの場合、処理スキップ
                // （更新済みのセグメントは insertedSymbols のキーに含まれている）
                if (insertedSymbols.ContainsKey(segment.Handle))
                {
                    // ReplaceWireNoSymbol adds every segment of the replaced wire to
                    // insertedSymbols, so any later pick on that wire ends up here.
                    SystemManager.Instance.LOGGER.DebugFormat("線番更新スキップ（線番変更済み） : handle={0}", segment.Handle);
                    continue;
                }

                // processedSegments holds every segment of wires that received a new symbol
                // earlier in this loop.
                if (processedSegments.ContainsKey(segment.Handle))
                {
                    // The stored segment belongs to a wire that now holds the newly created
                    // symbol, which CreateWireNoCloneSymbol reads as the clone's source.
                    var processedSegment = processedSegments[segment.Handle];
                    // コピー線番シンボル生成
                    var wireNo = CreateWireNoCloneSymbol(tran, db, style, processedSegment, pos);
                    // Clones for repeat picks count toward the returned total.
                    count++;
                    // Only the first clone per target segment is recorded; the record stops
                    // AppendWireNoCloneSymbolsForSeparatedWires from adding another clone to that
                    // segment's group.
                    if (!usedSegments.ContainsKey(wireNo.TargetSegmentHandle))
                    {
                        usedSegments.Add(wireNo.TargetSegmentHandle, wireNo);
                    }
                }
                else
                {
                    // A non-null result sends the entry down the replace path; null sends it down
                    // the create path.
                    var wireNo = segment.GetWireNoSymbol(tran, db);
                    // An existing symbol is replaced only if ValidateOverwriteWireNo allows it; a
                    // rejected entry writes a message and is not counted.
                    if (wireNo is not null)
                    {
                        // 線番更新対象（既存の線番シンボルを更新）

                        if (!ValidateOverwriteWireNo(wireNo, editor)) continue;

                        // 旧線番シンボルが削除できるよう記録
                        if (!oldWireNoSymbols.ContainsKey(wireNo.Handle))
                        {
                            // Keyed by handle, so several picks on one symbol record it once for
                            // deletion.
                            oldWireNoSymbols.Add(wireNo.Handle, wireNo);
                        }

                        // 線番更新
                        ReplaceWireNoSymbol(tran, db, editor, wireNo, wire, insertedSymbols);
                        // The old symbol is not deleted here; the caller deletes it after this
                        // method returns.
                        count++;
                    }
                    else
                    {
                        // 線番の配置（新規の線番配置）

                        // 線番位置計算
                        Point3d pnt = WireNoUtils.CalcWireNoPosition(style, segment, pos);
                        // 線番シンボル生成＋付与
                        CreateWireNoSymbol(tran, db, segment, pnt, wire, processedSegments);

                        // The style used here only decides the position; the symbol's own style
                        // comes from the style creator inside CreateWireNoSymbol.
                        count++;
                    }
                }
            }

            SystemManager.Instance.LOGGER.Info("線番の挿入、更新完了");

            SystemManager.Instance.LOGGER.Info("渡りシンボルで繋がった配線に対して線番コピーシンボル作成開始");

            // 線番の挿入、更新を行ったセグメントを分離した配線に線番がついていない物に対して、線番コピーシンボルを作成する
            if (processedSegments.Any())
            {
                // Only wires that got a brand-new symbol are checked for separated groups;
                // replaced wires are added to insertedSymbols, not processedSegments.
                var separetedAppendClones = AppendWireNoCloneSymbolsForSeparatedWires(
                    tran, db, editor, pageNodeId, processedSegments.Values, usedSegments);

                // Clones added for separated groups are logged but not added to the returned
                // count.
                SystemManager.Instance.LOGGER.DebugFormat("分離した配線への線番シンボル追加生成 : count={0}", separetedAppendClones);
            }

            SystemManager.Instance.LOGGER.Info("渡りシンボルで繋がった配線に対して線番コピーシンボル作成完了");

            // Counts created, replaced and repeat-pick clone symbols.
            return count;
        }

        /// <summary>
        /// 9.3 : 線番選択による線番配置（線番の更新）
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="editor">エディタ</param>
        /// <param name="values">選択した線番シンボルのオブジェクトIDと座標</param>
        /// <returns>線番を配置した件数</returns>
        public int UpdateWireNo(Transaction tran, Database db, long pageNodeId, Editor editor, IEnumerable<KeyValuePair<ObjectId, Point3d>> values)
        {
            // Works in two passes. The first pass maps each picked symbol or clone to the segment
            // whose wire should be renumbered and collects the source symbols. The second pass
            // replaces them in GetSortedWireData order. Old symbols are deleted only after all
            // replacements are made.
            SystemManager.Instance.LOGGER.InfoFormat("線番選択による線番配置 -- START -- : pageNodeId={0}", pageNodeId);

            // 線番取得済みのwireNoIdを記録
            var processedIds = new HashSet<ObjectId>();
            // 線番と線番配置スタイルの対応（置き換え対象）
            var replaceWireNoSymbols = new Dictionary<string, WireNoSymbol>();

            // The wires are read once and reused for each primary-segment lookup below.
            var pageObjFactory = new PageObjectFactory(tran, db, pageNodeId);

            var wires = pageObjFactory.GetAllWireElements(db);

            // 配線の取得
            var wireNoDatas = new List<KeyValuePair<string, Point3d>>();
            foreach (var entry in values)
            {
                ObjectId id = entry.Key;

                // The same ObjectId picked twice is handled once.
                if (processedIds.Contains(id))
                {
                    continue;
                }
                processedIds.Add(id);

                // 線番シンボル取得
                var wireNoBase = WireNoBaseSymbol.GetSymbol(tran, db, id);
                // Picks that are not wire-number or clone symbols are skipped with a warning.
                if (wireNoBase is null)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("線番（コピー）シンボル取得失敗（線番以外のオブジェクトの可能性）、処理スキップ : handle={0}", id.Handle);
                    continue;
                }

                // Ends up as the handle of the segment to renumber: a clone's target segment, or
                // the primary segment found below.
                string cloneHandle = null;
                // Cloneの場合は線番シンボルを取得する
                var wireNo = wireNoBase as WireNoSymbol;
                // A clone is resolved to its source symbol, and the clone's target segment is
                // kept, so the renumbering is driven from the wire the clone sits on.
                if (wireNo is null)
                {
                    var wireNoClone = wireNoBase as WireNoCloneSymbol;
                    if (wireNoClone is not null)
                    {
                        wireNo = wireNoClone.GetSourceWireNoSymbol(tran, db);
                        cloneHandle = wireNoClone.TargetSegmentHandle;
                    }
                    // Also reached when the base symbol is neither of the two known types.
                    if (wireNo is null)
                    {
                        SystemManager.Instance.LOGGER.WarnFormat("線番シンボル本体取得失敗（線番シンボル本体が無い？）、処理スキップ : handle={0}", id.Handle);
                        continue;
                    }
                }
                // Validation runs before the duplicate check, so the skip message can be written
                // once per pick that resolves to the same source symbol.
                if (!ValidateOverwriteWireNo(wireNo, editor)) continue;

                // 処理済みの場合はスキップ
                if (replaceWireNoSymbols.ContainsKey(wireNo.Handle))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("線番更新スキップ（既に処理済みの線番シンボル） : wireNoHandle={0}", wireNo.Handle);
                    continue;
                }

                // For a directly picked symbol, the segment is looked up in this page's wires by
                // the symbol's handle.
                if (cloneHandle is null)
                {
                    SystemManager.Instance.LOGGER.Info("指定されたページ中のプライマリのセグメント（線番シンボルを代表して持つセグメント）を取得開始");
                    var primarySegment = PageWireUtils.GetPrimarySegment(tran, db, pageNodeId, wires, wireNo.Handle);
                    SystemManager.Instance.LOGGER.Info("指定されたページ中のプライマリのセグメント（線番シンボルを代表して持つセグメント）を取得完了");
                    if (primarySegment is not null)
                    {
                        cloneHandle = primarySegment.Handle;
                    }
                }
                // With no segment found, the pick is dropped silently, after validation has
                // passed.
                if (cloneHandle is null)
                {
                    continue;
                }

                // 線番置換対象として登録
                replaceWireNoSymbols.Add(wireNo.Handle,wireNo);
                // 線番更新対象
                wireNoDatas.Add(new KeyValuePair<string, Point3d>(cloneHandle, entry.Value));
            }

            // 処理済みの線番シンボル
            var insertedSymbols = new Dictionary<string, Segment>();
            // The collected handles go through the same resolution and optional page-order sort as
            // the insert paths.
            var data = GetSortedWireData(tran, db, editor, pageNodeId, wireNoDatas);
            int count = 0;
            SystemManager.Instance.LOGGER.Info("線番シンボル置換開始");
            // 線番更新
            foreach (var entry in data)
            {
                var segment = entry.Item3;
                var wire = entry.Item4;

                // The symbol is read again from the segment rather than taken from the first pass.
                var wireNo = segment.GetWireNoSymbol(tran, db);

                // Each replacement takes the next style from the style creator, so the sorted
                // order decides the new numbering.
                ReplaceWireNoSymbol(tran, db, editor, wireNo, wire, insertedSymbols);
                count++;
            }
            SystemManager.Instance.LOGGER.Info("線番シンボル置換完了");

            SystemManager.Instance.LOGGER.Info("線番シンボル削除開始");
            // 旧線番シンボル削除
            DeleteWireNoBaseSymbols(tran, db, replaceWireNoSymbols.Values);
            // The deleted symbols are the source symbols collected in the first pass; clones were
            // re-pointed to the new symbols inside ReplaceWireNoSymbol.
            SystemManager.Instance.LOGGER.Info("線番シンボル削除完了");

            SystemManager.Instance.LOGGER.InfoFormat("線番選択による線番配置 -- END -- : pageNodeId={0}, count={1}", pageNodeId, count);
            // Counts one per resolved entry that was replaced.
            return count;
        }

        #region private 関数
        /// <summary>
        /// 配線情報の取得
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="editor">エディタ</param>
        /// <param name="pageNodeId">ページノード</param>
        /// <param name="values">配線情報</param>
        /// <returns>配線情報</returns>
        private List<Tuple<string, Point3d, Segment, PageWire>> GetSortedWireData(Transaction tran, Database db, Editor editor, long pageNodeId, IEnumerable<KeyValuePair<string, Point3d>> values)
        {
            // Builds, for each (handle, point) pair, a tuple of handle, point, segment and the
            // wire that segment belongs to. Entries whose handle is not a segment, or whose wire
            // cannot be traced, are dropped.
            SystemManager.Instance.LOGGER.InfoFormat("配線取得（入力データ件数={0}） -- START --", values.Count());

            // 配線生成クラス
            var wireCreator = new EditorWireCreator(tran, db, editor, pageNodeId, DwgInfoUtils.GetLockLayersFilterString(db));
            // The wire creator is limited by the drawing's locked-layer filter string.
            var pageObjFactory = new PageObjectFactory(tran, db, pageNodeId);
            var result = new List<Tuple<string, Point3d, Segment, PageWire>>();

            SystemManager.Instance.LOGGER.Info("配線情報取得開始");

            // Input order is kept unless the page-order sort below runs.
            foreach (var entry in values)
            {
                // handleStr : 線番を上書きするセグメントのハンドル文字列（キー値）
                var handleStr = entry.Key;
                var pickPoint = entry.Value;

                // セグメント取得
                var segment = pageObjFactory.GetWireElement(DwgInfoUtils.ToObjectId(db, handleStr)) as Segment;
                // Handles of lines that are not wire segments resolve to null here and are
                // skipped.
                if (segment is null)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("セグメント取得失敗（セグメント以外のLineの可能性）、処理スキップ : handle={0}", handleStr);
                    continue;
                }

                // If an earlier tuple's wire already contains this segment, that PageWire instance
                // is reused. Picks on one wire then share one object and the wire is not traced
                // again.
                var appendWire = result.FirstOrDefault(entry => entry.Item4.GetElements().Any<WireElement>(elem => elem.Handle ==  segment.Handle));
                if (appendWire is not null)
                {
                    result.Add(new Tuple<string, Point3d, Segment, PageWire>(handleStr, pickPoint, segment, appendWire.Item4));
                }
                else
                {
                    // 配線取得
                    var wireElements = wireCreator.GetWire(segment);
                    // A segment whose traced wire is null or empty is dropped without a warning.
                    if (wireElements is not null && wireElements.Any())
                    {
                        // add
                        result.Add(new Tuple<string, Point3d, Segment, PageWire>(handleStr, pickPoint, segment, new PageWire(pageNodeId, wireElements)));
                    }
                }

            }

            SystemManager.Instance.LOGGER.Info("配線情報取得完了");

            // The sort keys on the wire only, so tuples on the same wire compare equal, and the
            // unstable sort may reorder them. This decides which of them creates the symbol and
            // which gets a clone.
            SystemManager.Instance.LOGGER.Info("配線情報のソート開始");

            // ページ順序使用時のみソートを実行
            if (_usePageOrder)
            {
                // 順序のソート実行
                result.Sort((src, dst) => WireComparator(_order, src.Item4, dst.Item4));
            }

            SystemManager.Instance.LOGGER.Info("配線情報のソート完了");

            SystemManager.Instance.LOGGER.InfoFormat("配線取得（取得件数={0}） -- END --", result.Count);

            // An empty result is possible and leads to no placements downstream.
            return result;
        }

        /// <summary>
        /// 順序番号での比較を行う
        /// </summary>
        /// <param name="order">順序</param>
        /// <param name="src">比較元</param>
        /// <param name="dst">比較先</param>
        /// <returns>比較結果</returns>
        private static int WireComparator(OrderInPage order, PageWire src, PageWire dst)
        {
            // 要素のリスト
            List<WireElement> srcElements = new List<WireElement>(src.GetElements());
            List<WireElement> dstElements = new List<WireElement>(dst.GetElements());

            // 要素のソートを行う
            srcElements.Sort((a, b) => order.CompareOrder(a, b));
            // The element lists are copies, so sorting them leaves the wires' own element order
            // unchanged.
            dstElements.Sort((a, b) => order.CompareOrder(a, b));

            // ソート後の先頭要素での比較を行う
            var srcElement = srcElements.First();
            // First() throws on a wire with no elements; GetSortedWireData only builds wires from
            // non-empty traces.
            var dstElement = dstElements.First();

            // Wires are ranked by their earliest element under the page order. Example: if the
            // order ranks wire X's elements as 5, 2 and 9 and wire Y's as 3 and 4, X compares by 2
            // and Y by 3, so X sorts first.
            return order.CompareOrder(srcElement, dstElement);
        }

        /// <summary>
        /// 補助線に交差するセグメントのオブジェクトIDを取得する
        /// </summary>
        /// <param name="editor">エディタ</param>
        /// <param name="line">補助線</param>
        /// <returns>セレクトするオブジェクト情報</returns>
        private IEnumerable<ObjectId> SelectIntersectsSegmentIds(Editor editor, LineSegment3d line)
        {
            // 選択する領域の左上座標
            var p1 = new Point3d(line.StartPoint.X < line.EndPoint.X ? line.StartPoint.X : line.EndPoint.X,
                                 line.StartPoint.Y < line.EndPoint.Y ? line.StartPoint.Y : line.EndPoint.Y,
                                 0);

            // 選択する領域の右下座標
            var p2 = new Point3d(line.StartPoint.X < line.EndPoint.X ? line.EndPoint.X : line.StartPoint.X,
                                 line.StartPoint.Y < line.EndPoint.Y ? line.EndPoint.Y : line.StartPoint.Y,
                                 0);

            // 座標の誤差
            var diff = new Vector3d(Tolerance.Global.EqualPoint, Tolerance.Global.EqualPoint, 0);


            // Only entities carrying extended data under the application name equal to the Segment
            // class name pass the filter.
            var filterList = new List<TypedValue>()
            {
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(PageObject.Segment).Name)
            };

            // The window is the line's axis-aligned bounding box at z = 0, widened by the point
            // tolerance on each side, so a horizontal or vertical line still gives a box with
            // area. Example: a line from (10,5) to (2,8) gives corners (2,5) and (10,8) before
            // widening. A crossing window also takes entities that only touch the box.
            var selResult = editor.SelectCrossingWindow(p1 - diff, p2 + diff, new SelectionFilter(filterList.ToArray()));

            // A cancelled or failed prompt and an empty selection both give null, not an empty
            // sequence.
            if (selResult.Status != PromptStatus.OK)
            {
                return null;
            }
            else if (0 >= selResult.Value.Count)
            {
                return null;
            }

            return selResult.Value.GetObjectIds();
        }

        /// <summary>
        /// 補助線と交差するセグメントの交点を取得する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="objIds">対象オブジェクトID</param>
        /// <param name="line">引いている補助線</param>
        /// <returns>対象と補助線の交差点座標</returns>
        private List<KeyValuePair<string, Point3d>> GetIntersectPoints(Transaction tran, Database db, long pageNodeId, IEnumerable<ObjectId> objIds, LineSegment3d line)
        {
            // Entries are keyed by segment handle, so the result feeds GetSortedWireData directly.
            var result = new List<KeyValuePair<string, Point3d>>();
            var pageFactory = new PageObjectFactory(tran, db, pageNodeId);

            // 配線情報の生成
            foreach (var entry in objIds)
            {
                // セグメント取得
                var segment = pageFactory.GetWireElement(entry) as Segment;
                // Selected objects whose wire element is not a Segment are skipped.
                if (segment == null)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("セグメント取得失敗、処理スキップ : handle={0}", entry.Handle);
                    continue;
                }

                // The segment is compared with the guide line as a bounded 3D line segment.
                var segLine = segment.GetAsLineSegment3d();
                // 平行だと算出できないのでチェックする
                if (line.IsParallelTo(segLine))
                {
                    // Parallel pairs, collinear overlaps included, are skipped before
                    // IntersectWith is called.
                    SystemManager.Instance.LOGGER.WarnFormat("補助線とセグメントが平行、処理スキップ : handle={0}, line={1}-{2}", segment.Handle, segLine.StartPoint, segLine.EndPoint);
                    continue;
                }
                var intersections = line.IntersectWith(segLine);
                // Both null and an empty array are treated as no crossing, which is the case for
                // bounding-box candidates that do not reach the line.
                if (intersections is null || !intersections.Any())
                {
                    SystemManager.Instance.LOGGER.WarnFormat("補助線との交点無し、処理スキップ : handle={0}, line={1}-{2}", segment.Handle, segLine.StartPoint, segLine.EndPoint);
                    continue;
                }
                // Non-parallel lines meet in at most one point, so the first entry is the
                // crossing.
                var intersect = intersections[0];

                SystemManager.Instance.LOGGER.DebugFormat("交点 : pos={0}, (handle={1}, line={2}-{3})", intersect, segment.Handle, segLine.StartPoint, segLine.EndPoint);
                result.Add(new KeyValuePair<string, Point3d>(
                    segment.Handle, // handle
                    intersect  // pos
                ));
            }

            return result;
        }

        /// <summary>
        /// 指定された線番シンボルに対応する線番コピーシンボルを取得する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="editor">エディタ</param>
        /// <param name="wireNos">線番</param>
        /// <returns>線番コピーシンボル</returns>
        private IEnumerable<WireNoCloneSymbol> GetWireNoCloneSymbols(Transaction tran, Database db, Editor editor, IEnumerable<WireNoSymbol> wireNos)
        {
            // Null or empty input returns an empty sequence without scanning the drawing.
            if (wireNos is null || !wireNos.Any())
            {
                return Enumerable.Empty<WireNoCloneSymbol>();
            }

            // 対象の線番シンボルのハンドル文字列を抽出する
            var wireNoHandleSet = new HashSet<string>(wireNos.Select(wireNo => wireNo.Handle));

            // 線番（コピー）シンボルの内、対象の線番シンボルを参照する物を対象
            return WireNoUtils.GetAllWireNoCloneSymbols(tran, db, editor)
                .Where(clone => wireNoHandleSet.Contains(clone.SourceWireNoHandle));
        }

        /// <summary>
        /// 線番コピーシンボルの作成
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="style">線番配置スタイル</param>
        /// <param name="segment">セグメント</param>
        /// <param name="pickPoint">クリック位置</param>
        /// <returns>線番コピーシンボル</returns>
        private WireNoCloneSymbol CreateWireNoCloneSymbol(Transaction tran, Database db, StyleLineNumber style, Segment segment, Point3d pickPoint)
        {
            // The clone's source is whatever symbol the segment reports now, so a symbol must
            // already be attached to the segment's wire.
            SystemManager.Instance.LOGGER.DebugFormat("線番コピーシンボル付与対象: segmentHandle={0}", segment.Handle);

            // 線番コピーシンボル作成
            SystemManager.Instance.LOGGER.Info("コピー線番シンボル作成開始");

            // 挿入する線番コピーシンボルのスタイルを生成する（線番シンボルをコピー元とする）
            var sourceWireNo = segment.GetWireNoSymbol(tran, db);
            // The position is computed from the given style and pick point, the same way as for a
            // new symbol.
            var position = WireNoUtils.CalcWireNoPosition(style, segment, pickPoint);

            // The clone is created at the identity transform and moved to the computed position
            // afterwards.
            var wireNoClone = WireNoCloneSymbol.CreateCloneSymbol(tran, db, Matrix3d.Identity, sourceWireNo, segment);
            wireNoClone.SetPosition(tran, db, position);
            // The clone is saved in the transaction before it is returned, so callers can record
            // its TargetSegmentHandle.
            wireNoClone.AppSave(tran, db);

            SystemManager.Instance.LOGGER.Info("コピー線番シンボル作成完了");

            return wireNoClone;
        }

        /// <summary>
        /// 線番置換
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="editor">エディタ</param>
        /// <param name="oldWireNo">既存の線番</param>
        /// <param name="wire">配線</param>
        /// <param name="processedSegments">処理済みセグメント</param>
        private void ReplaceWireNoSymbol(Transaction tran, Database db, Editor editor, WireNoSymbol oldWireNo, PageWire wire,
            Dictionary<string, Segment> processedSegments)
        {
            // The replacement is created at the old symbol's position. It takes its layout fields,
            // text height, wire definition, colours and invisible list from the old symbol, and
            // the rest of its style from the next style the creator gives.
            SystemManager.Instance.LOGGER.DebugFormat("線番編集（既存線番の付け替え）: oldWireNoHandle={0}", oldWireNo.Handle);

            // The orientation of the new symbol is taken from the wire's primary segment, not from
            // the picked segment.
            var wireNoSegment = wire.GetPrimarySegment(tran, db);

            // 線番移動後の座標
            Point3d position = oldWireNo.GetPosition();
            // 線番配置スタイル生成
            StyleLineNumber newStyle = _styleCreator.NextAndGetStyle();

            // 座標変換に必要なパラメータ以外は元の線番シンボルから取得して生成した線番配置スタイルにセット
            var oldStyle = oldWireNo.GetStyle();
            // Only these fields and TextHeight are copied; other fields of newStyle keep the
            // values NextAndGetStyle gave them.
            newStyle.Rotate = oldStyle.Rotate;
            newStyle.Position = oldStyle.Position;
            newStyle.Offset = oldStyle.Offset;
            newStyle.Deployment = oldStyle.Deployment;
            newStyle.AngleV = oldStyle.AngleV;
            newStyle.Radian = oldStyle.Radian;

            // テキストの高さ
            newStyle.TextHeight = oldStyle.TextHeight;

            // 確定状態
            newStyle.Kakutei = oldStyle.Kakutei;
            // When OverWriteKakutei is set, it overrides the Kakutei state copied from the old
            // symbol; when it is null, the old state is kept.
            if (OverWriteKakutei != null)
            {
                newStyle.Kakutei = OverWriteKakutei.Value;
            }

            // 配線の角度
            var angle = wireNoSegment.GetAngle();
            // Whether the symbol is laid out horizontally depends on the primary segment's angle.
            bool isHorizontal = MathUtility.IsHorizontalAngle(angle);

            // 線番の置換
            var newWireNo = WireNoSymbol.CreateSymbol(tran, db, Matrix3d.Identity, position, wireNoSegment, isHorizontal, newStyle,
                oldWireNo.GetWireDef(), oldWireNo.WireColorName, oldWireNo.WireColor, oldWireNo.GetInvisibleList(), newStyle.Kakutei);
            // Saved before being attached to the wire.
            newWireNo.AppSave(tran, db);

            //AllInsertではないので、WatariSymbolは境界線から入ることはなく、最後の引数はnullで大丈夫
            wire.SetWireNoSymbol(tran, db, newWireNo, null);

            // 処理済みセグメントの追加
            var processedElements = wire.GetElements().OfType<Segment>();
            foreach (var element in processedElements)
            {
                // Dictionary.Add throws on a duplicate key, so none of this wire's segments may
                // already be in the dictionary the caller passes.
                processedSegments.Add(element.Handle, element);
            }

            // Clones that refer to the old symbol are re-pointed to the new one and updated, so
            // they stay valid once the old symbol is deleted.
            var related = WireNoUtils.SelectCloneSymbols(tran, db, editor, oldWireNo.Handle);
            if (related is not null && related.Any())
            {
                // 下流にある線番コピーシンボルの変化させる必要がある
                var clones = WireNoUtils.ReplaceWireNoForClones(tran, db, newWireNo, related);
                SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルの内容・参照先更新 : wireNoSymbol={0}, numOfClones={1}", newWireNo.Handle, clones);
            }

            // 元々確定線番だった場合は、確定線番の更新を通知する
            if (oldWireNo.Kakutei)
            {
                // The Kakutei case is checked first, so it reports the update whatever the
                // overwrite flag is.
                string msg = string.Format(Msg_OverwriteKakuteiSenban, oldWireNo.GetWireNo(), newWireNo.GetWireNo());
                editor.WriteMessage(msg);
                SystemManager.Instance.LOGGER.DebugFormat("線番更新 : handle={0}, msg={1}", wireNoSegment.Handle, msg);
                // The return ends the method early, so the ordinary message below is never also
                // written.
                return;
            }
            // 元々確定線番ではなかった場合、上書き指示が出ているなら更新を通知する
            else if (_isOverwrite)
            {
                // Reached only for a symbol that was not Kakutei.
                string msg = string.Format(Msg_OverwriteSenban, oldWireNo.GetWireNo(), newWireNo.GetWireNo());
                editor.WriteMessage(msg);
                SystemManager.Instance.LOGGER.DebugFormat("線番更新 : handle={0}, msg={1}", wireNoSegment.Handle, msg);
            }
        }

        /// <summary>
        /// 線番生成
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="segment">セグメント</param>
        /// <param name="pos">座標</param>
        /// <param name="wire">配線</param>
        /// <param name="processedSegments">処理済みセグメント</param>
        private void CreateWireNoSymbol(Transaction tran, Database db, Segment segment, Point3d pos, PageWire wire,
            Dictionary<string, Segment> processedSegments)
        {
            // A new symbol takes the creator's next style, with rotation, radian, text height and
            // Kakutei taken from the page style.
            SystemManager.Instance.LOGGER.Debug("線番配置（新規の線番配置）");

            // 線番配置スタイル生成
            StyleLineNumber style = _styleCreator.NextAndGetStyle();
            // Unlike ReplaceWireNoSymbol, layout fields such as Position and Offset are not copied
            // here and keep the creator's values.
            style.Rotate = _pageStyle.Rotate;
            style.Radian = _pageStyle.Radian;
            style.TextHeight = _pageStyle.TextHeight;
            style.Kakutei = _pageStyle.Kakutei;

            // 線番シンボル作成
            // 配線の角度
            var angle = segment.GetAngle();
            // The orientation comes from the clicked segment itself.
            bool isHorizontal = MathUtility.IsHorizontalAngle(angle);

            var wireNo = WireNoSymbol.CreateSymbol(tran, db, Matrix3d.Identity, pos, segment, isHorizontal, style);
            // The rotation is set explicitly from the page style's Radian after creation.
            wireNo.SetRotation(tran, db, style.Radian);
            // Saved before being attached to the wire, as in ReplaceWireNoSymbol.
            wireNo.AppSave(tran, db);

            //AllInsertではないので、WatariSymbolは境界線から入ることはなく、最後の引数はnullで大丈夫
            wire.SetWireNoSymbol(tran, db, wireNo, segment.Handle);

            // 処理済みセグメントの追加
            foreach (var element in wire.GetElements().OfType<Segment>())
            {
                // Segments already present are skipped, so calling this for a second wire that
                // shares a segment does not throw.
                if (!processedSegments.Keys.Contains(element.Handle))
                {
                    processedSegments.Add(element.Handle, element);
                }
            }
        }

        /// <summary>
        /// 機器で分離された場合、それぞれの分離後の配線に線番を付けるが、線番シンボルは新たに生成できないので、その回避策として線番コピーシンボルを所属する配線ごとに生成する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="editor">エディタ</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="processedSegments">処理済みセグメント情報</param>
        /// <param name="createdClones">処理済みクローン線番シンボル情報</param>
        /// <returns>分離された配線につけられた線番コピーシンボルの数</returns>
        private int AppendWireNoCloneSymbolsForSeparatedWires(
            Transaction tran, Database db, Editor editor, long pageNodeId, IEnumerable<Segment> processedSegments, IDictionary<string, WireNoCloneSymbol> createdClones)
        {
            // Each processed segment's connected group is searched once. A group with no primary
            // segment and no clone made in this pass receives one clone on its first segment in
            // page order, at that segment's midpoint.
            var wireCreator = new EditorWireCreator(tran, db, editor, pageNodeId, DwgInfoUtils.GetLockLayersFilterString(db));
            int count = 0;
            // Filled by the search callback, so later processed segments inside an already
            // searched group are skipped.
            var checkedElems = new HashSet<string>();
            foreach (var entry in processedSegments)
            {
                if (!checkedElems.Contains(entry.Handle))
                {
                    bool hasPrimary = false;
                    bool hasClone = false;
                    var separatedSegments = new List<Segment>();
                    wireCreator.SearchWire(
                        entry,
                        elem =>
                        {
                            // Only Segment elements count toward the flags and the candidate list,
                            // but every visited element is marked as checked.
                            if (elem is Segment archiveSegment)
                            {
                                // Once any segment in the group is the wire-number primary, the
                                // group already shows a number.
                                hasPrimary = hasPrimary || archiveSegment.IsWireNoPrimary;
                                // A group that contains a segment with a repeat-pick clone made in
                                // this pass also counts as numbered.
                                hasClone = hasClone || createdClones.ContainsKey(archiveSegment.Handle);
                                separatedSegments.Add(archiveSegment);
                            }
                            checkedElems.Add(elem.Handle);

                            // The callback returns false for WatariSymbol elements and true for
                            // all others.
                            return !(elem is WatariSymbol);
                        });

                    // A group gets a clone only if it has segments and neither flag was set.
                    if (!hasPrimary && !hasClone && separatedSegments.Any())
                    {
                        // このグループは線番作成されていないので、線番作成が必要
                        // そのため、並び順で一番手前にあるセグメントを選択して線番コピーシンボルを作成する
                        separatedSegments.Sort((src, dst) => _order.CompareOrder(src, dst));
                        // The segments are sorted with _order, and the first one is chosen.
                        var wireNoOfOrderFirst = separatedSegments.First();
                        // The clone uses the page style and the segment midpoint, because no pick
                        // point exists for this group.
                        CreateWireNoCloneSymbol(tran, db, _pageStyle, wireNoOfOrderFirst, wireNoOfOrderFirst.GetMidPoint());
                        count++;
                    }
                }                
            }
            // Counts the clones added, one at most per group.
            return count;
        }

        /// <summary>
        /// 線番が上書き可能か確認を行う
        /// </summary>
        /// <param name="origWireNo">上書き対象の線番シンボル</param>
        /// <param name="editor">エディタ</param>
        /// <returns>True : 線番の上書きが可能 , False : 線番の上書きが不可能</returns>
        private bool ValidateOverwriteWireNo(WireNoSymbol origWireNo, Editor editor)
        {
            // 線番の上書きの有無チェック
            SystemManager.Instance.LOGGER.Info("線番が上書き可能か確認開始");
            // Overwrite off rejects every existing symbol, Kakutei or not, with the skip message.
            if (!_isOverwrite)
            {
                string msg = string.Format(Msg_SkipOverwriteSenban, origWireNo.GetWireNo());
                editor.WriteMessage(msg);
                SystemManager.Instance.LOGGER.DebugFormat("線番更新スキップ : msg={0}", msg);
                return false;
            }

            // 確定線番の上書きの有無チェック
            if (_skipKakutei && origWireNo.Kakutei)
            {
                // Reached only with overwrite on: a Kakutei symbol is rejected when _skipKakutei
                // is set. Example: _isOverwrite true, _skipKakutei false, Kakutei true gives true.
                string msg = string.Format(Msg_SkipKakuteiSenban, origWireNo.GetWireNo());
                editor.WriteMessage(msg);
                SystemManager.Instance.LOGGER.DebugFormat("線番更新スキップ : msg={0}", msg);
                return false;
            }

            SystemManager.Instance.LOGGER.Info("線番が上書き可能か確認完了");
            
            // The only path that allows replacement: overwrite is on, and the symbol is either not
            // Kakutei or _skipKakutei is false.
            return true;
        }

        /// <summary>
        /// 指定された線番シンボルに紐づく線番シンボルとコピー線番シンボルを削除する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="editor">エディタ</param>
        /// <param name="oldWireNos">置き換え対象の線番</param>
        /// <returns>削除した件数</returns>
        private int DeleteWireNoSymbolChains(Transaction tran, Database db, Editor editor, IEnumerable<WireNoSymbol> oldWireNos)
        {
            // The matching clones are looked up from the old symbols' handles, by their
            // SourceWireNoHandle.
            var cloneSymbols = GetWireNoCloneSymbols(tran, db, editor, oldWireNos);

            // 旧線番シンボル削除
            int delWireNos = DeleteWireNoBaseSymbols(tran, db, oldWireNos);
            SystemManager.Instance.LOGGER.DebugFormat("旧線番シンボル削除 : count={0}", delWireNos);

            // 旧線番コピーシンボル削除
            int delClones = DeleteWireNoBaseSymbols(tran, db, cloneSymbols);
            SystemManager.Instance.LOGGER.DebugFormat("旧線番コピーシンボル削除 : count={0}", delClones);

            // Returns the number of base symbols plus the number of clone symbols deleted.
            return delWireNos + delClones;
        }

        /// <summary>
        /// 指定された線番シンボル・線番コピーシンボルを削除する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">DB</param>
        /// <param name="symbols">線番シンボル・線番コピーシンボル</param>
        /// <returns>削除した件数</returns>
        private int DeleteWireNoBaseSymbols(Transaction tran, Database db, IEnumerable<WireNoBaseSymbol> symbols)
        {
            int count = 0;
            // Takes both WireNoSymbol and WireNoCloneSymbol sequences; each element is deleted and
            // saved in turn, and a null element would throw.
            foreach (var symbol in symbols)
            {
                symbol.Delete();
                // Each deletion is saved through the transaction right after it is made.
                symbol.AppSave(tran, db);
                count++;
            }
            // Equals the number of elements enumerated.
            return count;
        }
        #endregion
    }
}
