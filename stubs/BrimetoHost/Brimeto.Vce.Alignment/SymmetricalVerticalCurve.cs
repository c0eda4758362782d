// Stand-in for Brimeto.Vce.Alignment.SymmetricalVerticalCurve of the host application's SDK: a parabolic curve of the given length centred on an intersection point of two grades.
namespace Brimeto.Vce.Alignment
{
    public class SymmetricalVerticalCurve : VerticalSegment
    {
        /// <summary>The curve through pivc between the grade coming in (from previous) and going out (to next).</summary>
        public SymmetricalVerticalCurve(Brimeto.Vce.Geometry.Point3D previous, Brimeto.Vce.Geometry.Point3D pivc, Brimeto.Vce.Geometry.Point3D next, double length)
        {
            PIVC = pivc;
            Length = length;
            double g1 = Grade(previous, pivc), g2 = Grade(pivc, next);
            double begin = pivc.X - length / 2.0;
            double beginElevation = pivc.Y - g1 * length / 2.0;
            // y(x) = beginElevation + g1 x + (g2 - g1) x^2 / (2 L); its turning point lies where g1 + (g2 - g1) x / L = 0.
            if (length > 0.0 && g1 != g2)
            {
                double x = -g1 * length / (g2 - g1);
                if (x > 0.0 && x < length)
                {
                    var turning = new VerticalPoint(begin + x, beginElevation + g1 * x + (g2 - g1) * x * x / (2.0 * length));
                    if (g2 > g1) LPT = turning; else HPT = turning;
                }
            }
        }

        private static double Grade(Brimeto.Vce.Geometry.Point3D a, Brimeto.Vce.Geometry.Point3D b) => b.X == a.X ? 0.0 : (b.Y - a.Y) / (b.X - a.X);

        public Brimeto.Vce.Geometry.Point3D PIVC { get; }

        public double Length { get; }

        /// <summary>The curve's highest and lowest point, where it has one inside it (else null).</summary>
        public VerticalPoint HPT { get; }
        public VerticalPoint LPT { get; }
    }
}
