// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Line of the host application's SDK: a straight segment, of a PolySeg or on its own.
namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    /// <summary>A straight segment.</summary>
    public class Line : Segment
    {
        internal Line(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index) : base(owner, index) { }

        /// <summary>A straight segment from one point to another.</summary>
        public Line(Brimeto.Vce.Geometry.Point3D start, Brimeto.Vce.Geometry.Point3D end) : base(start, end) { }
    

        /// <summary>A straight segment from a point along a vector (its end is the point moved by the vector).</summary>
        public Line(Brimeto.Vce.Geometry.Point3D start, Brimeto.Vce.Geometry.Vector3D direction) : base(start, start + direction) { }

        /// <summary>The vector from the segment's start to its end.</summary>
        public Brimeto.Vce.Geometry.Vector3D Direction => new Brimeto.Vce.Geometry.Vector3D(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, EndPoint.Z - StartPoint.Z);

        /// <summary>Whether the segment's ends meet in plan.</summary>
        public bool IsZeroLength2D() => Length2D < 1e-9;
}
}
