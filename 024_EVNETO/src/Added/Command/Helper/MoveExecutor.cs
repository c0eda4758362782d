using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 移動・削除の実行: one symbol is moved (or deleted) with what is wired to it. The drag
    /// preview keeps the matrix the symbol is moved by; Execute runs the subclass's work. Shared
    /// steps: moving connected objects, sliding connected segments along with the symbol,
    /// joining the loose wire ends a removed symbol leaves, and removing wire numbers left
    /// without a wire.
    /// </summary>
    public abstract class MoveExecutor
    {
        /// <summary>Half size of the search box around a connection point (drawing units).</summary>
        protected double ssgetArea = 1.0;

        /// <summary>Half size of the box searched for crossing wires at the destination.</summary>
        protected double areaLength = 1.0;

        public Common.Symbol.Symbol symbol;
        protected SegmentTrimTool trimTool;
        protected PageNode page;

        protected MoveExecutor(SegmentTrimTool trimer)
        {
            trimTool = trimer;
            PreviewMatrix = Matrix3d.Identity;
        }

        /// <summary>Where the drag started (the symbol's position).</summary>
        public Point3d PreviewStartPoint { get; set; }

        /// <summary>The move of the last preview; Execute moves by it.</summary>
        public Matrix3d PreviewMatrix { get; set; }

        /// <summary>Wire elements changed by Execute, for renumbering.</summary>
        public IEnumerable<WireElement> ModifiedWireElements { get; set; }

        public bool Execute(Transaction tr, Database db, Editor ed)
        {
            return ExecuteImpl(tr, db, ed);
        }

        protected abstract bool ExecuteImpl(Transaction tr, Database db, Editor ed);

        /// <summary>The preview moves the symbol from the start point to the cursor.</summary>
        public virtual SamplerStatus MovePreview(Point3d pt, ref Matrix3d mat)
        {
            PreviewMatrix = mat = Matrix3d.Displacement(pt - PreviewStartPoint);
            return SamplerStatus.OK;
        }

        /// <summary>Moves the circuit symbol by the matrix and saves it.</summary>
        protected void MoveCircuitSymbol(Transaction tr, Database db, long pageId, CircuitSymbol circuit, Matrix3d mat)
        {
            circuit.TransformBy(tr, db, mat);
            circuit.AppSave(tr, db);
        }

        /// <summary>Moves the connected end of every connection by the matrix.</summary>
        protected static void MoveConnectionSymbol(Transaction tr, Database db, IEnumerable<ConnectSymbol> connections, Matrix3d mat)
        {
            foreach (var connection in connections)
            {
                connection.MoveConnection(tr, db, mat);
            }
        }

        /// <summary>
        /// The connected segments that run along the move: their end at the symbol slides with it,
        /// so they stay joined. A segment across the move direction is left where it is. The
        /// value of each pair tells whether the symbol is at the segment's start.
        /// </summary>
        protected IEnumerable<ConnectSymbol> ScootMoveSegment(IEnumerable<KeyValuePair<Segment, bool>> segments, Vector3d offset, CircuitSymbol circuit, bool alongOnly)
        {
            bool moveIsHorizontal = MathUtility.IsEqualRealVector(offset.Y, 0);
            bool moveIsVertical = MathUtility.IsEqualRealVector(offset.X, 0);
            foreach (var pair in segments)
            {
                var segment = pair.Key;
                bool along = (moveIsHorizontal && segment.IsHorizontal()) || (moveIsVertical && segment.IsVertical());
                if (alongOnly && !along)
                {
                    continue;
                }
                yield return new ConnectSegment
                {
                    Segment = segment,
                    ConnectIndex = pair.Value ? 0 : 1,
                    ConnectPoint = pair.Value ? segment.GetFromPoint() : segment.GetToPoint(),
                    Extent = segment.GetBound(),
                };
            }
        }

        /// <summary>
        /// Joins the loose ends left where a symbol was: two segments on one line become one
        /// segment reaching from the far end of the first to the far end of the second. Returns
        /// the wire elements made or changed (none when the ends cannot be joined).
        /// </summary>
        protected IEnumerable<WireElement> BridgeSegments(Transaction tr, Database db, Matrix3d ucs, OrderInPage order, IEnumerable<Segment> segments)
        {
            var list = segments.Where(s => s != null && !s.IsDeleted).ToList();
            if (list.Count != 2)
            {
                return Enumerable.Empty<WireElement>();
            }
            var first = list[0];
            var second = list[1];
            bool horizontal = first.IsHorizontal() && second.IsHorizontal() && MathUtility.IsEqualRealPoint(first.GetFromPoint().Y, second.GetFromPoint().Y);
            bool vertical = first.IsVertical() && second.IsVertical() && MathUtility.IsEqualRealPoint(first.GetFromPoint().X, second.GetFromPoint().X);
            if (!horizontal && !vertical)
            {
                return Enumerable.Empty<WireElement>();
            }
            var points = new[] { first.GetFromPoint(), first.GetToPoint(), second.GetFromPoint(), second.GetToPoint() };
            var ordered = horizontal ? points.OrderBy(p => p.X).ToArray() : points.OrderByDescending(p => p.Y).ToArray();
            if (order.CompareOrder(ordered[3], ordered[0]) < 0)
            {
                System.Array.Reverse(ordered);
            }
            first.SetPoints(tr, db, ordered[0], ordered[3]);
            first.AppSave(tr, db);
            second.Delete();
            second.AppSave(tr, db);
            return new WireElement[] { first };
        }

        /// <summary>Where a wire number of the style goes on the segment, near the picked point.</summary>
        public static Point3d GetWireNoMovePosition(StyleLineNumber style, Segment segment, Point3d pickPoint)
        {
            return WireNoUtils.CalcWireNoPosition(style, segment, pickPoint);
        }

        /// <summary>
        /// Deletes the given wire numbers (with their copies) except those whose handle is kept.
        /// </summary>
        public static bool DeleteWireNoSymbol(Transaction tr, Database db, Editor ed, List<WireNoSymbol> wireNos, HashSet<string> keepHandles)
        {
            var targets = wireNos.Where(w => w != null && !keepHandles.Contains(w.Handle)).ToList();
            if (!targets.Any())
            {
                return true;
            }
            return WireNoUtils.DeleteWireNosWithClones(tr, db, ed, targets) >= 0;
        }

        /// <summary>Deletes the wire numbers of the drawing that no wire element refers to any more.</summary>
        public static void DeleteWireNoSymbol(Transaction tr, Database db, Editor ed)
        {
            var pageId = ProjectUtility.GetPageNodeId(db);
            var factory = new PageObjectFactory(tr, db, pageId);
            var referenced = new HashSet<string>();
            foreach (var entity in DwgInfoUtils.IterateModelSpace(tr, db, false))
            {
                var element = factory.GetWireElement(entity);
                var handle = element?.GetWireNoSymbolHandle();
                if (!string.IsNullOrEmpty(handle))
                {
                    referenced.Add(handle);
                }
            }
            var orphans = WireNoUtils.GetAllWireNoSymbols(tr, db, ed).Where(w => !referenced.Contains(w.Handle)).ToList();
            if (orphans.Any())
            {
                SystemManager.Instance.LOGGER.InfoFormat("参照されていない線番を削除 : {0}個", orphans.Count);
                WireNoUtils.DeleteWireNosWithClones(tr, db, ed, orphans);
            }
        }
    }
}
