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
    }
}
