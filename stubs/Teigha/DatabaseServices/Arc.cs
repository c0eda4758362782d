// Stand-in for the CAD library's Teigha.DatabaseServices.Arc: counter-clockwise from StartAngle to EndAngle.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Arc : Curve
    {
        private double _start, _end;

        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle)
        {
            Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle)
            : this(center, radius, startAngle, endAngle) { Normal = normal; }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get => _start; set => _start = Norm(value); }
        public double EndAngle { get => _end; set => _end = Norm(value); }
        public double TotalAngle { get { var t = _end - _start; return t <= 0 ? t + 2 * Math.PI : t; } }
        public double Length => Radius * TotalAngle;
        public override double StartParam => _start;
        public override double EndParam => _start + TotalAngle;
        public override Point3d GetPointAtParameter(double value) => At(value);
        public override double GetParameterAtPoint(Point3d point) { var a = Norm(Math.Atan2(point.Y - Center.Y, point.X - Center.X)); return a < _start ? a + 2 * Math.PI : a; }

        private static double Norm(double a)
        {
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>
        /// Points always lie in the XY plane around Center, whatever Normal holds. The library
        /// places them in the arc's own plane, so arcs with a tilted normal get wrong points and
        /// extents here.
        /// </summary>
        private Point3d At(double a) => Center + new Vector3d(Math.Cos(a) * Radius, Math.Sin(a) * Radius, 0);

        public override Point3d StartPoint { get => At(_start); set { } }
        public override Point3d EndPoint { get => At(_end); set { } }

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                e.AddPoint(StartPoint);
                e.AddPoint(EndPoint);
                for (int q = 0; q < 4; q++)
                {
                    var a = q * Math.PI / 2;
                    var rel = Norm(a - _start);
                    if (rel <= TotalAngle) e.AddPoint(At(a));
                }
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var s = StartPoint.TransformBy(m);
            var en = EndPoint.TransformBy(m);
            Center = Center.TransformBy(m);
            Radius = Center.DistanceTo(s);
            var mirrored = m.Determinant < 0;
            var a1 = Math.Atan2(s.Y - Center.Y, s.X - Center.X);
            var a2 = Math.Atan2(en.Y - Center.Y, en.X - Center.X);
            if (mirrored) { StartAngle = a2; EndAngle = a1; }
            else { StartAngle = a1; EndAngle = a2; }
        }

        protected override void ExplodeInto(DBObjectCollection set) { }
    }
}
