// Stand-in for the CAD library's Teigha.DatabaseServices.Circle.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Circle : Curve
    {
        public Circle() { }
        public Circle(Point3d center, Vector3d normal, double radius) { Center = center; Normal = normal; Radius = radius; }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double Diameter { get => Radius * 2; set => Radius = value / 2; }
        public double Circumference => 2 * Math.PI * Radius;
        public override double EndParam => 2 * Math.PI;
        /// <summary>
        /// Points stay in the XY plane whatever Normal is; the library works in the circle's own
        /// plane.
        /// </summary>
        public override Point3d GetPointAtParameter(double value) => Center + new Vector3d(Math.Cos(value) * Radius, Math.Sin(value) * Radius, 0);
        public override double GetParameterAtPoint(Point3d point) { var a = Math.Atan2(point.Y - Center.Y, point.X - Center.X); return a < 0 ? a + 2 * Math.PI : a; }
        public override double Area => Math.PI * Radius * Radius;
        public override bool Closed { get => true; set { } }
        public override Point3d StartPoint { get => Center + new Vector3d(Radius, 0, 0); set { } }
        public override Point3d EndPoint { get => StartPoint; set { } }

        public override Extents3d GeometricExtents
            => new Extents3d(new Point3d(Center.X - Radius, Center.Y - Radius, Center.Z), new Point3d(Center.X + Radius, Center.Y + Radius, Center.Z));

        public override Point3d GetClosestPointTo(Point3d p, bool extend)
        {
            var v = p - Center;
            return v.IsZeroLength() ? StartPoint : Center + v.GetNormal() * Radius;
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var rim = (Center + Vector3d.XAxis * Radius).TransformBy(m);
            Center = Center.TransformBy(m);
            Radius = Center.DistanceTo(rim);
            Normal = Normal.TransformBy(m).GetNormal();
        }

        protected override void ExplodeInto(DBObjectCollection set) { }
    }
}
