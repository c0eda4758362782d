using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// スクート: symbols slide along the wires they sit on. The move keeps to the wires' axis and
    /// stays between the far ends of the connected segments (_segmentBound), and only toward the
    /// sides moveRangeFlg allows (1: toward the lower coordinate, 2: toward the higher, 3: both).
    /// The connected segments stretch or shrink with the symbol.
    /// </summary>
    public abstract class ScootExecutor : MoveExecutor
    {
        protected ScootExecutor(SegmentTrimTool trimer) : base(trimer)
        {
        }

        /// <summary>The wires run along X (else along Y).</summary>
        public bool IsHorizon { get; set; }

        /// <summary>The box of the symbol's connection points.</summary>
        protected Extents3d _selectBound;

        /// <summary>The box between the far ends of the connected segments.</summary>
        protected Extents3d _segmentBound;

        /// <summary>The connected segments that follow the move.</summary>
        protected List<ConnectSymbol> _aryConnection = new List<ConnectSymbol>();

        /// <summary>Allowed directions: 1 lower, 2 higher, 3 both.</summary>
        protected int moveRangeFlg = 3;

        /// <summary>How many symbols this executor moves.</summary>
        public virtual int TargetCount => symbol == null ? 0 : 1;

        /// <summary>Handles of the wire segments changed, per moved symbol.</summary>
        public List<List<string>> ResultSegmentHandles { get; } = new List<List<string>>();

        /// <summary>Wire numbers to delete after the move.</summary>
        public List<WireNoSymbol> RemoveWireNoSymbols { get; } = new List<WireNoSymbol>();

        public abstract IEnumerable<PageSymbol> GetPageSymbol();

        public abstract PromptPointResult Drag(Database db, Editor ed);

        /// <summary>
        /// The move toward the cursor that the wires allow: along the axis only, in an allowed
        /// direction, and no further than the ends of the connected segments.
        /// </summary>
        public Vector3d GetMoveVector(Point3d pt)
        {
            double delta = IsHorizon ? pt.X - PreviewStartPoint.X : pt.Y - PreviewStartPoint.Y;
            if ((moveRangeFlg == 2 && delta < 0) || (moveRangeFlg == 1 && delta > 0))
            {
                delta = 0;
            }
            double min = IsHorizon ? _segmentBound.MinPoint.X - _selectBound.MinPoint.X : _segmentBound.MinPoint.Y - _selectBound.MinPoint.Y;
            double max = IsHorizon ? _segmentBound.MaxPoint.X - _selectBound.MaxPoint.X : _segmentBound.MaxPoint.Y - _selectBound.MaxPoint.Y;
            if (min <= max)
            {
                delta = Math.Max(min, Math.Min(max, delta));
            }
            return IsHorizon ? new Vector3d(delta, 0, 0) : new Vector3d(0, delta, 0);
        }

        /// <summary>
        /// Finds the segments with an end on one of the points (searched in the box, skipping the
        /// symbol itself): one connection per end found, and the box around those segments.
        /// False when the search cannot run.
        /// </summary>
        protected static bool GetConnectSymbol(Transaction tran, Database db, Extents3d selectBound, List<Point3d> points, string handle,
            IEnumerable<TypedValue> filterValues, IEnumerable<WireNoCloneSymbol> wireNoCloneSymbols,
            ref List<ConnectSymbol> connections, ref Extents3d boundSegments)
        {
            if (points == null || points.Count == 0)
            {
                return false;
            }
            var pageId = Common.Utility.ProjectUtility.GetPageNodeId(db);
            var factory = new PageObjectFactory(tran, db, pageId);
            bool hasBound = false;
            foreach (var entity in Common.Utility.DwgInfoUtils.IterateModelSpace(tran, db, false))
            {
                if (entity.Handle.ToString() == handle)
                {
                    continue;
                }
                var segment = factory.GetWireElement(entity) as Segment;
                if (segment == null || segment.IsDeleted)
                {
                    continue;
                }
                foreach (var pt in points)
                {
                    int index = pt.IsEqualTo(segment.GetFromPoint()) ? 0 : pt.IsEqualTo(segment.GetToPoint()) ? 1 : -1;
                    if (index < 0)
                    {
                        continue;
                    }
                    connections.Add(new ConnectSegment
                    {
                        Segment = segment,
                        ConnectPoint = pt,
                        ConnectIndex = index,
                        Extent = segment.GetBound(),
                        AllWireNoCloneSymbols = wireNoCloneSymbols,
                    });
                    if (!hasBound)
                    {
                        boundSegments = segment.GetBound();
                        hasBound = true;
                    }
                    else
                    {
                        boundSegments.AddExtents(segment.GetBound());
                    }
                }
            }
            return true;
        }
    }
}
