// Stand-in for Brimeto.Vce.ForeignCad.NurbsData of the host application's SDK: a spline's NURBS definition (degree, control
// points, knots and weights), kept as given.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class NurbsData
    {
        public NurbsData(int degree, bool rational, bool closed, bool periodic, Point3D[] controlPoints, double[] knots, double[] weights, double controlPointTolerance, double knotTolerance)
        {
            Degree = degree; Rational = rational; Closed = closed; Periodic = periodic; ControlPoints = controlPoints;
            Knots = knots; Weights = weights; ControlPointTolerance = controlPointTolerance; KnotTolerance = knotTolerance;
        }

        public int Degree { get; }
        public bool Rational { get; }
        public bool Closed { get; }
        public bool Periodic { get; }
        public Point3D[] ControlPoints { get; }
        public double[] Knots { get; }
        public double[] Weights { get; }
        public double ControlPointTolerance { get; }
        public double KnotTolerance { get; }
    }
}
