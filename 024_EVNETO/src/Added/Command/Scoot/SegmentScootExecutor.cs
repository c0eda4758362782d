using EVNETO.Command.Helper;
using EVNETO.Common.Interaction;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// セグメント（配線）のスクート: one straight wire slides across its own direction (a horizontal
    /// wire up or down, a vertical one sideways), and the wires joined at its ends follow with their
    /// joined end, no further than their far ends (as a scooted symbol moves). A wire joined in line
    /// with it would have to change along the move, so such a segment cannot be scooted.
    /// </summary>
    public class SegmentScootExecutor : ScootExecutor
    {
        /// <summary>No joined wire limits the move: the whole drawing.</summary>
        internal static readonly Extents3d Unbounded = new Extents3d(new Point3d(-1e12, -1e12, 0), new Point3d(1e12, 1e12, 0));

        /// <summary>The segments that move.</summary>
        protected List<Segment> _segments = new List<Segment>();

        protected SegmentScootExecutor(SegmentTrimTool trimer)
            : base(trimer)
        {
        }

        public override int TargetCount => _segments.Count;

        /// <summary>
        /// The executor for one segment; null when it is neither horizontal nor vertical, when the
        /// joined wires cannot be found, or when a joined wire runs in line with it.
        /// </summary>
        public static SegmentScootExecutor Create(Transaction tran, Database db, Editor ed, long pageId,
                   IEnumerable<TypedValue> filterValues, Segment segment)
        {
            return Create(tran, db, ed, filterValues, segment == null ? null : new List<Segment> { segment }, e => new SegmentScootExecutor(e));
        }

        /// <summary>Builds an executor of the given kind for segments that all run one way.</summary>
        internal static T Create<T>(Transaction tran, Database db, Editor ed, IEnumerable<TypedValue> filterValues,
                   List<Segment> segments, Func<SegmentTrimTool, T> make) where T : SegmentScootExecutor
        {
            if (segments == null || segments.Count == 0)
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"セグメントがない");
                return null;
            }
            bool horizontal = segments[0].IsHorizontal();
            if (!horizontal && !segments[0].IsVertical())
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"水平でも垂直でもない");
                return null;
            }
            if (segments.Any(s => horizontal ? !s.IsHorizontal() : !s.IsVertical()))
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"移動方向が異なる");
                return null;
            }

            var trimer = new SegmentTrimTool(filterValues);
            var wireNoCloneSymbols = WireNoUtils.GetAllWireNoCloneSymbols(tran, db, ed);
            var handles = new HashSet<string>(segments.Select(s => s.Handle));
            var connections = new List<ConnectSymbol>();
            var selectBound = segments[0].GetBound();
            foreach (var segment in segments)
            {
                selectBound.AddExtents(segment.GetBound());
                var found = new List<ConnectSymbol>();
                var bound = new Extents3d();
                var points = new List<Point3d> { segment.GetFromPoint(), segment.GetToPoint() };
                if (!GetConnectSymbol(tran, db, segment.GetBound(), points, segment.Handle, filterValues, wireNoCloneSymbols, ref found, ref bound))
                {
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続セグメントが取得できない");
                    return null;
                }
                // Wires joined to another moving segment move with it, not as joined wires.
                connections.AddRange(found.Where(c => !(c is ConnectSegment cs) || !handles.Contains(cs.Segment.Handle)));
            }

            var segmentBound = Unbounded;
            bool first = true;
            foreach (var connection in connections.OfType<ConnectSegment>())
            {
                if (connection.Segment.IsParalle(segments[0]))
                {
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続セグメントと向きが同じ");
                    return null;
                }
                if (first)
                {
                    segmentBound = connection.Segment.GetBound();
                    first = false;
                }
                else
                {
                    segmentBound.AddExtents(connection.Segment.GetBound());
                }
            }

            var executor = make(trimer);
            executor._segments = segments;
            executor.symbol = segments[0];
            executor.PreviewStartPoint = segments[0].GetMidPoint();
            // A horizontal wire moves along Y, a vertical one along X.
            executor.IsHorizon = !horizontal;
            executor._selectBound = selectBound;
            executor._segmentBound = segmentBound;
            executor._aryConnection = connections;
            executor.moveRangeFlg = 3;
            return executor;
        }

        /// <summary>Segments are no page symbols: no symbol's location changes.</summary>
        public override IEnumerable<PageSymbol> GetPageSymbol()
        {
            yield break;
        }

        public override PromptPointResult Drag(Database db, Editor ed)
        {
            var ss = SelectionSet.FromObjectIds(_segments.Select(s => s.GetObjectID(db)).ToArray());
            var promptPointResult = UsePickOrPromptSelector.DragWithoutObjectSnap(ed, ss, "\n移動先を指定：", MovePreview);
            return promptPointResult as PromptPointResult;
        }

        /// <summary>ドラッグ時の移動プレビュー: across the segments only, within the joined wires.</summary>
        public override SamplerStatus MovePreview(Point3d pt, ref Matrix3d mat)
        {
            PreviewMatrix = mat = Matrix3d.Displacement(GetMoveVector(pt));
            return SamplerStatus.OK;
        }

        /// <summary>
        /// Moves the joined ends, then the segments, by the last preview matrix. Without a
        /// transaction (the several-segment command gives none) it runs in its own.
        /// </summary>
        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            if (tr == null)
            {
                using (var own = db.TransactionManager.StartTransaction())
                {
                    if (!ExecuteImpl(own, db, ed))
                    {
                        return false;
                    }
                    own.Commit();
                    return true;
                }
            }

            MoveConnectionSymbol(tr, db, _aryConnection, PreviewMatrix);
            var handles = new List<string>();
            foreach (var segment in _segments)
            {
                segment.SetPoints(tr, db, segment.GetFromPoint().TransformBy(PreviewMatrix), segment.GetToPoint().TransformBy(PreviewMatrix));
                if (!segment.AppSave(tr, db))
                {
                    return false;
                }
                handles.Add(segment.Handle);
            }
            handles.AddRange(_aryConnection.OfType<ConnectSegment>().Select(c => c.Segment.Handle));
            ResultSegmentHandles.Add(handles);
            ModifiedWireElements = _segments.Cast<WireElement>().Concat(_aryConnection.OfType<ConnectSegment>().Select(c => (WireElement)c.Segment)).ToList();
            return true;
        }
    }
}
