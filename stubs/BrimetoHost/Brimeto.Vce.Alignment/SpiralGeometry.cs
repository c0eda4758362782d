// Stand-in for Brimeto.Vce.Alignment.SpiralGeometry of the host application's SDK: a spiral placed at a point, starting in a direction and turning to one side.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment
{
    public class SpiralGeometry : ISpiralGeometry
    {
        public SpiralGeometry(Point3D start, Vector3D direction, double length, double beginRadius, double endRadius, Side side, CurveDefinition curveDefinition, SpiralSubType spiralType)
        {
            StartPoint = start;
            SpiralLength = length;
            var local = new Point3D(0.0, 0.0);
            Spiral.PositionOnSpiral(curveDefinition, spiralType, beginRadius, endRadius, length, length, out double _, ref local);
            double y = side == Side.Right ? -local.Y : local.Y;
            double a = direction.Angle;
            EndPoint = new Point3D(start.X + local.X * System.Math.Cos(a) - y * System.Math.Sin(a), start.Y + local.X * System.Math.Sin(a) + y * System.Math.Cos(a), start.Z);
        }

        public double SpiralLength { get; }
        public Point3D StartPoint { get; }
        public Point3D EndPoint { get; }
    }
}
