// Stand-in for the CAD library's Teigha.DatabaseServices.AlignedDimension: linear dimension along its two points.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class AlignedDimension : Dimension
    {
        public AlignedDimension() { }
        public AlignedDimension(Point3d line1Point, Point3d line2Point, Point3d dimLinePoint, string dimensionText, ObjectId dimensionStyle)
        {
            XLine1Point = line1Point; XLine2Point = line2Point; DimLinePoint = dimLinePoint;
            DimensionText = dimensionText; DimensionStyle = dimensionStyle;
        }

        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d DimLinePoint { get; set; }

        public override double Measurement => XLine1Point.DistanceTo(XLine2Point);

        protected override Point3d[] DefiningPoints
        {
            get => new[] { XLine1Point, XLine2Point, DimLinePoint };
            set { XLine1Point = value[0]; XLine2Point = value[1]; DimLinePoint = value[2]; }
        }
    }
}
