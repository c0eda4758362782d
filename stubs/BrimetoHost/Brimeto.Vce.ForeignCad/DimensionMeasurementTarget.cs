// Stand-in for Brimeto.Vce.ForeignCad.DimensionMeasurementTarget of the host application's SDK: what a dimension measures
// (two points, or an arc through its ends and centre; empty when a dimension has no second target).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class DimensionMeasurementTarget
    {
        public DimensionMeasurementTarget() { Point1 = Point3D.Undefined; Point2 = Point3D.Undefined; }

        public DimensionMeasurementTarget(Point3D point1, Point3D point2) { Point1 = point1; Point2 = point2; }

        public DimensionMeasurementTarget(Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc) : this() { Arc = arc; }

        public Point3D Point1 { get; }
        public Point3D Point2 { get; }
        public Brimeto.Vce.Geometry.PolySeg.Segment.Arc Arc { get; }
    }
}
