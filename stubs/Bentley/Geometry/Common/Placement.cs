// Stand-in for the geometry library's placement value (not available here): an origin and an X axis direction, the Z axis up or tilted.
using System;

namespace Bentley.Geometry.Common
{
    public class Placement : IPlacement
    {
        readonly DPoint3d _origin;
        readonly DPoint3d _xAxis;
        readonly DPoint3d _zAxis;

        public Placement(DPoint3d origin, DPoint3d xAxis, DPoint3d zAxis)
        {
            _origin = origin;
            _xAxis = xAxis;
            _zAxis = zAxis;
        }

        public Placement(DPoint3d origin, Angle rotation)
            : this(origin, new DPoint3d(Math.Cos(rotation.Radians), Math.Sin(rotation.Radians), 0), new DPoint3d(0, 0, 1))
        {
        }

        public bool IsXYRotation(out DPoint3d origin, out Angle rotation)
        {
            origin = _origin;
            rotation = Angle.FromRadians(Math.Atan2(_xAxis.y, _xAxis.x));
            const double tol = 1e-12;
            double zLen = Math.Sqrt(_zAxis.x * _zAxis.x + _zAxis.y * _zAxis.y + _zAxis.z * _zAxis.z);
            return Math.Abs(_xAxis.z) < tol && zLen > tol && Math.Abs(_zAxis.x) < tol && Math.Abs(_zAxis.y) < tol && _zAxis.z > 0;
        }
    }
}
