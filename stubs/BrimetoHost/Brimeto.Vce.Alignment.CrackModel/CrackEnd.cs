// Stand-in for Brimeto.Vce.Alignment.CrackModel.CrackEnd of the host application's SDK: one end of a crack, as picked at a point.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public class CrackEnd
    {
        /// <param name="crack">The crack.</param>
        /// <param name="point">The point the end was picked at; the end is the crack's end point nearer to it.</param>
        /// <param name="index">The index the caller gives the end (kept, not read by the crack model).</param>
        public CrackEnd(CrackElm crack, Point3D point, int index)
        {
            Crack = crack;
            Point = point;
            Index = index;
        }

        public CrackElm Crack { get; }
        public Point3D Point { get; }
        public int Index { get; }

        /// <summary>Whether the end is the crack's first point (the picked point lies nearer its first point than its last,
        /// measured in plan; a crack of no points has its start side only).</summary>
        public bool IsStartSide()
        {
            if (Crack.CrackPoints.Count < 2)
                return true;
            Point3D first = Crack.CrackPoints[0].Point, last = Crack.CrackPoints[Crack.CrackPoints.Count - 1].Point;
            return PlanDistance(first, Point) <= PlanDistance(last, Point);
        }

        /// <summary>The crack's point at this end.</summary>
        public Point3D EndPoint => IsStartSide() ? Crack.CrackPoints[0].Point : Crack.CrackPoints[Crack.CrackPoints.Count - 1].Point;

        internal static double PlanDistance(Point3D a, Point3D b) => System.Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
    }
}
