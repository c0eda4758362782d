/*
 * Collects the wiring that moves together in a scoot. Starting from one horizontal or vertical
 * wire segment, it walks breadth-first through segments running the same way, picks up circuit
 * symbols sitting on that chain, and records perpendicular segments touching it as connections.
 * Neighbours are found by small crossing-window selections in the editor, around a segment
 * endpoint or around a symbol's bounds, and the selected objects are resolved to page objects
 * through one PageObjectFactory. SearchWire is the entry point and fills the instance lists, the
 * extent and MoveRangeFlgX/Y that the getters expose. A circuit symbol with an attached wire
 * running the other way (or not orthogonal) discards the whole traversal.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.GraphicsInterface;

using IJC_UTIL = EVNETO.Common.Utility;
using IJC_SYMBOL = EVNETO.Common.Symbol;
using IJC_PAGE = EVNETO.PageObject;
using IJC_SYSTEM = EVNETO.Common.EVNETOApp.SystemManager;

using IJC_CMD = EVNETO.Command;

namespace EVNETO.Command.Scoot
{
    public class EditorScootSelector
    {
        /// <summary>
        /// Resolves selected ObjectIds into wire segments and circuit symbols for the page id given
        /// to the constructor.
        /// </summary>
        private EVNETO.PageObject.PageObjectFactory factory;
        private Editor editor;
        /// <summary>
        /// Half-width of the selection windows; GetSelect and GetCircuitConnectSegment both assign
        /// 0.6 to it before building a window, so every window uses 0.6.
        /// </summary>
        private double tolerance;
        /// <summary>
        /// Filled by the first traversal, widened by each connected traversal in SearchWire, then
        /// replaced by the range that MoveRangeCalcurate assigns.
        /// </summary>
        private Extents3d _extent;
        /// <summary>
        /// Looked up once per instance and handed to every ConnectSegment that SearchByPoint
        /// creates.
        /// </summary>
        private IEnumerable<EVNETO.PageObject.WireNoCloneSymbol> _allWireNoCloneSymbols;

        public EditorScootSelector(Transaction tran, Itjp.Ijcad.DatabaseServices.Database db, Editor ed, long pageId, double tol)
        {
            this.editor = ed;
            this.tolerance = tol;
            factory = new EVNETO.PageObject.PageObjectFactory(tran, db, pageId);
            MoveRangeFlgX = 0;
            MoveRangeFlgY = 0;
            _allWireNoCloneSymbols = Helper.WireNoUtils.GetAllWireNoCloneSymbols(tran, db, editor);
        }

        /// <summary>
        /// Same as the main constructor, using the global equal-point tolerance.
        /// </summary>
        public EditorScootSelector(Transaction tran, Itjp.Ijcad.DatabaseServices.Database db, Editor ed, long pageId) : this(tran, db, ed, pageId, Tolerance.Global.EqualPoint)
        {
        }

        /// <summary>
        /// Perpendicular segments touching the scoot chain; SearchByPoint also checks this list so
        /// a segment already held here is not recorded as a connection again.
        /// </summary>
        private List<Helper.ConnectSymbol> _aryConnect = new List<Helper.ConnectSymbol>();
        
        /// <summary>
        /// Segments reached from the perpendicular connections in SearchWire's second pass, kept
        /// unique by handle.
        /// </summary>
        private List<EVNETO.PageObject.Segment> _aryConnectLineSeg = new List<EVNETO.PageObject.Segment>();

        /// <summary>
        /// Chain segments and the circuit symbols on them, in traversal order; emptied when the
        /// traversal fails.
        /// </summary>
        private List<EVNETO.Common.Symbol.Symbol> _aryTarget = new List<EVNETO.Common.Symbol.Symbol>();

        /// <summary>
        /// The start segment plus the first outgoing wire of each circuit symbol met during the
        /// first traversal.
        /// </summary>
        private List<EVNETO.PageObject.Segment> _nodeSegments = new List<EVNETO.PageObject.Segment>();

        /// <summary>
        /// Yields from the live list, so adding to it while a caller is still enumerating would
        /// throw.
        /// </summary>
        public IEnumerable<Helper.ConnectSymbol> GetConnctSymbol()
        {
            foreach (var item in _aryConnect)
            {
                yield return item;
            }
        }

        public IEnumerable<EVNETO.Common.Symbol.Symbol> GetSymbol()
        {
            foreach (var item in _aryTarget)
            {
                yield return item;
            }
        }

        public Extents3d GetExtent()
        {
            return _extent;
        }

        public IEnumerable<EVNETO.PageObject.Segment> GetConnectLineSegment()
        {
            foreach (var item in _aryConnectLineSeg)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Set by SearchWire per axis: 0 when no connection point lies outside the chain's span, 1
        /// only below the minimum, 2 only above the maximum, 3 on both sides.
        /// </summary>
        public int MoveRangeFlgX { get; set; }
        public int MoveRangeFlgY { get; set; }

        /// <summary>
        /// スクート範囲のワイヤ、回路シンボルを検索
        /// </summary>
        /// <param name="start"></param>
        /// <returns></returns>
        public bool SearchWire(EVNETO.PageObject.Segment start)
        {
            if (start == null)
            {
                return false;
            }

            // Rejects a diagonal start before any editor selection is made.
            bool? isHorizon = IsSegmentDirection(start);
            if (isHorizon == null)
            {
                return false;
            }

            Stopwatch swl = new Stopwatch();
            swl.Start();

            // Shared by the first traversal and every connected traversal, so circuit-symbol
            // connection points from all of them feed MoveRangeCalcurate.
            var aryConCirPoints = new List<Point3d>();
            int[] rangeFlg = new int[2];
            // First pass from the start segment writes straight into the instance fields; a result
            // of 0 means the start was unusable or a circuit symbol had a wrong-direction wire and
            // everything was cleared.
            int connectedLineCnt = ConnectLineSymbol(start, ref _aryTarget,
                ref _aryConnect, ref _nodeSegments, ref _extent, ref aryConCirPoints);
            if (connectedLineCnt <= 0)
            {
                IJC_SYSTEM.Instance.LOGGER.Debug("スクート対象外部品の選択");
                return false;
            }

            // Keeps only Segment entries and skips handles already collected, so a segment reached
            // from two connections is listed once.
            Action<EVNETO.Common.Symbol.Symbol> AddConnectSegment = (segment) =>
            {
                if (!(segment is EVNETO.PageObject.Segment seg))
                {
                    return;
                }

                if (!_aryConnectLineSeg.Exists(s => s.Handle == seg.Handle))
                {
                    _aryConnectLineSeg.Add(seg);
                }
            };

            // Second pass: each connection recorded as a ConnectSegment is traced in its own
            // direction. Fresh local lists are used so _aryConnect is not changed while this loop
            // enumerates it.
            foreach (var connect in _aryConnect)
            {
                var aryTarget = new List<EVNETO.Common.Symbol.Symbol>();
                var aryConnect = new List<Helper.ConnectSymbol>();
                var nodeSegments = new List<EVNETO.PageObject.Segment>();
                Extents3d ext = new Extents3d();

                if (connect is Helper.ConnectSegment connectseg)
                {
                    ConnectLineSymbol(connectseg.Segment, ref aryTarget,
                        ref aryConnect, ref nodeSegments, ref ext, ref aryConCirPoints);

                    foreach (var seg in aryTarget)
                    {
                        AddConnectSegment(seg);
                    }

                    foreach (var seg in aryConnect)
                    {
                        AddConnectSegment(seg.GetSymbol());
                    }

                    _extent.AddExtents(ext);
                }
            }

            // Assigns a new value to _extent from the nearest outside connection coordinates and
            // derives the range flags; the array exists only because properties cannot be passed
            // by ref.
            MoveRangeCalcurate(_aryTarget, aryConCirPoints, ref _extent, ref rangeFlg[0], ref rangeFlg[1]);
            MoveRangeFlgX = rangeFlg[0];
            MoveRangeFlgY = rangeFlg[1];
            IJC_SYSTEM.Instance.LOGGER.DebugFormat("Scoot Range X=[{0}] Y=[{1}]", MoveRangeFlgX, MoveRangeFlgY);

            swl.Stop();
            IJC_SYSTEM.Instance.LOGGER.InfoFormat("連結配線処理：処理数={0}, 処理時間={1} [msec]", connectedLineCnt, swl.ElapsedMilliseconds);
            // True only when the first pass kept at least one segment or circuit symbol.
            if (_aryTarget.Count <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 探査メイン処理（指定したセグメントを起点に水平もしくは垂直方向の連結しているセグメントのハンドルを取得する。）
        /// </summary>
        /// <param name="start">開始セグメント</param>
        /// <param name="arySym">対象（セグメント、回路シンボル）配列</param>
        /// <param name="aryCon">対象（連接シンボル）配列</param>
        /// <returns></returns>
        /// <remarks>線で繋がっている回路シンボルのハンドルを取得する</remarks>
        private int ConnectLineSymbol(EVNETO.PageObject.Segment start, ref List<EVNETO.Common.Symbol.Symbol> arySym,
            ref List<IJC_CMD.Helper.ConnectSymbol> aryCon, ref List<EVNETO.PageObject.Segment> aryNodeSeg,
            ref Extents3d ext, ref List<Point3d> aryConnctPoint)
        {
            if (start == null)
            {
                IJC_SYSTEM.Instance.LOGGER.Fatal("探索セグメントがnull");
                return 0;
            }

            IJC_SYSTEM.Instance.LOGGER.InfoFormat("【探査メイン処理 対象セグメント[{0}({1},{2})-({3},{4})]】", 
                new object[] { start.Handle, start.GetFromPoint().X, start.GetFromPoint().Y, start.GetToPoint().X, start.GetToPoint().Y });

            // The start segment fixes the scoot direction: same-direction segments met are
            // chained, perpendicular ones become connections.
            bool? isHorizon = IsSegmentDirection(start);
            if (isHorizon == null)
            {
                IJC_SYSTEM.Instance.LOGGER.Fatal("探索セグメントの方向が垂直、水平でない");
                return 0;
            }

            // 非再帰下版用キュー
            var qData = new Queue<IJC_PAGE.Segment>();

            // 検査済みセグメント配列
            HashSet<string> hClosedSet = new HashSet<string>();

            // 探索済み座標
            HashSet<Point3d> hSerachedPoint = new HashSet<Point3d>();
            // Collects wires leaving circuit symbols; a segment listed here that fails at an
            // endpoint aborts the whole traversal instead of merely being skipped.
            var circuitSegments = new List<IJC_PAGE.Segment>();

            // 対象スクート方向
            bool bSegmentBaseHorizontal = isHorizon.Value;
            // Makes the first connection symbol set ext instead of widening the value the caller
            // passed in.
            bool isFirst = true;
            bool bIsError = false;

            // 開始
            qData.Enqueue(start);
            // The start segment counts as a node segment even when no circuit symbol is found.
            aryNodeSeg.Add(start);
            int connectCount = 0;
            while (0 < qData.Count)
            {
                // セグメント取得
                var onData = qData.Dequeue();
                // Segments can be enqueued more than once (from both ends, or as a symbol's wire),
                // so repeats are dropped here by handle.
                if (hClosedSet.Contains(onData.Handle))
                {
                    continue;
                }

                // 検査済み保存
                hClosedSet.Add(onData.Handle);
                // Counts segments actually dequeued and processed; this is the result unless an
                // error resets it.
                connectCount += 1;
                var aryOnConSegment = new List<EVNETO.PageObject.Segment>();
                var aryOnConSym = new List<IJC_CMD.Helper.ConnectSymbol>();
                List<EVNETO.Common.Symbol.Symbol> aryTarget = new List<EVNETO.Common.Symbol.Symbol>();
                List<EVNETO.PageObject.Segment> aryOnNodeSeg = new List<EVNETO.PageObject.Segment>();

                IJC_SYSTEM.Instance.LOGGER.DebugFormat("■探索セグメント[{0}][{1},{2}]---[{3},{4}]",
                    new object[] { onData.Handle, onData.GetFromPoint().X, onData.GetFromPoint().Y,
                    onData.GetToPoint().X, onData.GetToPoint().Y });

                #region 関連セグメント探査
                // An endpoint equal to one already searched is not selected again, so two segments
                // meeting at a point trigger one selection there.
                if (!hSerachedPoint.Contains(onData.GetFromPoint()))
                {
                    hSerachedPoint.Add(onData.GetFromPoint());
                    // On failure the symbols and node segments found so far are kept; an ordinary
                    // segment is then skipped without being recorded or extending the queue, while
                    // a wire leaving a circuit symbol ends the traversal as an error.
                    if (!SearchByPoint(onData.GetFromPoint(), aryOnConSegment,
                        aryOnConSym, hClosedSet, circuitSegments, bSegmentBaseHorizontal, ref aryTarget, ref aryOnNodeSeg, ref bIsError))
                    {
                        if (aryTarget.Count > 0)
                        {
                            arySym.AddRange(aryTarget);
                        }

                        if (aryOnNodeSeg.Count > 0)
                        {
                            aryNodeSeg.AddRange(aryOnNodeSeg);
                        }

                        if (!circuitSegments.Exists(seg => seg.Handle == onData.Handle))
                        {
                            continue;
                        }
                        bIsError = true;
                        break;
                    }
                }
                // Same handling for the other endpoint; results from both endpoints accumulate in
                // the same per-segment lists.
                if (!hSerachedPoint.Contains(onData.GetToPoint()))
                {
                    hSerachedPoint.Add(onData.GetToPoint());
                    if (!SearchByPoint(onData.GetToPoint(), aryOnConSegment,
                        aryOnConSym, hClosedSet, circuitSegments, bSegmentBaseHorizontal, ref aryTarget, ref aryOnNodeSeg, ref bIsError))
                    {
                        if (aryTarget.Count > 0)
                        {
                            arySym.AddRange(aryTarget);
                        }

                        if (aryOnNodeSeg.Count > 0)
                        {
                            aryNodeSeg.AddRange(aryOnNodeSeg);
                        }

                        if (!circuitSegments.Exists(seg => seg.Handle == onData.Handle))
                        {
                            continue;
                        }
                        bIsError = true;
                        break;
                    }
                }

                // Success path: symbols and node segments from both endpoints are published
                // together.
                if (aryTarget.Count > 0)
                {
                    arySym.AddRange(aryTarget);
                }
                if (aryOnNodeSeg.Count > 0)
                {
                    aryNodeSeg.AddRange(aryOnNodeSeg);
                }
                #endregion

                // Same-direction neighbours and wires leaving circuit symbols continue the chain.
                if (aryOnConSegment.Count > 0)
                {
                    foreach (var addseg in aryOnConSegment)
                    {
                        qData.Enqueue(addseg);
                    }
                }

                // Connection extents are merged into ext, starting from the first connection's
                // box.
                if (aryOnConSym.Count > 0)
                {
                    foreach (var item in aryOnConSym)
                    {
                        if (isFirst)
                        {
                            ext.Set(item.Extent.MinPoint, item.Extent.MaxPoint);
                            isFirst = false;
                        }
                        else
                        {
                            ext.AddExtents(item.Extent);
                        }

                        aryCon.Add(item);
                    }
                }

                // Catches an error flagged by SearchByPoint in an earlier iteration whose segment
                // was skipped with continue, stopping before this segment is recorded.
                if (bIsError)
                {
                    break;
                }

                // Only segments searched without failure reach the result.
                arySym.Add(onData);
            }

            // Runs before the error clearing below, so connection points gathered here stay in
            // aryConnctPoint even when the lists are emptied.
            GetConncectCircuitSymbolPoint(arySym, ref aryConnctPoint);

            // A failed traversal reports nothing: the caller's lists are cleared, including
            // entries they held before this call, and 0 is returned.
            if (bIsError)
            {
                arySym.Clear();
                aryCon.Clear();
                aryNodeSeg.Clear();
                connectCount = 0;
            }

            return connectCount;
        }

        /// <summary>
        /// 回路シンボルの配管との接続箇所の座標リストを取得
        /// </summary>
        /// <param name="arySym"></param>
        /// <returns></returns>
        private void GetConncectCircuitSymbolPoint(List<EVNETO.Common.Symbol.Symbol> arySym,
            ref List<Point3d> aryConnectPoint)
        {
            // For each segment, finds the first circuit symbol in the list with a connection point
            // equal to either end; the lambda returns at the first match, so at most one point per
            // segment is recorded. Example: a segment from (0,0) to (10,0) next to a symbol with a
            // connection point at (10,0) yields (10,0).
            foreach (var sym in arySym)
            {
                if (!(sym is EVNETO.PageObject.Segment seg))
                {
                    continue;
                }

                IJC_SYSTEM.Instance.LOGGER.Debug("回路シンボル接続点");
                var pts = new List<Point3d>();
                if (arySym.Exists(s =>
                {
                    if (!(s is EVNETO.PageObject.CircuitSymbol c))
                    {
                        return false;
                    }

                    foreach (var pt in c.GetAllConnectionPoint())
                    {
                        if (pt.IsEqualTo(seg.GetFromPoint()))
                        {
                            IJC_SYSTEM.Instance.LOGGER.DebugFormat("[{0},{1}]", pt.X, pt.Y);
                            pts.Add(pt);
                            return true;
                        }

                        if (pt.IsEqualTo(seg.GetToPoint()))
                        {
                            IJC_SYSTEM.Instance.LOGGER.DebugFormat("[{0},{1}]", pt.X, pt.Y);
                            pts.Add(pt);
                            return true;
                        }
                    }
                    return false;
                }))
                {
                    // 回路シンボルの配管との接続点を格納
                    foreach (var pt in pts)
                    {
                        // Filtered with IsEqualTo, so a point shared by several segments is stored
                        // once.
                        if (!aryConnectPoint.Exists(p => p.IsEqualTo(pt)))
                        {
                            aryConnectPoint.Add(pt);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Per axis, looks for connection points lying outside the span of the chain's segments;
        /// the closest such coordinate on each side becomes a corner of the new extent, and which
        /// sides had one sets the range flags.
        /// </summary>
        private void MoveRangeCalcurate(List<IJC_SYMBOL.Symbol> arySymbols, List<Point3d> aryPt, 
            ref Extents3d ext, ref int rangeFlgX, ref int rangeFlgY)
        {
            bool isFirst = true;
            Extents3d targetExtent = new Extents3d();
            // Only segments shape the span; circuit symbols in the list are skipped.
            foreach (var sym in arySymbols)
            {
                if (!(sym is IJC_PAGE.Segment seg))
                {
                    continue;
                }

                if (isFirst)
                {
                    targetExtent.Set(seg.GetFromPoint(), seg.GetFromPoint());
                    targetExtent.AddPoint(seg.GetToPoint());
                    isFirst = false;
                    continue;
                }

                targetExtent.AddPoint(seg.GetFromPoint());
                targetExtent.AddPoint(seg.GetToPoint());
            }

            bool isUseMinX = true;
            bool isUseMaxX = true;
            bool isUseMinY = true;
            bool isUseMaxY = true;
            bool rangeFlgXMin = false;
            bool rangeFlgXMax = false;
            bool rangeFlgYMin = false;
            bool rangeFlgYMax = false;
            double addMinX = 0.0;
            double addMaxX = 0.0;
            double addMinY = 0.0;
            double addMaxY = 0.0;
            // On X, points left of the span keep the largest X (closest to the span) and points
            // right of it the smallest; points within tolerance of an edge are ignored. Example:
            // span 10..50 and points at X 2, 5, 60 and 80 give addMinX 5, addMaxX 60 and rangeFlgX
            // 3.
            foreach (var pt in aryPt)
            {
                // X
                if (targetExtent.MinPoint.X > pt.X)
                {
                    if (!(IJC_UTIL.MathUtility.IsEqualRealPoint(pt.X, targetExtent.MinPoint.X)))
                    {
                        if (isUseMinX)
                        {
                            addMinX = pt.X;
                            isUseMinX = false;
                        }
                        else
                        {
                            if (addMinX < pt.X)
                            {
                                addMinX = pt.X;
                            }
                        }

                        rangeFlgXMin = true;
                        // A point left of the span cannot also be right of it, so the max check is
                        // skipped.
                        continue;
                    }
                }

                if (targetExtent.MaxPoint.X < pt.X)
                {
                    if (!(IJC_UTIL.MathUtility.IsEqualRealPoint(pt.X, targetExtent.MaxPoint.X)))
                    {
                        if (isUseMaxX)
                        {
                            addMaxX = pt.X;
                            isUseMaxX = false;
                        }
                        else
                        {
                            if (addMaxX > pt.X)
                            {
                                addMaxX = pt.X;
                            }
                        }
                        rangeFlgXMax = true;
                    }
                }
            }

            // Y is handled the same way in a separate pass.
            foreach (var pt in aryPt)
            {
                // Y
                if (targetExtent.MinPoint.Y > pt.Y)
                {
                    if (!(IJC_UTIL.MathUtility.IsEqualRealPoint(pt.Y, targetExtent.MinPoint.Y)))
                    {
                        if (isUseMinY)
                        {
                            addMinY = pt.Y;
                            isUseMinY = false;
                        }
                        else
                        {
                            if (addMinY < pt.Y)
                            {
                                addMinY = pt.Y;
                            }
                        }
                        rangeFlgYMin = true;
                        continue;
                    }
                }

                if (targetExtent.MaxPoint.Y < pt.Y)
                {
                    if (!(IJC_UTIL.MathUtility.IsEqualRealPoint(pt.Y, targetExtent.MaxPoint.Y)))
                    {
                        if (isUseMaxY)
                        {
                            addMaxY = pt.Y;
                            isUseMaxY = false;
                        }
                        else
                        {
                            if (addMaxY > pt.Y)
                            {
                                addMaxY = pt.Y;
                            }
                        }
                        rangeFlgYMax = true;
                    }
                }
            }

            // Sides with no outside point stay at 0, so only corners whose flag is set carry a
            // found coordinate.
            ext = new Extents3d(new Point3d(addMinX, addMinY, 0), new Point3d(addMaxX, addMaxY, 0));
            Func<bool[], int> setFlgValue = (flgs) =>
            {
                int range = 0;
                if(flgs[0] && flgs[1])
                {
                    range = 3;
                }
                else if (flgs[0])
                {
                    range = 1;
                }
                else if (flgs[1])
                {
                    range = 2;
                }
                return range;
            };
            rangeFlgX = setFlgValue.Invoke(new[] { rangeFlgXMin, rangeFlgXMax });
            rangeFlgY = setFlgValue.Invoke(new[] { rangeFlgYMin, rangeFlgYMax });
        }

        /// <summary>
        /// セグメント方向取得
        /// </summary>
        /// <param name="segment">探索対象のセグメント</param>
        /// <returns></returns>
        private bool? IsSegmentDirection(IJC_PAGE.Segment segment)
        {
            // セグメントの方向を取得
            if (segment.IsHorizontal())
            {
                // Horizontal is tested first, so a segment reporting both is treated as
                // horizontal.
                return true;
            }

            if (segment.IsVertical())
            {
                return false;
            }

            return null;
        }

        /// <summary>
        /// 回路シンボルから外部に伸びているセグメントを取得
        /// </summary>
        /// <param name="objId">ObjectId</param>
        private bool GetCircuitConnectSegment(ObjectId objId, bool isHorizontal, List<IJC_PAGE.Segment> arySegment, ISet<string> closedSet)
        {
            var aryExportSegment = new List<IJC_PAGE.Segment>();
            // The symbol's bounds are widened by 0.6 on each side so wires ending on its outline
            // fall inside the crossing window.
            tolerance = 0.6;
            // Reads through the database's top transaction, so one must be open.
            Entity itemEntity = objId.Database.TransactionManager.TopTransaction.GetObject(objId, OpenMode.ForRead) as Entity;
            if (itemEntity == null || !itemEntity.Bounds.HasValue)
            {
                // boundsプロパティがnullableで算出できないことがあるので、エラーでなくここで処理終了とする
                return true;
            }

            var entitySize = itemEntity.Bounds.Value;
            Point3d pt1 = new Point3d(entitySize.MinPoint.X - tolerance, entitySize.MinPoint.Y - tolerance, 0);
            Point3d pt2 = new Point3d(entitySize.MaxPoint.X + tolerance, entitySize.MaxPoint.Y + tolerance, 0);
            PromptSelectionResult selectionResult = editor.SelectCrossingWindow(pt1, pt2);
            if (selectionResult.Status == PromptStatus.OK)
            {
                if (selectionResult.Value.Count > 0)
                {
                    foreach (var objID in selectionResult.Value.GetObjectIds())
                    {
                        // Skips objects already handled, including the symbol itself, which
                        // SearchByPoint adds to the closed set before calling here.
                        if (closedSet.Contains(objID.Handle.ToString()))
                        {
                            continue;
                        }
                        var wire = factory.GetWireElement(objID) as EVNETO.PageObject.Segment;
                        if (wire == null)
                        {
                            continue;
                        }

                        if (closedSet.Contains(wire.Handle))
                        {
                            continue;
                        }

                        // Every wire touching the symbol must be orthogonal and run in the scoot
                        // direction; otherwise false is returned and nothing from this symbol
                        // reaches arySegment.
                        bool? isWireHorizon = IsSegmentDirection(wire);
                        if (isWireHorizon == null)
                        {
                            IJC_SYSTEM.Instance.LOGGER.FatalFormat("セグメントが水平、垂直でない[{0}]", wire.Handle);
                            return false;
                        }

                        if (isHorizontal != isWireHorizon.Value)
                        {
                            IJC_SYSTEM.Instance.LOGGER.FatalFormat("セグメントの方向が異なる[{0}] 指定方向={1} -> セグメント方向={2}",
                                wire.Handle, (isHorizontal) ? "平行" : "垂直", (isWireHorizon.Value) ? "平行" : "垂直");
                            return false;
                        }

                        aryExportSegment.Add(wire);
                    }
                }
            }

            // Wires found here are not closed; they go to the caller's list to be enqueued and are
            // closed when dequeued.
            if (aryExportSegment.Count > 0)
            {
                arySegment.AddRange(aryExportSegment);
                IJC_SYSTEM.Instance.LOGGER.DebugFormat("接続セグメント数={0}", aryExportSegment.Count);
            }

            return true;
        }

        // SnapModeオフのエンティティ選択用
        private ObjectId[] GetSelect(Point3d pos)
        {
            // Returns every object crossing a square of side 1.2 centred on pos, or null when the
            // selection is not OK or empty.
            tolerance = 0.6;
            Point3d pt1 = new Point3d(pos.X - tolerance, pos.Y - tolerance, 0);
            Point3d pt2 = new Point3d(pos.X + tolerance, pos.Y + tolerance, 0);
            PromptSelectionResult selectionResult = editor.SelectCrossingWindow(pt1, pt2);
            if (selectionResult.Status != PromptStatus.OK)
            {
                return null;
            }

            if (selectionResult.Value.Count <= 0)
            {
                return null;
            }

            return selectionResult.Value.GetObjectIds();
        }

        /// <summary>
        /// 座標指定で回路シンボルのハンドル、ワイヤセグメントを取得する
        /// </summary>
        /// <param name="pos">座標</param>
        /// <param name="arySegment">追加セグメント配列</param>
        /// <param name="aryConnectSymbol">接続シンボル配列</param>
        /// <param name="closedSet">探索済みシンボル・セグメント配列</param>
        /// <param name="circuitSegments"></param>
        /// <param name="isHorizontal">探索対象のセグメントの方向</param>
        /// <returns>探索の成否</returns>
        private bool SearchByPoint(Point3d pos, List<EVNETO.PageObject.Segment> arySegment,
            List<IJC_CMD.Helper.ConnectSymbol> aryConnectSymbol, ISet<string> closedSet, List<EVNETO.PageObject.Segment> circuitSegments, 
            bool isHorizontal, ref List<EVNETO.Common.Symbol.Symbol> targets, ref List<EVNETO.PageObject.Segment> nodeSeg, ref bool isError)
        {
            IJC_SYSTEM.Instance.LOGGER.DebugFormat("座標=[{0},{1}] セグメント数={2} 接続シンボル数={3} 判定済ハンドル数={4} ワイヤセグメント数={5}",
                pos.X, pos.Y, arySegment.Count, aryConnectSymbol.Count, closedSet.Count, circuitSegments.Count);

            // Nothing at the point counts as success.
            var objIds = GetSelect(pos); // 座標内の対象物を取得
            if(objIds == null)
            {
                // 探索対象なし
                return true;
            }

            foreach (var objID in objIds)
            {
                // Objects already searched, including the segment whose endpoint this is, are
                // skipped.
                if(closedSet.Contains(objID.Handle.ToString()))
                {
                    continue;
                }

                var cs = factory.GetPageSymbol(objID) as EVNETO.PageObject.CircuitSymbol;
                if(cs != null)
                {
                    #region 回路シンボル

                    // Closing the symbol first keeps it from being processed again from another
                    // endpoint.
                    closedSet.Add(cs.Handle);
                    if (GetCircuitConnectSegment(objID, isHorizontal, arySegment, closedSet))
                    {
                        // arySegment is also the list of same-direction neighbours, so the
                        // symbol's wires are enqueued with them; the list's first entry becomes a
                        // node segment and all its entries are copied into circuitSegments.
                        if (arySegment.Count > 0)
                        {
                            nodeSeg.Add(arySegment.First());

                            // ワイヤセグメント保持
                            circuitSegments.AddRange(arySegment);
                        }

                        // 回路シンボルの出力
                        targets.Add(cs);
                    }
                    else
                    {
                        // A wrong-direction wire on a circuit symbol is a hard error that aborts
                        // the traversal.
                        isError = true;
                        return false;
                    }
                    #endregion
                    continue;
                }

                var segment = factory.GetWireElement(objID) as EVNETO.PageObject.Segment;
                if(segment != null)
                {
                    #region ワイヤ
                    bool? isWireHorizon = IsSegmentDirection(segment);
                    if (isWireHorizon == null)
                    {
                        // A diagonal wire fails the point without setting isError; the caller then
                        // skips only the current segment unless it leaves a circuit symbol.
                        return false;
                    }

                    // Same direction as the scoot: part of the chain, enqueued by the caller.
                    if (isHorizontal == isWireHorizon.Value)
                    {
                        arySegment.Add(segment);
                        continue;
                    }

                    // 未接続側の探査、抽出
                    if (!_aryConnect.Exists(r => r.GetSymbol().Handle == segment.Handle))
                    {
                        int connectNodeIndex = pos.IsEqualTo(segment.GetFromPoint()) ? 0 : 1;
                        aryConnectSymbol.Add(new Helper.ConnectSegment()
                        {
                            Segment = segment,              // 垂直、水平どちらでもOK
                            ConnectPoint = pos,
                            ConnectIndex = connectNodeIndex,
                            Extent = new Extents3d(segment.GetBound().MinPoint, segment.GetBound().MaxPoint),
                            AllWireNoCloneSymbols = _allWireNoCloneSymbols
                        });
                    }

                    #endregion
                    continue;
                }
            }

            return true;
        }
    }
}
