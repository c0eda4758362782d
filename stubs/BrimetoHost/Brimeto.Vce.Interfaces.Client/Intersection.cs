// Stand-in for Brimeto.Vce.Interfaces.Client.Intersection of the host application's SDK: one crossing found by an Intersect call.
namespace Brimeto.Vce.Interfaces.Client
{
    public class Intersection
    {
        public Intersection(Brimeto.Vce.Geometry.Point3D point) { Point = point; }

        /// <summary>The crossing point (a field: the callers pass it by reference).</summary>
        public Brimeto.Vce.Geometry.Point3D Point;
    

        /// <summary>The segments that cross there, and the place of the crossing along each (0 at its start, 1 at its end).</summary>
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment Segment1 { get; set; }
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment Segment2 { get; set; }
        public double T1 { get; set; } = double.NaN;
        public double T2 { get; set; } = double.NaN;
}
}
