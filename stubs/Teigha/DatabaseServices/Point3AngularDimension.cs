// Stand-in for the CAD library's Teigha.DatabaseServices.Point3AngularDimension: angle at a centre between two points.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Point3AngularDimension : Dimension
    {
        public Point3AngularDimension() { }
        public Point3AngularDimension(Point3d centerPoint, Point3d line1Point, Point3d line2Point, Point3d arcPoint, string dimensionText, ObjectId dimensionStyle)
        {
            CenterPoint = centerPoint; XLine1Point = line1Point; XLine2Point = line2Point; ArcPoint = arcPoint;
            DimensionText = dimensionText; DimensionStyle = dimensionStyle;
        }

        public Point3d CenterPoint { get; set; }
        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d ArcPoint { get; set; }

        public override double Measurement => (XLine1Point - CenterPoint).GetAngleTo(XLine2Point - CenterPoint);

        protected override Point3d[] DefiningPoints
        {
            get => new[] { CenterPoint, XLine1Point, XLine2Point, ArcPoint };
            set { CenterPoint = value[0]; XLine1Point = value[1]; XLine2Point = value[2]; ArcPoint = value[3]; }
        }
    }
}
