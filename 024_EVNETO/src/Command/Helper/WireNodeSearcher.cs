/*
 * Walks outward from a starting wire segment to collect every segment connected to it end to end,
 * and reports each wire junction point it passes along with how many directions leave that point.
 * Search runs a breadth-first traversal over segments keyed by handle, and for each unvisited
 * endpoint calls SearchByPoint. SearchByPoint counts the segments meeting at that point and, when
 * searching onward is enabled, queues them for Search. Points that hold a circuit symbol
 * connection stop the walk there. The caller's callback runs through ExecuteAction so that its
 * errors are only logged.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.PageObject;
using EVNETO.Reactor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using WR = EVNETO.Reactor;

namespace EVNETO.Command.Helper
{
    public class WireNodeSearcher
    {
        private readonly PageObject.PageObjectFactory _factory;
        private readonly Editor _editor;
        private readonly double _tolerance;
        private readonly SelectionFilter _selectionFilter;
        private readonly Database _db;
        /// <summary>
        /// When false, SearchByPoint still counts directions but queues nothing, so Search visits
        /// only the start segment.
        /// </summary>
        private bool isSearchNext;

        public WireNodeSearcher(Transaction tran, Database db, Editor ed, long currentPageNodeId, IEnumerable<TypedValue> filterValues, double tol, bool isSerchNext)
        {
            _editor = ed;
            _tolerance = tol;
            this.isSearchNext = isSerchNext;
            _db = db;
            _factory = new PageObject.PageObjectFactory(tran, db, currentPageNodeId);

            var filterValueList = new List<TypedValue>(filterValues);
            // Appends an XDataStart entry named after the Segment type to the caller's filter
            // values.
            filterValueList.Add(new TypedValue((int)DxfCode.XDataStart, typeof(Segment).Name));
            _selectionFilter = new SelectionFilter(filterValueList.ToArray());
        }

        /// <summary>
        /// Same as the main constructor, but uses the global equal-point tolerance.
        /// </summary>
        public WireNodeSearcher(Transaction tran, Database db, Editor ed, long currentPageNodeId, IEnumerable<TypedValue> filterValues, bool isSerchNext) :
            this(tran, db, ed, currentPageNodeId, filterValues, Tolerance.Global.EqualPoint, isSerchNext)
        { }

        /// <summary>
        /// Built on the first SearchByPoint call and reused for the life of this instance, so later
        /// symbol changes are not seen by it.
        /// </summary>
        List<Point3d> _symbolPoints = null;
        /// <summary>
        /// （ポートを除く）記号の位置の線分が存在するときは、そこで連結配線の捜索を終了させる
        /// 終了したにはゼロを返す、線分が無いときは-1を返す、それ以外は線分の方向の数を返す
        /// </summary>
        private int SearchByPoint(Point3d pos, Queue<Segment> openQueue, ISet<string> closedSet, bool searchNext)
        {
            if (this._symbolPoints == null)
            {
                this._symbolPoints = new List<Point3d>();
                //記号の取得
                var pgReactor = (WR.EVNETOPageObjectManager.Instance as DocumentReactorManager<WR.EVNETOPageReactor>).GetReactor(_editor.Document);
                if (pgReactor != null)
                {
                    foreach (var symbolId in pgReactor.GetCircuitSymbols(true).ToList())
                    {
                        var symbol = _factory.GetPageSymbol(symbolId) as CircuitSymbol;
                        // Watari symbols are skipped, so their points do not stop the walk.
                        if (symbol != null && symbol.SymbolKind != PageSymbolXDataIO.SymbolKind.Watari)
                        {
                            this._symbolPoints.AddRange(symbol.GetAllConnectionPoint());
                        }
                    }
                }
            }

            //先に位置が記号の場合は処理終了
            if (this._symbolPoints.Any(p => p.IsEqualTo(pos)) == true)
            {
                // Returning 0 means no callback runs and no neighbouring segment is queued, so the
                // walk ends at the symbol.
                return 0;
            }


            //配線端点
            Func<Curve3d, Point3d, bool> isMatchPoint = (curve, point) =>
            {
                if (curve == (Curve3d)null)
                    return false;
                var sel = curve.GetClosestPointTo(point);
                if (sel == null)
                    return false;
                // A segment matches if any point on it, not just an end, lies within the tolerance
                // of pos.
                return sel.Point.DistanceTo(point) < _tolerance;
            };

            var symbols = _factory.GetAllSymbols<Segment>(_db);
            var segments = new List<Segment>();
            foreach (var symbol in symbols)
            {
                // The line from GetAsLineSegment3d is disposed right after the test.
                using (var spanLine = symbol.GetAsLineSegment3d())
                {
                    if (isMatchPoint(spanLine, pos) == true)
                    {
                        segments.Add(symbol);
                    }
                }
            }

            // -1 means no segment touches pos at all.
            if (segments.Count <= 0) return -1;

            //配線線種の方向
            var lines = new HashSet<Vector3d>();
            foreach (var segment in segments)
            {
                if (segment == null) continue;
                var link = segment.GetLink(0);
                // Only segments whose link 0 starts or ends exactly at pos count, so a segment
                // passing through pos mid-span is matched above but ignored here.
                if (pos.IsEqualTo(link.GetFromPoint()) == true || pos.IsEqualTo(link.GetToPoint()) == true)
                {
                    var nextPos = pos.IsEqualTo(link.GetFromPoint()) ? link.GetToPoint() : link.GetFromPoint();
                    var v = (nextPos - pos).GetNormal();
                    // Directions go into a set, so two segments leaving pos in the same direction
                    // count once; three segments going left, right and up give 3.
                    lines.Add(v);
                    // Handles already processed are not queued again, though a segment may still
                    // be queued more than once before it is dequeued.
                    if (searchNext && closedSet.Contains(segment.Handle) == false)
                    {
                        openQueue.Enqueue(segment);
                    }
                }
            }

            return lines.Count;
        }

        /// <summary>
        /// 連結配線の捜索
        /// </summary>
        /// <param name="start"></param>
        /// <param name="func">第一引数：Point3d 第二引数：当該点に接続している線分の本数</param>
        public IEnumerable<string> Search(Segment start, Action<Point3d, int> func)
        {
            var closedSet = new HashSet<string>();
            // A null start yields an empty handle set and no callbacks.
            if (start == null) return closedSet;

            var sw = new Stopwatch();
            sw.Start();

            var openQueue = new Queue<Segment>();
            var pointSet = new HashSet<Point3d>();
            openQueue.Enqueue(start);
            int n = 0;

            while (0 < openQueue.Count)
            {
                var segment = openQueue.Dequeue();
                var handle = segment.Handle;
                // Repeat queue entries of the same handle are dropped here.
                if (closedSet.Contains(handle)) continue;
                closedSet.Add(handle);

                var link = segment.GetLink(0);
                //配線線種の始点側
                var fromPoint = link.GetFromPoint();
                // Each endpoint value is examined at most once, so a junction shared by several
                // segments triggers the callback only once.
                if (pointSet.Contains(fromPoint) == false)
                {
                    var leadNum = this.SearchByPoint(fromPoint, openQueue, closedSet, this.isSearchNext);
                    // Only positive counts reach the callback; symbol points (0) and points with
                    // no segment (-1) are skipped.
                    if (0 < leadNum)
                    {
                        ExecuteAction(fromPoint, leadNum, func);
                    }
                    pointSet.Add(fromPoint);
                }
                //配線線種の終点側
                var toPoint = link.GetToPoint();
                if (pointSet.Contains(toPoint) == false)
                {
                    var leadNum = this.SearchByPoint(toPoint, openQueue, closedSet, this.isSearchNext);
                    if (0 < leadNum)
                    {
                        ExecuteAction(toPoint, leadNum, func);
                    }
                    pointSet.Add(toPoint);
                }
            }
            sw.Stop();
            SystemManager.Instance.LOGGER.InfoFormat("連結配線処理：処理数={0}, 処理時間={1} [msec]", n, sw.ElapsedMilliseconds);

            // The handles of every segment visited, including the start.
            return closedSet;
        }

        private void ExecuteAction(Point3d node, int count, Action<Point3d, int> func)
        {
            // An exception in the callback is logged and swallowed, so the traversal continues
            // with the remaining points.
            try
            {
                func(node, count);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error("WireNodeに対する処理適用エラー", ex);
            }
        }
    }
}
