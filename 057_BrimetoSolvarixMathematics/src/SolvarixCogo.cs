using System;
using System.Collections.Generic;

using Brimeto.Solvarix.Mathematics.Model;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;

namespace Brimeto.Solvarix.Mathematics
{
    /// <summary>
    /// Plane coordinate geometry: distances, maths angles (anticlockwise from +X), the
    /// chord-aligned frame used by the arc and spiral routines, and symbol bound transforms.
    /// </summary>
    public static class SolvarixCogo
    {
        public static CoordinateModel CloneCoordinateModel(CoordinateModel c)
        {
            return new CoordinateModel { Type = c.Type, X = c.X, Y = c.Y, Z = c.Z };
        }

        public static double SquareOfDistancexy(CoordinateModel a, CoordinateModel b)
        {
            return (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);
        }

        public static double Distancexy(CoordinateModel a, CoordinateModel b)
        {
            return Math.Sqrt(SquareOfDistancexy(a, b));
        }

        public static double FindXYdistance(CoordinateModel a, CoordinateModel b)
        {
            return Distancexy(a, b);
        }

        public static double FindXYZdistance(CoordinateModel a, CoordinateModel b)
        {
            return Math.Sqrt(SquareOfDistancexy(a, b) + (b.Z - a.Z) * (b.Z - a.Z));
        }

        /// <summary>
        /// Angle of the direction (x0,y0)→(x1,y1) in radians, in [0, 2π).
        /// </summary>
        public static double FindAngle(double x0, double y0, double x1, double y1)
        {
            double angle = Math.Atan2(y1 - y0, x1 - x0);
            if (angle < 0.0)
                angle += 2.0 * Math.PI;
            return angle;
        }

        /// <summary>
        /// Angle of the direction (x0,y0)→(x1,y1) in degrees, in [0, 360).
        /// </summary>
        public static double FindDegAngle(double x0, double y0, double x1, double y1)
        {
            double angle = FindAngle(x0, y0, x1, y1) * 180.0 / Math.PI;
            return angle >= 360.0 ? angle - 360.0 : angle;
        }

        /// <summary>
        /// Anticlockwise angle in degrees, in [0, 360), turning from line a0→a1 to line b0→b1.
        /// </summary>
        public static double FindDegAngleBetween(CoordinateModel a0, CoordinateModel a1, CoordinateModel b0, CoordinateModel b1)
        {
            double angle = FindDegAngle(b0.X, b0.Y, b1.X, b1.Y) - FindDegAngle(a0.X, a0.Y, a1.X, a1.Y);
            while (angle < 0.0)
                angle += 360.0;
            while (angle >= 360.0)
                angle -= 360.0;
            return angle;
        }

        /// <summary>
        /// Sets up the frame whose origin is (x0,y0) and whose +X axis runs towards (x1,y1).
        /// </summary>
        public static void SetRotate(double x0, double y0, double x1, double y1, out RotateRecord rotation)
        {
            double dx = x1 - x0;
            double dy = y1 - y0;
            double hypotenuse = Math.Sqrt(dx * dx + dy * dy);

            rotation = new RotateRecord
            {
                OrgX = x0,
                OrgY = y0,
                Hypotenuse = hypotenuse,
                SinusAngle = hypotenuse > 0.0 ? dy / hypotenuse : 0.0,
                CoSinusAngle = hypotenuse > 0.0 ? dx / hypotenuse : 1.0,
            };
        }

        /// <summary>
        /// World point to the frame set by SetRotate.
        /// </summary>
        public static void RotateToHor(double x, double y, RotateRecord rotation, out double xh, out double yh)
        {
            double dx = x - rotation.OrgX;
            double dy = y - rotation.OrgY;
            xh = dx * rotation.CoSinusAngle + dy * rotation.SinusAngle;
            yh = -dx * rotation.SinusAngle + dy * rotation.CoSinusAngle;
        }

        /// <summary>
        /// Point in the frame set by SetRotate back to world coordinates.
        /// </summary>
        public static void RotateFromHor(double xh, double yh, RotateRecord rotation, out double x, out double y)
        {
            x = rotation.OrgX + xh * rotation.CoSinusAngle - yh * rotation.SinusAngle;
            y = rotation.OrgY + xh * rotation.SinusAngle + yh * rotation.CoSinusAngle;
        }

        /// <summary>
        /// Reverses the list in place when its points run clockwise.
        /// </summary>
        public static void MakeAntiClockwise(List<CoordinateModel> polygon)
        {
            double twiceArea = 0.0;
            for (int i = 0; i < polygon.Count; i++)
            {
                CoordinateModel a = polygon[i];
                CoordinateModel b = polygon[(i + 1) % polygon.Count];
                twiceArea += a.X * b.Y - b.X * a.Y;
            }

            if (twiceArea < 0.0)
                polygon.Reverse();
        }

        /// <summary>
        /// Places a symbol's bound (symbol units, relative to its base point) by scale, rotation
        /// and offset, and returns the axis-aligned box around the four placed corners.
        /// </summary>
        public static RectangleBoxModel Transform2DBound(TransformRecord transform, RectangleBoxModel bound)
        {
            RectangleBoxModel result = new RectangleBoxModel();
            double[] xs = { bound.MinimumCoordinateModel.X, bound.MaximumCoordinateModel.X };
            double[] ys = { bound.MinimumCoordinateModel.Y, bound.MaximumCoordinateModel.Y };

            foreach (double bx in xs)
            {
                foreach (double by in ys)
                {
                    double sx = (bx - transform.BaseX) * transform.Width;
                    double sy = (by - transform.BaseY) * transform.Height;
                    double x = transform.XOffset + sx * transform.CosRotation - sy * transform.SinRotation;
                    double y = transform.YOffset + sx * transform.SinRotation + sy * transform.CosRotation;

                    result.MinimumCoordinateModel.X = Math.Min(result.MinimumCoordinateModel.X, x);
                    result.MinimumCoordinateModel.Y = Math.Min(result.MinimumCoordinateModel.Y, y);
                    result.MaximumCoordinateModel.X = Math.Max(result.MaximumCoordinateModel.X, x);
                    result.MaximumCoordinateModel.Y = Math.Max(result.MaximumCoordinateModel.Y, y);
                }
            }

            result.MinimumCoordinateModel.Z = bound.MinimumCoordinateModel.Z;
            result.MaximumCoordinateModel.Z = bound.MaximumCoordinateModel.Z;
            return result;
        }
    }
}
