// Stand-in for Brimeto.Vce.Geometry.Arc of the host application's SDK: circular-arc arithmetic on points (plan X and Y). Kept in this
// assembly, which 094 alone references: in the host stand-in its name would clash with the PolySeg arc segment in other parts' files.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Arc
    {
        /// <summary>The angle turned from the start to the end point round the centre, toward the side (Left: counter-clockwise), 0 to 2 pi.</summary>
        private static double Sweep(Side side, Point3D startPoint, Point3D centerPoint, Point3D endPoint)
        {
            double a0 = System.Math.Atan2(startPoint.Y - centerPoint.Y, startPoint.X - centerPoint.X);
            double a1 = System.Math.Atan2(endPoint.Y - centerPoint.Y, endPoint.X - centerPoint.X);
            double sweep = (side == Side.Right ? a0 - a1 : a1 - a0) % (2 * System.Math.PI);
            return sweep < 0 ? sweep + 2 * System.Math.PI : sweep;
        }

        /// <summary>The length of the arc round the centre from the start to the end point, turning to the side.</summary>
        public static double Length(Side side, Point3D startPoint, Point3D centerPoint, Point3D endPoint)
            => Point3D.Distance2D(centerPoint, startPoint) * Sweep(side, startPoint, centerPoint, endPoint);

        /// <summary>The middle of the arc that runs counter-clockwise round the centre from the start to the end point.</summary>
        public static Point3D CalculateArcMidPoint(ref Point3D startPoint, ref Point3D centerPoint, ref Point3D endPoint)
        {
            double half = Sweep(Side.Left, startPoint, centerPoint, endPoint) / 2;
            double a = System.Math.Atan2(startPoint.Y - centerPoint.Y, startPoint.X - centerPoint.X) + half;
            double r = Point3D.Distance2D(centerPoint, startPoint);
            return new Point3D(centerPoint.X + r * System.Math.Cos(a), centerPoint.Y + r * System.Math.Sin(a), (startPoint.Z + endPoint.Z) / 2);
        }

        /// <summary>The circle through three points (plan X and Y): its centre and radius, whether the arc from the start through the
        /// middle to the end turns clockwise, whether it is more than half a circle, and its length. Points on one line give an
        /// undefined centre and infinite radius and length.</summary>
        public static void GetThreePointArcProperties(Point3D start, Point3D middle, Point3D end, out Point3D center, out double radius,
            out bool isClockwise, out bool isLarge, out double length)
        {
            double ax = middle.X - start.X, ay = middle.Y - start.Y, bx = end.X - start.X, by = end.Y - start.Y;
            double d = 2 * (ax * by - ay * bx);
            isClockwise = d < 0;
            if (System.Math.Abs(d) < 1e-12)
            {
                center = Point3D.Undefined;
                radius = length = double.PositiveInfinity;
                isLarge = false;
                return;
            }
            double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by;
            center = new Point3D(start.X + (by * a2 - ay * b2) / d, start.Y + (ax * b2 - bx * a2) / d, start.Z);
            radius = Point3D.Distance2D(center, start);
            double sweep = Sweep(isClockwise ? Side.Right : Side.Left, start, center, end);
            isLarge = sweep > System.Math.PI;
            length = radius * sweep;
        }
    }
}
