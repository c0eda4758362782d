/*
 * Plane geometry helpers for alignment elements, circular arcs and clothoid spirals, with bearings
 * in radians measured from the Y axis toward the X axis. FindDirection is the shared classifier.
 * It turns a pair of values, such as the start and end radius of a spiral, into a code from 0 to 4
 * that FindQuadrant, GetDirection and the spiral routines then read. ClothoidStartEndBearing
 * builds local spiral coordinates through ClothoidBearingParameters and rotates them onto the real
 * chord. CalculateCircleCenter and CalculateCurvePoint place arc centers and arc points using the
 * sign of the radius. All members are static and keep no state.
 */
using System;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.KOF
{

    internal class AlignmentCalculator
    {
        /// <summary>
        /// Enum values are 0 to 3 in declaration order and do not equal the FindDirection codes
        /// (code 3 maps to LEFT_DECENDING, whose value is 1), so convert through FindQuadrant
        /// rather than by casting.
        /// </summary>
        public enum Quadrant : int
        {
            LEFT_ACENDING,
            LEFT_DECENDING,
            RIGHT_ACENDING,
            RIGHT_DECENDING
        };

        public static AlignmentCalculator.Quadrant FindQuadrant(double X, double Y)
        {

            // new Quadrant() is the zero value LEFT_ACENDING, so the codes that have no case
            // below, 0 and 1, both return LEFT_ACENDING.
            AlignmentCalculator.Quadrant Q = new AlignmentCalculator.Quadrant();

            switch (AlignmentCalculator.FindDirection(X, Y))
            {
                case 2:
                    Q = AlignmentCalculator.Quadrant.RIGHT_ACENDING;
                    break;
                case 3:
                    Q = AlignmentCalculator.Quadrant.LEFT_DECENDING;
                    break;
                case 4:
                    Q = AlignmentCalculator.Quadrant.RIGHT_DECENDING;
                    break;
            }

            return Q;
        }

        public static Direction GetDirection(double X, double Y)
        {
            Direction Direct = Direction.NONE;
            // Codes 2 and 4 come from two positive values or a zero and a positive one, and codes
            // 1 and 3 from negatives; equal values, opposite signs or two zeros give code 0 and so
            // NONE.
            int side = AlignmentCalculator.FindDirection(X, Y);
            if (side == 2 || side == 4)
            {
                Direct = Direction.RIGHT;
            }
            else if (side == 1 || side == 3)
            {
                Direct = Direction.LEFT;
            }
            return Direct;
        }

        /// <summary>
        /// Same angle as Math.Atan2 but moved into the range 0 to 2π, for example atan2(-1, 0) =
        /// -π/2 becomes 3π/2.
        /// </summary>
        public static double Atan2PI(double yCoord, double xCoord)
        {
            double angle = Math.Atan2(yCoord, xCoord);
            if (angle < 0)
            {
                angle = angle + 2 * Math.PI;
            }
            return (angle);
        }
        /// <summary>
        /// Plain Math.Atan2 with range -π to π; CalculateCurvePoint only passes the result to Cos
        /// and Sin, where the range makes no difference.
        /// </summary>
        public static double AtanPI(double yCoord, double xCoord)
        {
            return Math.Atan2(yCoord, xCoord);
        }

        public static void ClothoidStartEndBearing(Point3D pointStart, Point3D pointEnd, double startRadius, double endRadius, double length, out double startBearing, out double endBearing)
        {
            double startArcParam, startTangentParam, endArcParam, endTangentParam;
            startBearing = 0;
            endBearing = 0;

            //
            // Calculate Parameters
            //
            int args = FindDirection(startRadius, endRadius);
            // args is the FindDirection code of the two radii: start 0 and end 500 give 2, start
            // 500 and end 0 give 4, start -300 and end 0 give 3. The same code sets the coordinate
            // signs at both ends, and an end with zero radius gets local coordinates 0, 0.
            ClothoidBearingParameters(length, startRadius, args, out startArcParam, out startTangentParam);
            ClothoidBearingParameters(length, endRadius, args, out endArcParam, out endTangentParam);
            double startAngle = 0;
            double endAngle = 0;
            // startAngle and endAngle use the same L²/(2R²) value as ClothoidBearingParameters and
            // stay 0 at an end with zero radius, which avoids the division by zero.
            if (startRadius != 0)
            {
                startAngle = Math.Pow(length, 2) / (2 * Math.Pow(startRadius, 2));
            }
            if (endRadius != 0)
            {
                endAngle = Math.Pow(length, 2) / (2 * Math.Pow(endRadius, 2));
            }

            //
            // Calculate Bearings and Difference
            //
            double directionBearing = Atan2PI(endTangentParam - startTangentParam, endArcParam - startArcParam);
            // directionBearing is the chord angle in local spiral coordinates and curvedBearing is
            // the chord bearing between the real points; their difference is the rotation applied
            // to both end bearings.
            double curvedBearing = Atan2PI(pointEnd.X - pointStart.X, pointEnd.Y - pointStart.Y);

            //
            // Adjust for the Direction of the Spiral
            //
            switch (args)
            {
                // Codes 1 and 4 subtract the spiral angle and codes 2 and 3 add it; code 0 (equal
                // radii or opposite signs) matches no case, so both bearings stay 0.
                case 1:
                case 4:
                    startBearing = Math.PI / 2 - startAngle + curvedBearing - directionBearing;
                    endBearing = Math.PI / 2 - endAngle + curvedBearing - directionBearing;
                    break;
                case 2:
                case 3:
                    startBearing = Math.PI / 2 + startAngle + curvedBearing - directionBearing;
                    endBearing = Math.PI / 2 + endAngle + curvedBearing - directionBearing;
                    break;
            }

            //
            // Make Sure the start and end bearings are within 0 to 2pi
            //
            if (startBearing > 2 * Math.PI)
            {
                // Only one 2π is taken off, and only from a value above 2π, so a result below 0 or
                // exactly 2π is returned as computed.
                startBearing = startBearing - 2 * Math.PI;
            }
            if (endBearing > 2 * Math.PI)
            {
                endBearing = endBearing - 2 * Math.PI;
            }
        }

        /// <summary>
        /// With τ = L²/(2R²) it sets arcParam = √(2τ)·L·(τ/5 − τ⁵/6 + τ⁷/8 − τ⁹/10) and
        /// tangentParam = √(2τ)·L·(1 − τ²/3 + τ⁴/7 − τ⁶/15). For example, L = 100 and R = 100 give
        /// τ = 0.5 and √(2τ) = 1, so tangentParam ≈ 92.46 and arcParam ≈ 9.56.
        /// </summary>
        private static void ClothoidBearingParameters(double spiralLength, double radius, int args, out double arcParam, out double tangentParam)
        {
            double cordVariable, spiralFactor, polynomialClosed;
            // A zero radius is the straight end of the spiral, so both coordinates are 0 and the
            // division below is skipped.
            if (radius == 0)
            {
                arcParam = 0;
                tangentParam = 0;
                return;
            }

            cordVariable = Math.Pow(spiralLength, 2) / (2 * Math.Pow(radius, 2));
            double a = cordVariable / 5;
            double a2 = Math.Pow(cordVariable, 5) / 6;
            double a3 = Math.Pow(cordVariable, 7) / 8;
            double a4 = Math.Pow(cordVariable, 9) / 10;
            double b = Math.Pow(cordVariable, 2) / 3;
            double b2 = Math.Pow(cordVariable, 4) / 7;
            double b3 = Math.Pow(cordVariable, 6) / 15;

            polynomialClosed = a - a2 + a3 - a4;
            double temp2 = 1 - b + b2 - b3;
            spiralFactor = Math.Sqrt(2 * cordVariable);
            arcParam = spiralFactor * spiralLength * polynomialClosed;
            tangentParam = spiralFactor * spiralLength * temp2;
            // Signs by code: 1 negates arcParam, 3 negates tangentParam, 4 negates both, and 2 and
            // 0 keep both positive.
            if (args == 1)
            {
                arcParam = -arcParam;
            }
            else if (args == 3)
            {
                tangentParam = -tangentParam;
            }
            else if (args == 4)
            {
                arcParam = -arcParam;
                tangentParam = -tangentParam;
            }
        }

        // 0 = none, 1 = left ascending, 2 = right ascending, 3 = left descending, 4 = right descending
        private static int FindDirection(double X, double Y)
        {
            // Both negative gives 1 if X is the more negative and 3 if Y is; both positive gives 2
            // if X is larger and 4 if Y is. X = 0 gives 1 for negative Y and 2 for positive Y, and
            // Y = 0 gives 3 for negative X and 4 for positive X. Equal nonzero values, opposite
            // signs and 0, 0 all return 0.
            int q = 0;
            if (X < 0 && Y < 0)
            {
                if ((X < Y))
                { q = 1; }
                else if ((X > Y))
                { q = 3; }
            }
            else if (X == 0 && Y < 0)
            {
                q = 1;
            }
            else if (X < 0 && Y == 0)
            {
                q = 3;
            }
            else if (X > 0 && Y > 0)
            {
                if ((X > Y))
                { q = 2; }
                else if ((X < Y))
                { q = 4; }
            }
            else if (X == 0 && Y > 0)
            {
                q = 2;
            }
            else if (X > 0 && Y == 0)
            {
                q = 4;
            }

            return q;
        }

        public static Point3D CalculateCircleCenter(Point3D pointStart, Point3D pointEnd, double radius)
        {
            //
            // This equation changes bearings to angles
            //
            double startBearing = AlignmentCalculator.Atan2PI(pointEnd.X - pointStart.X, pointEnd.Y - pointStart.Y);

            Point3D Center = new Point3D();
            double Length = Math.Sqrt(Math.Pow(pointStart.Y - pointEnd.Y, 2) + Math.Pow(pointStart.X - pointEnd.X, 2));

            // Coincident points, or a zero radius, leave the center at the default Point3D.
            if (Length > 0)
            {
                // Cos3Sides with sides |r|, |r| and L gives the angle at the start between the
                // chord and the line to the center, acos(L/(2|r|)). A positive radius turns it
                // clockwise from the chord bearing and a negative radius anticlockwise. Example:
                // start (0,0), end X = 0, Y = 2 and radius 2 give bearing 0, angle π/3 and center
                // X ≈ 1.732, Y = 1; radius 1 gives angle 0 and the chord midpoint.
                double cosn = Cos3Sides(Math.Abs(radius), Math.Abs(radius), Length);
                if (radius < 0)
                {
                    Center.Y = pointStart.Y + Math.Abs(radius) * Math.Cos(startBearing - cosn);
                    Center.X = pointStart.X + Math.Abs(radius) * Math.Sin(startBearing - cosn);
                }
                else if (radius > 0)
                {
                    Center.Y = pointStart.Y + Math.Abs(radius) * Math.Cos(startBearing + cosn);
                    Center.X = pointStart.X + Math.Abs(radius) * Math.Sin(startBearing + cosn);
                }
            }
            return (Center);
        }

        public static double Cos3Sides(double a, double b, double c)
        {
            double CAngle = 0;

            if (Math.Abs(b) > 0 && Math.Abs(c) > 0)
            {
                // Law of cosines gives the angle opposite side a through CotN, which equals acos.
                // A ratio outside -1 to 1, which in CalculateCircleCenter means a chord longer
                // than the diameter, makes the square root NaN; a zero b or c returns 0.
                CAngle = CotN((Math.Pow((b), 2) + Math.Pow((c), 2) - Math.Pow((a), 2)) / (2 * Math.Abs(b) * Math.Abs(c)));
            }
            return CAngle;
        }

        private static double CotN(double N)
        {
            // atan(-N/√(1−N²)) + π/2 equals acos(N); at N = ±1 the division gives an infinity and
            // the result is 0 or π.
            return Math.Atan(-N / (Math.Sqrt(-N * N + 1))) + 2 * Math.Atan(1);
        }

        public static Point3D CalculateCurvePoint(Point3D startPoint, Point3D centerPoint, double radius, double cordLength)
        {
            Point3D curvePoint = new Point3D();
            double arc;

            //take the arc
            arc = AtanPI(startPoint.X - centerPoint.X, startPoint.Y - centerPoint.Y);
            // cordLength / radius is the swept angle in radians, added to the start point's
            // bearing from the center. A positive radius moves clockwise (from north toward +X)
            // and a negative one anticlockwise. Example: center 0,0, start Y = 10, radius 10 and
            // cordLength 15.708 give angle π/2 and the point X = 10, Y = 0.
            arc += cordLength / radius;
            curvePoint.Y = centerPoint.Y + Math.Abs(radius) * Math.Cos(arc);
            curvePoint.X = centerPoint.X + Math.Abs(radius) * Math.Sin(arc);
            return curvePoint;
        }
    }
}
