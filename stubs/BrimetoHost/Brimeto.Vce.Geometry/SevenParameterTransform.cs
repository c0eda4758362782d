// Stand-in for Brimeto.Vce.Geometry.SevenParameterTransform of the host application's SDK: a seven-parameter (similarity) transformation
// of 3D points: three shifts, three rotations about the axes (radians, applied about X, then Y, then Z) and a scale.
using System;

namespace Brimeto.Vce.Geometry
{
    public class SevenParameterTransform
    {
        public SevenParameterTransform(double shiftX, double shiftY, double shiftZ, double rotationX, double rotationY, double rotationZ, double scale)
        {
            ShiftX = shiftX;
            ShiftY = shiftY;
            ShiftZ = shiftZ;
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
            Scale = scale;
        }

        public double ShiftX { get; }
        public double ShiftY { get; }
        public double ShiftZ { get; }
        public double RotationX { get; }
        public double RotationY { get; }
        public double RotationZ { get; }
        public double Scale { get; }

        /// <summary>The point rotated, scaled and shifted.</summary>
        public Point3D TransformPoint(Point3D point)
        {
            double x = point.X, y = point.Y, z = point.Z;

            double c = Math.Cos(RotationX), s = Math.Sin(RotationX);
            double y1 = c * y - s * z, z1 = s * y + c * z;
            y = y1; z = z1;

            c = Math.Cos(RotationY); s = Math.Sin(RotationY);
            double x1 = c * x + s * z; z1 = -s * x + c * z;
            x = x1; z = z1;

            c = Math.Cos(RotationZ); s = Math.Sin(RotationZ);
            x1 = c * x - s * y; y1 = s * x + c * y;

            return new Point3D(Scale * x1 + ShiftX, Scale * y1 + ShiftY, Scale * z + ShiftZ);
        }
    }
}
