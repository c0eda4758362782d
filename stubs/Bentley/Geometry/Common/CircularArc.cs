// Stand-in for Bentley.Geometry.Common.CircularArc of the geometry library (not available here): an arc by placement, radius, start angle and sweep.
using System;

namespace Bentley.Geometry.Common
{
    public class CircularArc : GeometryBase, ICurve
    {
        readonly IPlacement _placement;
        readonly double _radius;
        readonly Angle _start;
        readonly Angle _sweep;

        public CircularArc(IPlacement placement, double radius, Angle start, Angle sweep)
        {
            _placement = placement;
            _radius = radius;
            _start = start;
            _sweep = sweep;
        }

        public void GetCircularArc(out IPlacement placement, out double radius, out Angle start, out Angle sweep)
        {
            placement = _placement;
            radius = _radius;
            start = _start;
            sweep = _sweep;
        }

        public DPoint3d StartPoint
        {
            get
            {
                DPoint3d origin;
                Angle rotation;
                _placement.IsXYRotation(out origin, out rotation);
                double a = rotation.Radians + _start.Radians;
                return new DPoint3d(origin.x + _radius * Math.Cos(a), origin.y + _radius * Math.Sin(a), origin.z);
            }
        }
    }
}
