// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Spiral of the host application's SDK: a transition spiral segment, given by its start,
// the point where its end tangents meet, its end, its radii and its length. Its points are those of a clothoid (curvature changing evenly
// along it) leaving the start towards the tangents' meeting point and turning to that point's side.
using System;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public class Spiral : Segment
    {
        /// <summary>A spiral from start to end whose end tangents meet at the point given, its radius going from beginRadius to endRadius over its length.</summary>
        public Spiral(Point3D start, Point3D tangentsMeet, Point3D end, double beginRadius, double endRadius, double length, SpiralSubType subType) : base(start, end)
        {
            TangentsMeet = tangentsMeet;
            BeginRadius = beginRadius;
            EndRadius = endRadius;
            SpiralLength = length;
            SubType = subType;
        }

        internal Spiral(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, Point3D tangentsMeet, double beginRadius, double endRadius, double length, SpiralSubType subType) : base(owner, index)
        {
            TangentsMeet = tangentsMeet;
            BeginRadius = beginRadius;
            EndRadius = endRadius;
            SpiralLength = length;
            SubType = subType;
        }

        public Point3D TangentsMeet { get; }
        public double BeginRadius { get; }
        public double EndRadius { get; }
        public SpiralSubType SubType { get; }
        private double SpiralLength { get; }

        public override double Length => SpiralLength;

        /// <summary>The side the spiral turns to: the side of its start tangent the end lies on.</summary>
        public override Side Side
        {
            get
            {
                double cross = (TangentsMeet.X - StartPoint.X) * (EndPoint.Y - StartPoint.Y) - (TangentsMeet.Y - StartPoint.Y) * (EndPoint.X - StartPoint.X);
                return cross > 0 ? Side.Left : cross < 0 ? Side.Right : Side.None;
            }
        }

        public override Segment Clone() => new Spiral(StartPoint, TangentsMeet, EndPoint, BeginRadius, EndRadius, SpiralLength, SubType);

        /// <summary>The point at the parameter (0 at the start, 1 at the end) along the clothoid; the height runs evenly between the ends.</summary>
        public override bool ComputePoint(double unitParameter, out Point3D point)
        {
            var local = new Point3D(0.0, 0.0);
            Brimeto.Vce.Geometry.Spiral.PositionOnSpiral(default(CurveDefinition), SubType, BeginRadius, EndRadius, SpiralLength, SpiralLength * unitParameter, out double _, ref local);
            double heading = Math.Atan2(TangentsMeet.Y - StartPoint.Y, TangentsMeet.X - StartPoint.X);
            double y = Side == Side.Right ? -local.Y : local.Y;
            point = new Point3D(StartPoint.X + local.X * Math.Cos(heading) - y * Math.Sin(heading),
                StartPoint.Y + local.X * Math.Sin(heading) + y * Math.Cos(heading),
                StartPoint.Z + (EndPoint.Z - StartPoint.Z) * unitParameter);
            return SpiralLength > 0;
        }
    }
}
