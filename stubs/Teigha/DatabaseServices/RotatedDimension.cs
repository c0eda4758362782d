// Stand-in for the CAD library's Teigha.DatabaseServices.RotatedDimension: linear dimension along a rotation.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class RotatedDimension : Dimension
    {
        public RotatedDimension() { }
        public RotatedDimension(double rotation, Point3d line1Point, Point3d line2Point, Point3d dimLinePoint, string dimensionText, ObjectId dimensionStyle)
        {
            Rotation = rotation; XLine1Point = line1Point; XLine2Point = line2Point; DimLinePoint = dimLinePoint;
            DimensionText = dimensionText; DimensionStyle = dimensionStyle;
        }

        public double Rotation { get; set; }
        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d DimLinePoint { get; set; }

        public override double Measurement => Math.Abs((XLine2Point - XLine1Point).DotProduct(new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0)));

        protected override Point3d[] DefiningPoints
        {
            get => new[] { XLine1Point, XLine2Point, DimLinePoint };
            set { XLine1Point = value[0]; XLine2Point = value[1]; DimLinePoint = value[2]; }
        }
    }
}
