// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg.Break(Point3D, bool, out Segment, out Point3D) of the host application's SDK: the
// break at a point that gives the break point (rather than the rest of the line, as PolySeg.Break does). An extension, so callers that
// discard the last result (out _) still bind to PolySeg.Break.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public static class PolySegBreakExtensions
    {
        /// <summary>Puts a node flagged as a break at the nearest place on the line to the point (at a node, flags that node): gives the
        /// segment starting there (the last segment where it is the last node) and the break point; false where the line is empty, or the
        /// point is off the line and snapToLine is false.</summary>
        public static bool Break(this PolySeg polySeg, Point3D point, bool snapToLine, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out Point3D breakPoint)
        {
            segment = null; breakPoint = Point3D.Undefined;
            if (!polySeg.FindPointFromPoint(point, out Point3D onLine, out double station))
                return false;
            if (!snapToLine && Point3D.Distance2D(onLine, point) > 1e-6)
                return false;
            if (!polySeg.Break(station, out _, out breakPoint))
                return false;
            Point3D at = breakPoint;
            var node = System.Linq.Enumerable.FirstOrDefault(polySeg.Nodes(), n => n.BreakNode && Point3D.Distance2D(n.Point, at) < 1e-9);
            if (node != null && polySeg.Count > 1)
                polySeg.CreateSegment(node.Next == null ? node.Previous : node, out segment);
            return true;
        }
    }
}
