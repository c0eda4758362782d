using System.Collections.Generic;
using System.Linq;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// A segment joined to a moved object at one end (ConnectIndex 0: its start, 1: its end).
    /// Moving the connection moves that end only, so the segment stretches with the object; the
    /// copies of the wire number placed on the segment follow the segment's middle.
    /// </summary>
    public class ConnectSegment : ConnectSymbol
    {
        public ConnectSegment()
        {
            Type = typeof(Segment);
        }

        public Segment Segment
        {
            get => Symbol as Segment;
            set => Symbol = value;
        }

        /// <summary>The wire number copies of the drawing; those on this segment are moved with it.</summary>
        public IEnumerable<WireNoCloneSymbol> AllWireNoCloneSymbols { get; set; }

        public override void MoveConnection(Transaction tr, Database db, Matrix3d mat)
        {
            var segment = Segment;
            if (segment == null || segment.IsDeleted)
            {
                return;
            }
            var oldMid = segment.GetMidPoint();
            if (ConnectIndex == 0)
            {
                segment.SetPoints(tr, db, segment.GetFromPoint().TransformBy(mat), null);
            }
            else
            {
                segment.SetPoints(tr, db, null, segment.GetToPoint().TransformBy(mat));
            }
            ConnectPoint = ConnectPoint.TransformBy(mat);
            segment.AppSave(tr, db);

            if (AllWireNoCloneSymbols == null)
            {
                return;
            }
            var shift = segment.GetMidPoint() - oldMid;
            foreach (var clone in AllWireNoCloneSymbols.Where(c => c.TargetSegmentHandle == segment.Handle))
            {
                clone.SetPosition(tr, db, clone.GetPosition() + shift);
            }
        }
    }
}
