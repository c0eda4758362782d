using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Mathematics.Model;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;
using System.Numerics;

namespace Brimeto.Solvarix.Mathematics
{
    /// <summary>
    /// A public file containing trignomeytry functions that  may be used in many areas of the system
    /// These can be split out into new files at a later date
    /// </summary>
    public static class Trigonometry
    {
        private const double RadiansPerDegree = 0.01745329252;
        private const double DegreesPerRadian = 57.295779513;

        /// <summary>
        /// This holds sin of each whole degree from 0 to 90; the other quadrants are derived by
        /// symmetry in GetLookUpSinAndCos. The static constructor fills it, so it is ready before
        /// any call.
        /// </summary>
        private static double[] LookUpSine = new double[91];

        private static int trapit;
        private static double traps;

        static Trigonometry()
        {
            SetLookUpSine();
        }

        /// <summary>
        /// Delegate definition for numerical integration.
        /// </summary>
        /// <param name="t">Argument of the numeric integration</param>
        /// <returns>Value of the function</returns>
        public delegate double integrationfunction(double t);

        /// <summary>
        /// Calculates the sine and cosine of ang (in degrees) from the lookup table,
        /// correcting for the residual angle with a series expansion whose number
        /// of terms is given by accuracy (0 to 3).
        /// </summary>
        /// <param name="mysin"></param>
        /// <param name="mycos"></param>
        /// <param name="ang"></param>
        /// <param name="accuracy"></param>
        public static void GetLkpSinAndCos(out double mysin, out double mycos, double ang, int accuracy)
        {

            // Both loops bring the angle into the range 0 to 360. An angle of exactly 360 is kept,
            // and it rounds to k = 360, which the lookup maps to the fourth quadrant with i = 0.
            while (ang > 360.0)
            {
                ang -= 360.0;
            }

            while (ang < 0.0)
            {
                ang += 360.0;
            }

            // The angle is split into the nearest whole degree k, which is looked up, and a
            // residual X within ±0.5° in radians. The result comes from the angle-sum identities
            // sin(k+X) = sin k·cos X + cos k·sin X and cos(k+X) = cos k·cos X − sin k·sin X.
            var k = (int)Math.Round(ang);

            //work out the residule
            var X = (ang - k) * RadiansPerDegree;

            //work out the lookups for sin and cos
            double cLkpsin, cLkpcos;
            Trigonometry.GetLookUpSinAndCos(out cLkpsin, out cLkpcos, k);


            double rsinseries = 0.0, rcosseries = 1.0, cosfactor = 1.0;
            double xx = X;
            double xx2, xx3, xx4, xx5, xx6, xx7;

            // accuracy chooses how many Taylor terms approximate sin X and cos X. With |X| ≤
            // 0.0087 rad, two terms (case 1) already give an error near 1e-11. Any value outside 0
            // to 3 leaves sin X = 0 and cos X = 1, so the result is the raw lookup at whole
            // degrees.
            switch (accuracy)
            {
                case 0:
                    rsinseries = xx;
                    rcosseries = cosfactor;
                    break;

                case 1:

                    // Each xxN is built from the one before as X^N/N!, which avoids pow and
                    // factorial calls. For example, xx3 = X³/6.
                    xx2 = (xx * xx) / (2.0);
                    xx3 = (xx2 * xx) / (3.0);
                    rsinseries = xx - xx3;
                    rcosseries = cosfactor - xx2;
                    break;

                case 2:

                    xx2 = (xx * xx) / (2.0);
                    xx3 = (xx2 * xx) / (3.0);
                    xx4 = (xx3 * xx) / (4.0);
                    xx5 = (xx4 * xx) / (5.0);
                    rsinseries = xx - xx3 + xx5;
                    rcosseries = cosfactor - xx2 + xx4;
                    break;

                case 3:

                    xx2 = (xx * xx) / (2.0);
                    xx3 = (xx2 * xx) / (3.0);
                    xx4 = (xx3 * xx) / (4.0);
                    xx5 = (xx4 * xx) / (5.0);
                    xx6 = (xx5 * xx) / (6.0);
                    xx7 = (xx6 * xx) / (7.0);

                    rsinseries = xx - xx3 + xx5 - xx7;
                    rcosseries = cosfactor - xx2 + xx4 - xx6;
                    break;
            }

            mysin = cLkpsin * rcosseries + cLkpcos * rsinseries;
            mycos = cLkpcos * rcosseries - cLkpsin * rsinseries;
        }

        /// <summary>
        /// Sets the Lookup table up for 0 to 90 degrees
        /// </summary>
        public static void SetLookUpSine()
        {
            for (var i = 0; i <= 90; i++)
            {
                LookUpSine[i] = Math.Sin(RadiansPerDegree * i);
            }
        }

        /// <summary>
        /// Gets the cos and sin values looked up from the default lookup table
        /// </summary>
        public static void GetLookUpSinAndCos(out double mysin, out double mycos, int i)
        {
            while (i > 360)
            { i -= 360; }

            while (i < 0)
            { i += 360; }

            // Quadrant folding: cos i is read as sin(90−i), and the signs follow the quadrant. For
            // example, for i = 200 the index becomes 20, giving sin = −sin 20 and cos = −cos 20.
            if (i <= 90)
            {
                mysin = Trigonometry.LookUpSine[i];
                mycos = Trigonometry.LookUpSine[90 - i];
                return;
            }

            if (i <= 180)
            {
                i = 180 - i;
                mysin = Trigonometry.LookUpSine[i];
                mycos = -Trigonometry.LookUpSine[90 - i];
                return;
            }

            if (i <= 270)
            {
                i = i - 180;
                mysin = -Trigonometry.LookUpSine[i];
                mycos = -Trigonometry.LookUpSine[90 - i];
                return;
            }

            i = 360 - i;
            mysin = -Trigonometry.LookUpSine[i];
            mycos = Trigonometry.LookUpSine[90 - i];
        }

        /// <summary>
        /// True if the absolute value is within tolerance
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool WithinTol(double value)
        {
            if (Math.Abs(value) <= 0.00001)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the arc is in positive direction - if not returns false
        /// </summary>
        /// <param name="start"></param>
        /// <param name="arc"></param>
        /// <returns></returns>
        public static bool ArcPositiveDirection(CoordinateModel start, ArcRecordModel arc)
        {
            CoordinateModel a = new CoordinateModel();

            // For a degenerate arc, Coordinate0 is a chord end rather than a centre, so the
            // direction only matches when start is that end.
            if (arc.Degenerate == true && !SolvarixMath.coincidentxy(start, arc.Coordinate0))
            {
                return false;
            }

            a.X = arc.Coordinate0.X + arc.Radius * SolvarixMath.cos_degree(arc.StartAngle);
            a.Y = arc.Coordinate0.Y + arc.Radius * SolvarixMath.sin_degree(arc.StartAngle);
            a.Z = arc.Coordinate0.Z;

            if (!SolvarixMath.coincidentxy(start, a))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts an arc from an xyz with 3 points to an circular arc
        /// with a centre radius etc
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static ArcRecordModel Arc3PtsToCircular(
            CoordinateModel c0,
            CoordinateModel c1,
            CoordinateModel c2)
        {
            ArcRecordModel a = new ArcRecordModel()
            {
                Coordinate0 = c0,
                Coordinate1 = c1,
                StartAngle = 0,
                EndAngle = 0.0,
                Radius = 1,
                Degenerate = true
            };

            // Each coincident pair leaves a degenerate straight segment between the two distinct
            // points. Coordinate0 and Coordinate1 then hold chord ends rather than a centre.
            if (WithinTolerance(c0.X - c1.X) && WithinTolerance(c0.Y - c1.Y))
            {
                a.Coordinate0 = c0;
                a.Coordinate1 = c2;
                return a;
            }

            if (WithinTolerance(c0.X - c2.X) && WithinTolerance(c0.Y - c2.Y))
            {
                a.Coordinate0 = c1;
                a.Coordinate1 = c2;
                return a;
            }

            if (WithinTolerance(c1.X - c2.X) && WithinTolerance(c1.Y - c2.Y))
            {
                a.Coordinate0 = c0;
                a.Coordinate1 = c1;
                return a;
            }

            // c2 is moved into a frame where the chord c0→c1 lies on the X axis, starting at the
            // origin. Its height y there decides whether the three points are collinear and which
            // way the arc turns.
            SolvarixCogo.SetRotate(c0.X, c0.Y, c1.X, c1.Y, out var rotation);
            SolvarixCogo.RotateToHor(c2.X, c2.Y, rotation, out var x, out var y);

            // For collinear points the segment spans the outermost pair: c2 before c0, c2 beyond
            // c1, or c2 between them.
            if (WithinTolerance(y))
            {
                if (x < 0.0)
                {
                    a.Coordinate0 = c1;
                    a.Coordinate1 = c2;
                    return a;
                }

                if (x > rotation.Hypotenuse)
                {
                    a.Coordinate0 = c0;
                    a.Coordinate1 = c2;
                    return a;
                }

                a.Coordinate0 = c0;
                a.Coordinate1 = c1;
                return a;
            }

            a.Degenerate = false;


            // The centre lies on the perpendicular bisector of the chord, at x = L/2. Its height
            // yc makes the distance to the origin equal the distance to (x, y). For example, with
            // L = 2 and c2 at (1, 1), the result is xc = 1, yc = 0, radius 1.
            var xc = rotation.Hypotenuse / 2.0;
            var yc = (x * x + y * y - 2.0 * xc * x) / (2.0 * y);

            SolvarixCogo.RotateFromHor(xc, yc, rotation, out xc, out yc);

            //calculate the radius
            a.Radius = (xc - c0.X) * (xc - c0.X) + (yc - c0.Y) * (yc - c0.Y);
            if (a.Radius > 0.0)
            {
                a.Radius = SolvarixMath.sqrt(a.Radius);
            }


            // A positive y means the points run anticlockwise, so the arc starts at c0. Otherwise
            // the arc starts at c2, so that StartAngle to EndAngle is always walked anticlockwise.
            if (y > 0.0)
            {
                a.StartAngle = SolvarixCogo.FindDegAngle(xc, yc, c0.X, c0.Y);
                a.EndAngle = SolvarixCogo.FindDegAngle(xc, yc, c2.X, c2.Y);
            }
            else
            {
                a.StartAngle = SolvarixCogo.FindDegAngle(xc, yc, c2.X, c2.Y);
                a.EndAngle = SolvarixCogo.FindDegAngle(xc, yc, c0.X, c0.Y);
            }

            while (a.EndAngle < a.StartAngle)
            {
                a.EndAngle += 360.0;
            }

            // The centre goes into a new point, so the caller's c0 keeps its position.
            a.Coordinate0 = new CoordinateModel { X = xc, Y = yc, Z = c0.Z };

            return a;

        }

        /// <summary>
        /// Tolerance check for distances etc
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool WithinTolerance(double value)
        {
            const double tolerance = 0.00001;

            if (Math.Abs(value) <= tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates a coordinate from an arc and an angle
        /// </summary>
        /// <param name="arc"></param>
        /// <param name="ang"></param>
        /// <returns></returns>
        public static CoordinateModel CartesianFromPolar(ArcRecordModel arc, double ang)
        {
            return new CoordinateModel()
            {
                X = arc.Coordinate0.X + arc.Radius * SolvarixMath.cos_degree(ang),
                Y = arc.Coordinate0.Y + arc.Radius * SolvarixMath.sin_degree(ang),
                Z = arc.Coordinate0.Z
            };
        }

        /// <summary>
        /// Converts a circular arc to 3 XYZ points
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="arc"></param>
        public static void ArcCircularTo3Pts(out CoordinateModel c0,
            out CoordinateModel c1,
            out CoordinateModel c2,
            ArcRecordModel arc)
        {
            c0 = new CoordinateModel();
            c1 = new CoordinateModel();
            c2 = new CoordinateModel();

            if (arc.Degenerate)
            {
                c0 = arc.Coordinate0;
                c2 = arc.Coordinate1;

                c1.X = 0.5 * (c0.X + c2.X);
                c1.Y = 0.5 * (c0.Y + c2.Y);
                c1.Z = 0.5 * (c0.Z + c2.Z);

                return;
            }

            c0 = CartesianFromPolar(arc, arc.StartAngle);
            c2 = CartesianFromPolar(arc, arc.EndAngle);

            // This changes EndAngle on the caller's arc, so the mid point sits halfway along the
            // anticlockwise sweep.
            while (arc.EndAngle < arc.StartAngle)
            {
                arc.EndAngle += 360.0;
            }

            var mean = 0.5 * (arc.EndAngle + arc.StartAngle);
            c1 = CartesianFromPolar(arc, mean);
        }//end of method

        /// <summary>
        /// Converts an arc from a pair of 3 points with tangent slopes to a circular arc with a radius etc
        /// Has 3 points as defualt points in our tangent slopes
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="ssin"></param>
        /// <param name="scos"></param>
        /// <param name="arc"></param>
        public static void ArcTanToCircular(
            CoordinateModel c0,
            CoordinateModel c1,
            double ssin,
            double scos,
            out ArcRecordModel arc)
        {
            arc = new ArcRecordModel();
            arc.StartAngle = 0.0;
            arc.EndAngle = 0.0;
            arc.Radius = 1.0;
            arc.Degenerate = true;
            arc.Coordinate0 = c0;
            arc.Coordinate1 = c1;

            if (Trigonometry.WithinTol(c0.X - c1.X) && Trigonometry.WithinTol(c0.Y - c1.Y))
            {
                //leave the arc param defauls of degenrate == true
                return;
            }

            // Slopes with a magnitude beyond about 1e10 are treated as unusable, and the segment
            // stays a straight line.
            if (Math.Abs(ssin) > 10000000001.0 || Math.Abs(scos) > 10000000001.0)
            {
                //leave the arc param defauls of degenrate == true
                return;
            }

            //transfrom the chord so that it is horizontal Y as at 0.0 and the middle of it at 0.
            SolvarixCogo.SetRotate(c0.X, c0.Y, c1.X, c1.Y, out var rotation);

            //rotate the slopes so thay are along the horizontal as well
            var tangX = ssin * rotation.CoSinusAngle - scos * rotation.SinusAngle;
            var tangY = scos * rotation.CoSinusAngle + ssin * rotation.SinusAngle;

            if (Trigonometry.WithinTol(tangX)) // if the arc is degenerate, we just treat it as a line anyway
            {
                //(this will be if the input tann is not strictly valid)
                arc.Coordinate0 = c0;
                arc.Coordinate1 = c1;
                return;
            }

            arc.Degenerate = false;

            // The centre lies on the chord's perpendicular bisector at height h, where the radius
            // to c0 is perpendicular to the tangent. The radius is then sqrt((L/2)² + h²).
            var h = -rotation.Hypotenuse * tangY / (2.0 * tangX);

            SolvarixCogo.RotateFromHor(rotation.Hypotenuse / 2, h, rotation, out var p1, out var p2);
            // As in Arc3PtsToCircular, Coordinate0 is the caller's c0 object, so this replaces its
            // X and Y with the centre.
            arc.Coordinate0.X = p1;
            arc.Coordinate0.Y = p2;

            //calcualte the arc radius
            arc.Radius = SolvarixMath.sqrt(SolvarixMath.sqr(rotation.Hypotenuse / 2) + SolvarixMath.sqr(h));

            //calcualte the arc start and end angles
            if (tangX >= 0.0)
            {
                arc.StartAngle = SolvarixCogo.FindDegAngle(arc.Coordinate0.X, arc.Coordinate0.Y, c1.X, c1.Y);
                arc.EndAngle = SolvarixCogo.FindDegAngle(arc.Coordinate0.X, arc.Coordinate0.Y, c0.X, c0.Y);
            }
            else
            {
                arc.EndAngle = SolvarixCogo.FindDegAngle(arc.Coordinate0.X, arc.Coordinate0.Y, c1.X, c1.Y);
                arc.StartAngle = SolvarixCogo.FindDegAngle(arc.Coordinate0.X, arc.Coordinate0.Y, c0.X, c0.Y);
            }

            //make sure the end angle is not lest than the start angle
            while (arc.EndAngle < arc.StartAngle)
            {
                arc.EndAngle += 360.0;
            }

            //set the z values
            arc.Coordinate0.Z = c0.Z;
        }//end of method

        /// <summary>
        /// Calculates the datum angle between the input points
        /// </summary>
        /// <param name="apex"></param>
        /// <param name="leftarm"></param>
        /// <param name="rightarm"></param>
        /// <returns></returns>
        public static double FindDegAngleBisection(CoordinateModel apex, CoordinateModel leftarm, CoordinateModel rightarm)
        {
            return (SolvarixCogo.FindDegAngleBetween(apex, rightarm, apex, leftarm) / 2.0);
        }

        /// <summary>
        /// Calculates the tangent intercept length from a radius and a half angle
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="halfangle"></param>
        /// <returns></returns>
        public static double findtangentintercept(double radius, double halfangle)
        {
            // At a half angle of ±90° the tangent is infinite or zero, so −1 is returned as a
            // sentinel. Callers should check for a negative value.
            if (Math.Abs(Math.Abs(halfangle) - 90.0) < 0.000001)
            {
                return -1.0;
            }

            return radius / Math.Tan(SolvarixUnits.DegreesToRadians(halfangle));

        }//end of method

        /// <summary>
        /// Calculates the radius from a tangent intercept length and a half angle
        /// </summary>
        /// <param name="intercept"></param>
        /// <param name="halfangle"></param>
        /// <returns></returns>
        public static double findradiusfromintercept(double intercept, double halfangle)
        {
            if (Math.Abs(Math.Abs(halfangle) - 90.0) < 0.000001)
            {
                return -1.0;
            }

            return intercept * Math.Tan(SolvarixUnits.DegreesToRadians(halfangle));

        }//end of method

        /// <summary>
        /// Checks that the intercept is not longer than the distance between the input points
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="intercept"></param>
        /// <returns></returns>
        public static bool interceptacceptable(CoordinateModel c0, CoordinateModel c1, double intercept)
        {
            var tlength = Math.Sqrt(SolvarixCogo.SquareOfDistancexy(c0, c1));

            if (intercept > tlength)
            {
                return false;
            }

            return true;

        }//end of method

        /// <summary>
        /// Returns the point at the intercept distance from c0 towards c1
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="intercept"></param>
        /// <returns></returns>
        public static CoordinateModel getinterpolatedpoint(CoordinateModel c0, CoordinateModel c1, double intercept)
        {
            if (intercept == 0.0)
            {
                return c0;
            }

            var l = Math.Sqrt(SolvarixCogo.SquareOfDistancexy(c0, c1));

            if (l == 0.0)
            {
                return c0;
            }

            return new CoordinateModel()
            {
                X = c0.X + ((intercept * (c1.X - c0.X)) / l),
                Y = c0.Y + ((intercept * (c1.Y - c0.Y)) / l),
                Z = c0.Z + ((intercept * (c1.Z - c0.Z)) / l)
            };

        }//end of method

        /// <summary>
        /// Calculates the centre of the arc at the intercept along c0 to c1, offset by the radius
        /// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="intercept"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static CoordinateModel getbisectionanglecentre(CoordinateModel c0, CoordinateModel c1, double intercept, double radius)
        {
            SolvarixCogo.SetRotate(c0.X, c0.Y, c1.X, c1.Y, out var rotation);

            SolvarixCogo.RotateFromHor(intercept, radius, rotation, out var x, out var y);

            return new CoordinateModel()
            {
                X = x,
                Y = y,
                Z = c1.Z
            };

        }//end of method

        /// <summary>
        /// Calculates blending arc for the input points
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="cleft"></param>
        /// <param name="capex"></param>
        /// <param name="cright"></param>
        /// <param name="radius"></param>
        /// <param name="elementsize"></param>
        /// <param name="autoradius"></param>
        /// <returns></returns>
        public static bool getblendingarc(ref List<CoordinateModel> elements,
            CoordinateModel cleft,
            CoordinateModel capex,
            CoordinateModel cright,
            double radius,
            double elementsize,
            bool autoradius)
        {
            var startofblend = new CoordinateModel()
            {
                X = (cleft.X + capex.X) / 2.0,
                Y = (cleft.Y + capex.Y) / 2.0,
                Z = (cleft.Z + capex.Z) / 2.0
            };

            var stopofblend = new CoordinateModel()
            {
                X = (cright.X + capex.X) / 2.0,
                Y = (cright.Y + capex.Y) / 2.0,
                Z = (cright.Z + capex.Z) / 2.0
            };

            var switchlr = false;
            var apexpre = new CoordinateModel();
            var centre = new CoordinateModel();

            //determine datum angle and half datum angle
            var angle = Trigonometry.FindDegAngleBisection(capex, cleft, cright);
            if (angle >= 90.0)
            {
                angle = Trigonometry.FindDegAngleBisection(capex, cright, cleft);
                switchlr = true;
            }

            //determine approx tangent intercept length
            var intercept = Trigonometry.findtangentintercept(radius, angle);

            var distleft = Math.Sqrt(SolvarixCogo.SquareOfDistancexy(capex, cleft));
            var distright = Math.Sqrt(SolvarixCogo.SquareOfDistancexy(capex, cright));

            var maxdistinterceptcanbe = distleft > distright ? distright : distleft;

            // The tangent points are capped at half the shorter arm, so they never pass the
            // blend's start and end midpoints. autoradius always uses that maximum, and the radius
            // is then recomputed from the intercept actually used.
            if (intercept > maxdistinterceptcanbe / 2.0)
            {
                intercept = maxdistinterceptcanbe / 2.0;
            }

            if (autoradius)
            {
                intercept = maxdistinterceptcanbe / 2.0;
            }

            //determine the radius
            radius = Trigonometry.findradiusfromintercept(intercept, angle);

            //if we are inside the bounds of the chord, move the arc ends up the chord to that intercept position
            apexpre = Trigonometry.getinterpolatedpoint(capex, cleft, intercept);
            var sTape = Trigonometry.getinterpolatedpoint(capex, cright, intercept);

            //determine the centre for the arc

            centre = switchlr ? Trigonometry.getbisectionanglecentre(capex, cleft, intercept, radius) : Trigonometry.getbisectionanglecentre(capex, cright, intercept, radius);

            //determine the mid point of the arc
            var apost = Trigonometry.getinterpolatedpoint(centre, capex, radius);

            var arc = Trigonometry.Arc3PtsToCircular(sTape, apost, apexpre);

            var temp = new List<CoordinateModel>();

            Trigonometry.PolyArc(arc, ref temp, elementsize);

            // PolyArc always runs anticlockwise, so the list is reversed when it does not begin at
            // the left tangent point. The output then always goes from the left midpoint to the
            // right midpoint.
            if (SolvarixMath.coincidentxy(temp[0], apexpre))
            {
                elements.Add(startofblend);

                foreach (var p in temp)
                {
                    elements.Add(p);
                }

                elements.Add(stopofblend);
            }
            else
            {
                elements.Add(startofblend);

                for (var i = temp.Count - 1; i >= 0; i--)
                {
                    centre = temp[i];
                    elements.Add(centre);
                }

                elements.Add(stopofblend);
            }

            return true;
        }//end of method

        /// <summary>
        /// Calculates blending clothoid for the input points
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="cleft"></param>
        /// <param name="capex"></param>
        /// <param name="cright"></param>
        /// <param name="radius"></param>
        /// <param name="elementsize"></param>
        /// <param name="autoradius"></param>
        /// <returns></returns>
        public static bool getblendingclothoid(ref List<CoordinateModel> elements,
            CoordinateModel cleft,
            CoordinateModel capex,
            CoordinateModel cright,
            double radius,
            double elementsize,
            bool autoradius)
        {
            RotateRecord rotation;
            double fx;
            double fy;
            double B;
            int i;
            double x = 0;
            double y = 0;
            double scale = 1.0;
            CoordinateModel c = new CoordinateModel();
            CoordinateModel cnow = new CoordinateModel();
            CoordinateModel s = new CoordinateModel()
            {
                X = (cleft.X + capex.X) / 2.0,
                Y = (cleft.Y + capex.Y) / 2.0,
                Z = (cleft.Z + capex.Z) / 2.0
            };

            CoordinateModel e = new CoordinateModel()
            {
                X = (cright.X + capex.X) / 2.0,
                Y = (cright.Y + capex.Y) / 2.0,
                Z = (cright.Z + capex.Z) / 2.0
            };

            var distL = SolvarixCogo.FindXYdistance(s, capex);
            var distR = SolvarixCogo.FindXYdistance(e, capex);

            var switchlr = false;

            //determine datum angle and half datum angle
            var angle = Trigonometry.FindDegAngleBisection(capex, cleft, cright);
            if (angle >= 90.0)
            {
                angle = Trigonometry.FindDegAngleBisection(capex, cright, cleft);
                switchlr = true;
            }

            //determine the intercept length
            var bestFitL = 90.0 - angle;

            var t = Math.Tan(SolvarixUnits.DegreesToRadians(angle));
            var fpost = Math.Sqrt(bestFitL / 90.0);
            fx = 0;
            fy = 0;
            var tlength = distL > distR ? distR : distL;

            Trigonometry.Fresnel(fpost, out fy, out fx);

            if (autoradius)
            {
                // With autoradius, scale is chosen so that the tangent length B, made of the
                // spiral's along-arm reach plus its offset projected by tan(half angle), equals
                // the shorter half-arm.
                scale = (tlength * t) / (fy + (t * fx));
                B = (fx * scale) + ((scale * fy) / t);
                s = Trigonometry.getinterpolatedpoint(capex, cleft, B);
                e = Trigonometry.getinterpolatedpoint(capex, cright, B);
            }
            else
            {
                //if the required radius is larger than the space available - return an apex point
                if ((tlength / (Math.PI * fpost * fx)) <= radius)
                {
                    elements.Add(s);
                    elements.Add(capex);
                    elements.Add(e);
                    return true;
                }

                //we have space enough
                scale = Math.PI * radius * fpost;
                B = (fx * scale) + ((scale * fy) / t);

                if (tlength < B)
                {
                    elements.Add(s);
                    elements.Add(capex);
                    elements.Add(e);
                    return true;
                }

                s = Trigonometry.getinterpolatedpoint(capex, cleft, B);
                e = Trigonometry.getinterpolatedpoint(capex, cright, B);
            }

            //get the number of potential elements for the centre of the fresnel list we use for the main fresnel
            //include the mid point for the curve in the middle of the similar set

            var arcsize = elementsize / scale;
            // The element count is truncated from fpost/arcsize, and the step is then re-spread so
            // that the last sample lands exactly on fpost. A zero count would divide by zero here.
            var maxelements = (int)decimal.Truncate((decimal)(fpost / arcsize));
            arcsize = fpost / maxelements;

            var fresnelmain = new List<CoordinateModel>();

            //generate the fresnel in the main Cartesian space
            Trigonometry.PolyFresnel(scale, arcsize, maxelements, ref fresnelmain);

            // The same spiral is laid from each tangent point toward the apex. The second copy is
            // mirrored in Y and walked backwards, so the two halves meet in the middle and the
            // path runs left to right.
            if (switchlr == false)
            {
                //make the fresnel start upwards from the tangent point after we have rotated it
                SolvarixCogo.SetRotate(s.X, s.Y, capex.X, capex.Y, out rotation);

                for (i = 0; i < fresnelmain.Count; i++)
                {
                    c = fresnelmain[i];

                    //fit it to these points
                    SolvarixCogo.RotateFromHor(c.X, c.Y, rotation, out x, out y);
                    cnow = new CoordinateModel()
                    {
                        X = x,
                        Y = y,
                        Z = s.Z
                    };
                    elements.Add(cnow);
                }

                SolvarixCogo.SetRotate(e.X, e.Y, capex.X, capex.Y, out rotation);

                //move it up the first then back done int he x-component to create the arc we need
                for (i = fresnelmain.Count - 1; i >= 0; i--)
                {
                    c = fresnelmain[i];

                    //fit it to these points
                    SolvarixCogo.RotateFromHor(c.X, -c.Y, rotation, out x, out y);
                    cnow = new CoordinateModel()
                    {
                        X = x,
                        Y = y,
                        Z = e.Z
                    };
                    elements.Add(cnow);
                }
            }
            else
            {
                //make the fresnel start downwards from the tangent point 
                SolvarixCogo.SetRotate(s.X, s.Y, capex.X, capex.Y, out rotation);

                for (i = 0; i < fresnelmain.Count; i++)
                {
                    c = fresnelmain[i];

                    //fit it to these points
                    SolvarixCogo.RotateFromHor(c.X, -c.Y, rotation, out x, out y);
                    cnow = new CoordinateModel()
                    {
                        X = x,
                        Y = y,
                        Z = e.Z
                    };
                    elements.Add(cnow);
                }

                //rotate up the fresnel to traverse the arc in the correct direction
                SolvarixCogo.SetRotate(e.X, e.Y, capex.X, capex.Y, out rotation);

                for (i = fresnelmain.Count - 1; i >= 0; i--)
                {
                    c = fresnelmain[i];

                    //fit it to these points
                    SolvarixCogo.RotateFromHor(c.X, c.Y, rotation, out x, out y);
                    cnow = new CoordinateModel()
                    {
                        X = x,
                        Y = y,
                        Z = s.Z
                    };
                    elements.Add(cnow);
                }
            }

            return true;

        }//end of method

        /// <summary>
        /// Calculates rect coords
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="c"></param>
        /// <param name="c3"></param>
        /// <param name="c4"></param>
        public static void RotRectCoords(CoordinateModel c1, CoordinateModel c2, CoordinateModel c, out CoordinateModel c3, out CoordinateModel c4)
        {
            c3 = new CoordinateModel();
            c4 = new CoordinateModel();

            //set the z values
            c3.Z = c1.Z;
            c4.Z = c2.Z;

            //Rotate it so its horizontal
            SolvarixCogo.SetRotate(c1.X, c1.Y, c2.X, c2.Y, out var rotation);

            SolvarixCogo.RotateToHor(c.X, c.Y, rotation, out var centrex, out var centrey);

            SolvarixCogo.RotateFromHor(0.0, centrey, rotation, out var p1, out var p2);

            c4.X = p1;
            c4.Y = p2;

            SolvarixCogo.RotateFromHor(rotation.Hypotenuse, centrey, rotation, out p1, out p2);
            c3.X = p1;
            c3.Y = p2;

        }//end of method

        /// <summary>
        /// Rorates rect coords 2
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="ht"></param>
        /// <param name="c3"></param>
        /// <param name="c4"></param>
        public static void RotRect2Coords(CoordinateModel c1, CoordinateModel c2, double ht, out CoordinateModel c3, out CoordinateModel c4)
        {
            c3 = new CoordinateModel();
            c4 = new CoordinateModel();

            //set the z values
            c3.Z = c1.Z;
            c4.Z = c2.Z;

            //Rotate it so its horizontal
            SolvarixCogo.SetRotate(c1.X, c1.Y, c2.X, c2.Y, out var rotation);

            SolvarixCogo.RotateFromHor(0.0, ht, rotation, out var p1, out var p2);
            c4.X = p1;
            c4.Y = p2;

            SolvarixCogo.RotateFromHor(rotation.Hypotenuse, ht, rotation, out p1, out p2);
            c3.X = p1;
            c3.Y = p2;

        }//end of method

        /// <summary>
        /// Checks if point is in a collinear
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool Iscolinear(CoordinateModel a, CoordinateModel b, CoordinateModel c)
        {
            SolvarixCogo.SetRotate(a.X, a.Y, b.X, b.Y, out var rotation);

            SolvarixCogo.RotateToHor(c.X, c.Y, rotation, out var x, out var y);

            if (Math.Abs(y) < 1e-8)
            {
                return true;
            }

            return false;

        }//end of method

        /// <summary>
        /// Calculates symbol element size
        /// </summary>
        /// <param name="T"></param>
        /// <param name="elementSize"></param>
        /// <returns></returns>
        public static double symbolelementsize(TransformRecord T, double elementSize)
        {
            //ensure size can be set to something
            if (T.Width <= 0)
            {
                return elementSize;
            }

            // A positive width is always used here, since width ≤ 0 has already returned.
            return elementSize / (T.Width > 0 ? T.Width : T.Height);
        }

        /// <summary>
        /// Calculates poly arc
        /// </summary>
        /// <param name="ark"></param>
        /// <param name="poly"></param>
        /// <param name="elementsize"></param>
        public static void PolyArc(ArcRecordModel ark, ref List<CoordinateModel> poly, double elementsize)
        {
            // The tolerance for dropping near-duplicate points is a fifth of the element length.
            var tolerance = elementsize / 5.0;

            CoordinateModel oldpt = new CoordinateModel();
            CoordinateModel p2 = new CoordinateModel();
            CoordinateModel ap = new CoordinateModel();

            double ca;
            double sa;
            double lkpDeltaAngle;

            var deltaAngleSubdivisions = elementsize;

            const int accuracy = 2;

            poly.Clear();

            if (ark.Degenerate)
            {
                poly.Add(SolvarixCogo.CloneCoordinateModel(ark.Coordinate0));
                poly.Add(SolvarixCogo.CloneCoordinateModel(ark.Coordinate1));
                return;
            }

            var tAngle = ark.StartAngle;
            var endAngle = ark.EndAngle;

            // Only the start angle is normalised to be non-negative. The end angle is then pushed
            // up by whole turns, so the sweep always runs anticlockwise from start to end.
            while (tAngle < 0)
            {
                tAngle += 360.0;
            }

            while (endAngle < tAngle)
            {
                endAngle += 360.0;
            }

            //we are in plan view 
            //for simple 3d element we cannot support true arc and clothoids with out 3d arcs etc
            //so just interpolate a bit in the x and y components
            ap.X = ark.Coordinate0.X + ark.Radius * SolvarixMath.cos_degree(tAngle);
            ap.Y = ark.Coordinate0.Y + ark.Radius * SolvarixMath.sin_degree(tAngle);
            ap.Z = ark.Coordinate0.Z;

            poly.Add(SolvarixCogo.CloneCoordinateModel(ap));
            oldpt = SolvarixCogo.CloneCoordinateModel(ap);

            if (endAngle < tAngle)
            {
                p2.X = ark.Coordinate0.X + ark.Radius * SolvarixMath.cos_degree(endAngle);
                p2.Y = ark.Coordinate0.Y + ark.Radius * SolvarixMath.sin_degree(endAngle);
                p2.Z = ark.Coordinate0.Z;

                poly.Add(SolvarixCogo.CloneCoordinateModel(p2));

                return;
            }

            //calulate the angular subdivision
            var circumf = ark.Radius;
            // The step angle is the element length divided by the radius, in degrees, clamped to
            // 1–90°. For example, with elementsize 0.5 and radius 10 the step is 0.05 rad ≈ 2.86°.
            // The clamp keeps very large arcs from producing many thousands of points.
            lkpDeltaAngle = SolvarixUnits.RadiansToDegrees(deltaAngleSubdivisions / circumf);

            const double maxLookUpAngle = 90.0;

            if (lkpDeltaAngle > maxLookUpAngle)
            {
                lkpDeltaAngle = 90;
            }
            if (lkpDeltaAngle <= 1.0)
            {
                lkpDeltaAngle = 1.0;
            }

            //generate the lookup points
            double j;
            // Note that the points here take X from the looked-up cosine (the sa out parameter
            // receives it second) and Y from the sine, because GetLkpSinAndCos returns sine first
            // into ca.
            for (j = tAngle; j <= endAngle; j += lkpDeltaAngle)
            {
                GetLkpSinAndCos(out ca, out sa, j, accuracy);

                p2.X = ark.Coordinate0.X + ark.Radius * sa;
                p2.Y = ark.Coordinate0.Y + ark.Radius * ca;
                p2.Z = ark.Coordinate0.Z;

                // A step point is only added when it moves more than a fifth of the element size
                // in X or Y from the last kept point, which drops near-duplicate points on tiny
                // radii.
                if (Math.Abs(p2.X - oldpt.X) > tolerance || Math.Abs(p2.Y - oldpt.Y) > tolerance)
                {
                    poly.Add(SolvarixCogo.CloneCoordinateModel(p2));
                    oldpt = SolvarixCogo.CloneCoordinateModel(p2);
                }
            }

            // The stepping loop rarely lands exactly on the end angle, so the end point is
            // appended. It is also forced in when the list has only one point, so the output
            // always has at least two.
            if (!j.Equals(endAngle))
            {
                GetLkpSinAndCos(out ca, out sa, endAngle, accuracy);

                p2.X = ark.Coordinate0.X + ark.Radius * sa;
                p2.Y = ark.Coordinate0.Y + ark.Radius * ca;
                p2.Z = ark.Coordinate0.Z;
                if (Math.Abs(p2.X - oldpt.X) > tolerance || Math.Abs(p2.Y - oldpt.Y) > tolerance || poly.Count < 2)
                {
                    poly.Add(SolvarixCogo.CloneCoordinateModel(p2));
                }
            }
        }//end of method

        /// <summary>
        /// Fewer elements as int rather than double
        /// </summary>
        /// <param name="ark"></param>
        /// <param name="elements"></param>
        public static List<CoordinateModel> PolyArc(ArcRecordModel ark, int elements)
        {
            var poly = new List<CoordinateModel>();

            const int accuracy = 2;

            double ca;
            double sa;

            double deltEarc;

            CoordinateModel p1 = new CoordinateModel();
            CoordinateModel p2 = new CoordinateModel();

            poly.Clear();

            if (ark.Degenerate)
            {
                poly.Add(SolvarixCogo.CloneCoordinateModel(ark.Coordinate0));
                poly.Add(SolvarixCogo.CloneCoordinateModel(ark.Coordinate1));
                return poly;
            }

            var tAngle = ark.StartAngle;
            var endAngle = ark.EndAngle;

            while (tAngle < 0)
            {
                tAngle += 360.0;
            }

            while (endAngle < tAngle)
            {
                endAngle += 360.0;
            }

            //we are in plan view 
            //for simple 3d element we cannot support true arc and clothoids with out 3d arcs etc
            //so just interpolate a bit in the x and y components
            p1.X = ark.Coordinate0.X + ark.Radius * SolvarixMath.cos_degree(tAngle);
            p1.Y = ark.Coordinate0.Y + ark.Radius * SolvarixMath.sin_degree(tAngle);
            p1.Z = ark.Coordinate0.Z;

            poly.Add(SolvarixCogo.CloneCoordinateModel(p1));

            if (endAngle < tAngle)
            {
                p2.X = ark.Coordinate0.X + ark.Radius * SolvarixMath.cos_degree(endAngle);
                p2.Y = ark.Coordinate0.Y + ark.Radius * SolvarixMath.sin_degree(endAngle);
                p2.Z = ark.Coordinate0.Z;
                poly.Add(SolvarixCogo.CloneCoordinateModel(p2));
                return poly;
            }
            // The sweep is divided evenly into the requested number of steps, capped at 90° a
            // step. A zero sweep falls back to 1° so the loop still advances.
            deltEarc = (endAngle - tAngle) / elements;
            if (deltEarc > 90.0)
            {
                deltEarc = 90.0;
            }

            if (deltEarc == 0)
            {
                deltEarc = 1;
            }

            //generate the lookup points
            double j;
            for (j = tAngle; j <= endAngle; j += deltEarc)
            {
                GetLkpSinAndCos(out ca, out sa, j, accuracy);

                p2.X = ark.Coordinate0.X + ark.Radius * sa;
                p2.Y = ark.Coordinate0.Y + ark.Radius * ca;
                p2.Z = ark.Coordinate0.Z;

                poly.Add(SolvarixCogo.CloneCoordinateModel(p2));
            }

            if (!j.Equals(endAngle))
            {
                GetLkpSinAndCos(out ca, out sa, endAngle, accuracy);

                p2.X = ark.Coordinate0.X + ark.Radius * sa;
                p2.Y = ark.Coordinate0.Y + ark.Radius * ca;
                p2.Z = ark.Coordinate0.Z;
                poly.Add(SolvarixCogo.CloneCoordinateModel(p2));
            }

            return poly;
        }//end of method

        /// <summary>
        /// Calculates poly arc
        /// </summary>
        /// <param name="centre"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="elementSize"></param>
        /// <returns></returns>
        public static List<CoordinateModel> PolyArc(CoordinateModel centre, CoordinateModel start, CoordinateModel end, double elementSize)
        {
            var flip = false;
            List<CoordinateModel> temp;

            var cc = new List<CoordinateModel>();

            var arc = new ArcRecordModel();

            arc.Coordinate0 = centre;
            arc.Radius = SolvarixCogo.Distancexy(centre, start);
            arc.StartAngle = SolvarixCogo.FindDegAngle(centre.X, centre.Y, start.X, start.Y);
            arc.EndAngle = SolvarixCogo.FindDegAngle(centre.X, centre.Y, end.X, end.Y);

            while (arc.EndAngle < arc.StartAngle)
            {
                arc.EndAngle += 360.0;
            }

            // A sweep of 180° or more between the given start and end is taken as the short way
            // round in the other direction. The angles are swapped, and the resulting list is
            // reversed so it still runs from start to end.
            if (arc.EndAngle >= arc.StartAngle + 180.0)
            {
                var v = arc.EndAngle;
                arc.EndAngle = arc.StartAngle;
                arc.StartAngle = v;
                flip = true; //we live in a world of negative angles !! (**sad smilies here**)
            }

            temp = new List<CoordinateModel>();
            Trigonometry.PolyArc(arc, ref temp, elementSize);

            foreach (var p in temp)
            {
                cc.Add(p);
            }

            if (flip)
            {
                cc.Reverse();
            }

            return cc;
        }

        /// <summary>
        /// Calculates poly arc
        /// </summary>
        /// <param name="centre"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        public static List<CoordinateModel> PolyArc(CoordinateModel centre, CoordinateModel start, CoordinateModel end, int elements)
        {
            var flip = false;
            var cc = new List<CoordinateModel>();

            var arc = new ArcRecordModel();

            arc.Coordinate0 = centre;
            arc.Radius = SolvarixCogo.Distancexy(centre, start);
            arc.StartAngle = SolvarixCogo.FindDegAngle(centre.X, centre.Y, start.X, start.Y);
            arc.EndAngle = SolvarixCogo.FindDegAngle(centre.X, centre.Y, end.X, end.Y);

            while (arc.EndAngle < arc.StartAngle)
            {
                arc.EndAngle += 360.0;
            }

            // This uses the same short-way rule as the element-size overload: a sweep of 180° or
            // more is walked from end to start, then reversed.
            if (arc.EndAngle >= arc.StartAngle + 180.0)
            {
                var v = arc.EndAngle;

                arc.EndAngle = arc.StartAngle;
                arc.StartAngle = v;

                flip = true; //we live in a world of negative angles !! (**sad smilies here**)
            }

            cc = PolyArc(arc, elements);

            if (flip)
            {
                cc.Reverse();
            }

            return cc;
        }

        /// <summary>
        /// Calculates poly circle
        /// </summary>
        /// <param name="centre"></param>
        /// <param name="radius"></param>
        /// <param name="poly"></param>
        /// <param name="elementsize"></param>
        public static void PolyCircle(CoordinateModel centre, double radius, ref List<CoordinateModel> poly, double elementsize)
        {
            //This function is used for the a circle element
            //calculate poly arc from zero to 360 degrees
            PolyArc(new ArcRecordModel()
            {
                Coordinate0 = centre,
                Coordinate1 = new CoordinateModel(),
                Degenerate = false,
                Radius = radius,
                StartAngle = 0,
                EndAngle = 360,
            }, ref poly, elementsize);

            // The stepping and tolerance filter may stop short of 360°, so the first point is
            // appended to close the ring whenever the ends do not already coincide in XY.
            var first = poly[0];
            var last = poly[poly.Count - 1];

            if (!SolvarixMath.coincidentxy(first, last))
            {
                poly.Add(SolvarixCogo.CloneCoordinateModel(first));
            }

        }//end of method

        /// <summary>
        /// Calculates poly fresnel
        /// </summary>
        /// <param name="a"></param>
        /// <param name="tstep"></param>
        /// <param name="nstep"></param>
        /// <param name="poly"></param>
        static void PolyFresnel(double a, double tstep, int nstep, ref List<CoordinateModel> poly)
        {
            double s;
            double c;

            poly.Clear();

            for (var i = 0; i <= nstep; i++)
            {
                var p = new CoordinateModel();
                Trigonometry.Fresnel(tstep * i, out s, out c);
                p.X = c * a;
                p.Y = s * a;
                poly.Add(p);
            }
        }//end of method


        /// <summary>
        /// Placeholder for now
        /// </summary>
        /// <param name="closed"></param>
        /// <param name="order"></param>
        /// <param name="elementsize"></param>
        /// <param name="controlpts"></param>
        /// <param name="wts"></param>
        /// <param name="poly"></param>
        public static void PolySpline(bool closed, int order, double elementsize, List<CoordinateModel> controlpts, List<double> wts,
            ref List<CoordinateModel> poly)
        {
            if (wts == null)
            {
                wts = new List<double>(controlpts.Count);

                for (int i = 0; i < controlpts.Count; i++)
                {
                    double v = 1.0;
                    wts.Add(v);
                }

                // The spline is rebuilt only when no weights are given. Supplied weights and the
                // control points themselves are not passed to bspline here.
                bspline bs = new bspline(order, elementsize);
                poly.Clear();
                bs.regenerate(closed, ref poly);
            }

        }//end of method

        /// <summary>
        /// Calculates get smooth slope sub
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="ab"></param>
        /// <param name="ac"></param>
        /// <param name="fraction"></param>
        public static void GetSmoothSlopeSub(
            CoordinateModel a,
            CoordinateModel b,
            CoordinateModel c,
            ref CoordinateModel ab,
            ref CoordinateModel ac,
            double fraction)
        {
            double alpha;
            double x;
            double y;
            double t;
            double p2;
            double p3;
            double p4;

            SolvarixCogo.SetRotate(a.X, a.Y, b.X, b.Y, out var rotation);

            // The first control sits at 0.35 of the length to the previous anchor and the second
            // at 0.35 of the length to the next one, both at right angles to the bisector of the
            // corner angle.
            var totLength = rotation.Hypotenuse * fraction;

            SolvarixCogo.RotateToHor(c.X, c.Y, rotation, out var p1x, out var p1y);

            // c is the caller's object and is overwritten with its rotated coordinates here.
            c.X = p1x;
            c.Y = p1y;

            t = Math.Sqrt((c.X * c.X) + (c.Y * c.Y)) * fraction;
            alpha = SolvarixCogo.FindDegAngle(0.0, 0.0, c.X, c.Y);
            alpha = alpha / 2.0;

            x = totLength * SolvarixMath.cos_degree(alpha - 90.0);
            y = totLength * SolvarixMath.sin_degree(alpha - 90.0);

            SolvarixCogo.RotateFromHor(x, y, rotation, out p2, out p3);

            ab.X = p2;
            ab.Y = p3;
            ab.Z = a.Z;

            x = t * SolvarixMath.cos_degree(alpha + 90.0);
            y = t * SolvarixMath.sin_degree(alpha + 90.0);

            SolvarixCogo.RotateFromHor(x, y, rotation, out p4, out var p5);

            ac.X = p4;
            ac.Y = p5;
            ac.Z = a.Z;

        }//end of method

        /// <summary>
        /// Calculates get smooth slope sub
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="ab"></param>
        /// <param name="ac"></param>
        public static void GetSmoothSlope(CoordinateModel a, CoordinateModel b, CoordinateModel c,
            ref CoordinateModel ab,
            ref CoordinateModel ac)
        {
            const double defaultFrac = 0.35;

            GetSmoothSlopeSub(a, b, c, ref ab, ref ac, defaultFrac);

        }//end of method

        /// <summary>
        /// Calculates get bezier point
        /// </summary>
        /// <param name="B"></param>
        /// <param name="theta"></param>
        /// <returns></returns>
        public static CoordinateModel GetBezierPoint(List<CoordinateModel> B, double theta)
        {

            var c = new CoordinateModel();

            //getting point at a distance theta from start calculated as elements greater than 0
            var ntheta = 1.0 - theta;

            var ntheta2 = ntheta * ntheta;

            var nthheta2 = theta * theta;

            var nthetacube = ntheta * ntheta2;

            var nthhetacube = theta * nthheta2;

            // These are the cubic Bernstein weights (1−t)³, 3(1−t)²t, 3(1−t)t² and t³. At t = 0
            // the result is B[0], and at t = 1 it is B[3].
            var nn1_00 = ntheta2 * theta;

            var n1t2_00 = ntheta * nthheta2;

            var b1 = B[0];
            var b2 = B[1];
            var b3 = B[2];
            var b4 = B[3];

            c.X = b1.X * nthetacube + 3 * b2.X * nn1_00 + 3 * b3.X * n1t2_00 + nthhetacube * b4.X;
            c.Y = b1.Y * nthetacube + 3 * b2.Y * nn1_00 + 3 * b3.Y * n1t2_00 + nthhetacube * b4.Y;
            c.Z = b1.Z * nthetacube + 3 * b2.Z * nn1_00 + 3 * b3.Z * n1t2_00 + nthhetacube * b4.Z;

            return c;
        }

        /// <summary>
        /// Calculates get bezier points
        /// </summary>
        /// <param name="anchorpts"></param>
        /// <param name="pts"></param>
        /// <param name="pixelsperelement"></param>
        public static void GetBezierPoints(List<CoordinateModel> anchorpts, ref List<CoordinateModel> pts, double pixelsperelement)
        {
            CoordinateModel c;
            var l = 0.0;

            CoordinateModel c1 = new CoordinateModel();

            var num = 4;
            int i;
            int d;

            if (anchorpts.Count < num)
            {
                return;
            }

            for (i = 0; i < num - 1; i++)
            {
                l += SolvarixCogo.Distancexy(anchorpts[i], anchorpts[i + 1]);
            }

            if (l == 0.0)
            {
                return;
            }

            // The number of samples is the control-polygon length over the element size, clamped
            // to 4–2000 so that short curves stay smooth and long ones stay bounded.
            double esdummynum = l / pixelsperelement;
            if (esdummynum > 2000)
            {
                d = 2000;
            }
            else if (esdummynum < 4)
            {
                d = 4;
            }
            else
            {
                d = (int)esdummynum;
            }

            for (i = 0; i <= d; i++)
            {
                var th = i * 1.0 / d;
                c = GetBezierPoint(anchorpts, th);

                //add to the array
                if (pts.Count == 0)
                {
                    pts.Add(c);
                }
                else if (c.X != c1.X || c.Y != c1.Y)
                {
                    pts.Add(c);
                }
                c1 = c;
            }
        }

        /// <summary>
        /// Gets default controls based on the input coords
        /// </summary>
        /// <param name="first"></param>
        /// <param name="coord3"></param>
        /// <param name="coord1"></param>
        /// <param name="coord2"></param>
        static void getdefaultbeziercontrols(CoordinateModel first, CoordinateModel coord3, ref CoordinateModel coord1, ref CoordinateModel coord2)
        {
            coord1 = new CoordinateModel();
            coord2 = new CoordinateModel();

            coord1.X = first.X + ((coord3.X - first.X) / 3.0);
            coord1.Y = first.Y + ((coord3.Y - first.Y) / 3.0);
            coord1.Z = first.Z + ((coord3.Z - first.Z) / 3.0);

            coord2.X = first.X + (2.0 * (coord3.X - first.X) / 3.0);
            coord2.Y = first.Y + (2.0 * (coord3.Y - first.Y) / 3.0);
            coord2.Z = first.Z + (2.0 * (coord3.Z - first.Z) / 3.0);

        }

        /// <summary>
        /// Gets all the bezier control points
        /// </summary>
        /// <param name="anchors"></param>
        /// <param name="allcords"></param>
        /// <param name="closed"></param>
        public static void GetAllBezierControlPoints(List<CoordinateModel> anchors, ref List<CoordinateModel> allcords, bool closed)
        {
            CoordinateModel cnow = new CoordinateModel();
            CoordinateModel coord1 = new CoordinateModel();
            CoordinateModel coord2 = new CoordinateModel();

            //set up the lists
            allcords = new List<CoordinateModel>();

            if (anchors.Count < 2)
            {
                return;
            }

            //set the beginning and push it on the front
            var prev = anchors[0];

            allcords.Add(prev);

            //go through all but the first
            for (var i = 1; i < anchors.Count; i++)
            {
                cnow = new CoordinateModel()
                {
                    Type = anchors[i].Type,
                    X = anchors[i].X,
                    Y = anchors[i].Y,
                    Z = anchors[i].Z
                };

                coord1 = new CoordinateModel();
                coord2 = new CoordinateModel();

                //get the control point based on the distance from each 1/3 extant - as we want to extrapolate a line (?!)
                getdefaultbeziercontrols(prev, cnow, ref coord1, ref coord2);

                allcords.Add(coord1);
                allcords.Add(coord2);
                allcords.Add(cnow);

                prev = new CoordinateModel()
                {
                    X = cnow.X,
                    Y = cnow.Y,
                    Z = cnow.Z
                };

            }

            //if required add a mid anchor to make a full set and adjust the controls
            if (closed)
            {
                prev = anchors[0];
                cnow = anchors[anchors.Count - 1];

                if (!SolvarixMath.coincidentxy(prev, cnow))
                {
                    getdefaultbeziercontrols(cnow, prev, ref coord1, ref coord2);

                    allcords.Add(coord1);
                    allcords.Add(coord2);
                    allcords.Add(prev);
                }
            }

        }

        /// <summary>
        /// Smooths the input controls
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="closed"></param>
        /// <returns></returns>
        static bool smoothoutbezier(ref List<CoordinateModel> controls, bool closed)
        {
            int i;

            if (controls.Count < 7)
            {
                return false;
            }

            // The control list must be anchor, two controls, anchor repeated, that is 3n+1 entries
            // with at least two segments. Any other shape is left unsmoothed.
            if ((controls.Count - 4) % 3 != 0)
            {
                return false;
            }

            for (i = 0; i < controls.Count - 6; i += 3)
            {
                var lower = new CoordinateModel()
                {
                    Type = controls[i].Type,
                    X = controls[i].X,
                    Y = controls[i].Y,
                    Z = controls[i].Z
                };

                var current = new CoordinateModel();

                current.Type = controls[i + 1].Type;
                current.X = controls[i + 1].X;
                current.Y = controls[i + 1].Y;
                current.Z = controls[i + 1].Z;

                var n0 = new CoordinateModel()
                {
                    Type = controls[i + 2].Type,
                    X = controls[i + 2].X,
                    Y = controls[i + 2].Y,
                    Z = controls[i + 2].Z
                };

                var e0 = new CoordinateModel();

                e0.Type = controls[i + 3].Type;
                e0.X = controls[i + 3].X;
                e0.Y = controls[i + 3].Y;
                e0.Z = controls[i + 3].Z;

                var n1 = new CoordinateModel()
                {
                    Type = controls[i + 4].Type,
                    X = controls[i + 4].X,
                    Y = controls[i + 4].Y,
                    Z = controls[i + 4].Z
                };

                var e1 = new CoordinateModel();

                e1.Type = controls[i + 5].Type;
                e1.X = controls[i + 5].X;
                e1.Y = controls[i + 5].Y;
                e1.Z = controls[i + 5].Z;

                var upper = new CoordinateModel()
                {
                    Type = controls[i + 6].Type,
                    X = controls[i + 6].X,
                    Y = controls[i + 6].Y,
                    Z = controls[i + 6].Z
                };

                // Each shared anchor e0 gets its two neighbouring controls realigned from the
                // previous and next anchors. Writing n0 and n1 back in place keeps the curve
                // tangent-continuous through e0.
                GetSmoothSlope(e0, lower, upper, ref n0, ref n1);

                controls.RemoveAt(i + 2);
                controls.Insert(i + 2, n0);

                controls.RemoveAt(i + 4);
                controls.Insert(i + 4, n1);
            }


            if (closed)
            {
                i = controls.Count - 4;

                var lower = new CoordinateModel()
                {
                    Type = controls[i].Type,
                    X = controls[i].X,
                    Y = controls[i].Y,
                    Z = controls[i].Z
                };

                var current = new CoordinateModel();

                current.Type = controls[i + 1].Type;
                current.X = controls[i + 1].X;
                current.Y = controls[i + 1].Y;
                current.Z = controls[i + 1].Z;

                var n0 = new CoordinateModel()
                {
                    Type = controls[i + 2].Type,
                    X = controls[i + 2].X,
                    Y = controls[i + 2].Y,
                    Z = controls[i + 2].Z
                };

                var e0 = new CoordinateModel();

                e0.Type = controls[i + 3].Type;
                e0.X = controls[i + 3].X;
                e0.Y = controls[i + 3].Y;
                e0.Z = controls[i + 3].Z;

                var n1 = new CoordinateModel()
                {
                    Type = controls[1].Type,
                    X = controls[1].X,
                    Y = controls[1].Y,
                    Z = controls[1].Z
                };

                var e1 = new CoordinateModel();

                e1.Type = controls[2].Type;
                e1.X = controls[2].X;
                e1.Y = controls[2].Y;
                e1.Z = controls[2].Z;

                var upper = new CoordinateModel()
                {
                    Type = controls[3].Type,
                    X = controls[3].X,
                    Y = controls[3].Y,
                    Z = controls[3].Z
                };

                GetSmoothSlope(e0, lower, upper, ref n0, ref n1);

                controls.RemoveAt(i + 2);
                controls.Insert(i + 2, n0);

                controls.RemoveAt(1);
                controls.Insert(1, n1);
            }
            return true;
        }//end of method

        /// <summary>
        /// Calculates get bezier spline
        /// </summary>
        /// <param name="anchors"></param>
        /// <param name="pts"></param>
        /// <param name="pixelsperelement"></param>
        /// <param name="closed"></param>
        public static void GetBezierSpline(List<CoordinateModel> anchors, ref List<CoordinateModel> pts, double pixelsperelement, bool closed)
        {
            var cc = new List<CoordinateModel>();

            if (anchors.Count < 3)
            {
                return;
            }

            GetAllBezierControlPoints(anchors, ref cc, closed);
            smoothoutbezier(ref cc, closed);

            var twobeziers = new List<CoordinateModel>(4);

            //clear the list ready for the control points
            pts.Clear();

            for (var i = 0; i < cc.Count - 3; i += 3)
            {
                twobeziers.Clear();

                twobeziers.Add(cc[i + 0]);
                twobeziers.Add(cc[i + 1]);
                twobeziers.Add(cc[i + 2]);
                twobeziers.Add(cc[i + 3]);

                GetBezierPoints(twobeziers, ref pts, pixelsperelement);
            }
        }

        /// <summary>
        /// Fresnel = cornu spiral which is a spiral or clothoid such that
        /// its centre of curvature varies linearly with path length
        ///( or the curvature varies inversly with path length in a very exagerated sense)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="s"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int Fresnel(double x, out double s, out double c)
        {
            var one = new Complex(1.0, 0.0);
            s = c = 0.0;

            //error values
            const int DomainError = -1;
            const int AccuracyError = -2;

            const double epsilon = 6e-8;

            const double tolerance = 1e-30;

            var ax = Math.Abs(x);

            // Below 1e-15, S(x) is about pi·x³/6, which underflows against C. C(x) is about x, so
            // it returns S = 0 and C = |x|.
            if (ax < Math.Sqrt(tolerance))
            {
                s = 0.0;
                c = ax;
            }
            else if (ax <= 1.5)
            {
                // Below 1.5 the power series converges quickly. Above it, the continued fraction
                // below is used because the series terms would grow before they shrink.
                var o = 1.5707963267948966 * ax * ax; //=PI/2*ax*ax

                var sa = ax;
                var ca = 0.0;

                var sb = 0.0;

                var t = 1.0;
                var r = ax;

                var fct = 3.0;

                var convf = true;

                int i;
                for (i = 1; i <= 100; i++)
                {
                    r *= o / i;
                    sb += t * r / fct;

                    var tolCheck = Math.Abs(sb) * epsilon;

                    if (convf)
                    {
                        //sine
                        t = -t;
                        ca = sb;
                        sb = sa;
                    }
                    else
                    {
                        //cos
                        sa = sb;
                        sb = ca;
                    }

                    //test tolerance
                    if (r < tolCheck)
                    {
                        break;
                    }

                    convf = !convf;
                    fct += 2.0;
                }

                if (i > 100)
                {
                    return (DomainError);
                }

                s = ca;
                c = sa;
            }
            else
            {
                //rational functions of odd ordersfor larger arguments

                var fact = 1.0;

                // This branch evaluates a continued fraction in b = pi·x², using sa as a large
                // seed so that the first ratio is close to zero. It stops once a convergent ratio
                // cb is within epsilon of 1+0i.
                var b = 3.141592653589793 * ax * ax;

                var ca = new Complex(1.0, -b);
                var sa = new Complex(9.999999999999999e29, 0.0);
                var a = one / ca;
                var sm = a;
                int i;

                var fctr = -1;

                for (i = 2; i <= 100; i++)
                {
                    fctr += 2;
                    fact = -fctr * (fctr + 1);
                    ca = ca + new Complex(4.0, 0.0);
                    var c2 = new Complex(fact, 0.0);
                    var c3 = (fact * a) + ca;
                    a = one / c3;
                    c2 /= sa;

                    sa = ca + c2;

                    var cb = sa * a;
                    sm *= cb;

                    if (Math.Abs(cb.Real - 1.0) + Math.Abs(cb.Imaginary) < epsilon)
                    {
                        break;
                    }
                }

                if (i > 100)
                {
                    return (AccuracyError);
                }

                // This combines the fraction with the phase e^(i·b/2) to get C + iS = (1+i)/2·(1 −
                // e^(ib/2)·(1−i)·x·sm); the real part is C and the imaginary part is S.
                sm = new Complex(ax, -ax) * sm;
                var cm = new Complex(Math.Cos(0.5 * b), Math.Sin(0.5 * b));
                cm *= sm;
                cm = one - cm;
                cm = new Complex(0.5, 0.5) * cm;
                c = cm.Real;
                s = cm.Imaginary;
            }

            // C and S are odd functions, so a negative argument reuses the result for |x| and
            // negates both parts.
            if (0.0 > x)
            {
                c = -c;
                s = -s;
            }

            return (0);

        }//end of method

        /// <summary>
        /// Adds the z offset to the coordinate at the given index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="zoffset"></param>
        /// <param name="offcoordcol"></param>
        static void Modz(int index, double zoffset, ref List<CoordinateModel> offcoordcol)
        {
            try
            {
                if (index < 0 || index >= offcoordcol.Count)
                {
                    return;
                }

                // CoordinateModel is modified through c and then put back at the same index. For a
                // reference type, the remove and insert leave the list as it was.
                var c = offcoordcol[index];
                c.Z += zoffset;

                offcoordcol.RemoveAt(index);
                offcoordcol.Insert(index, c);
                return;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets vertical offsets
        /// </summary>
        /// <param name="zoffset"></param>
        /// <param name="offcoordcol"></param>
        /// <returns></returns>
        public static bool GetVertOffsets(double zoffset, ref List<CoordinateModel> offcoordcol)
        {
            if (offcoordcol == null)
            {
                return false;
            }

            for (var i = 0; i < offcoordcol.Count; i++)
            {
                Modz(i, zoffset, ref offcoordcol);
            }

            return true;
        }//end of method

        /// <summary>
        /// Gets offset
        /// </summary>
        /// <param name="c"></param>
        /// <param name="xyoffset"></param>
        /// <param name="last"></param>
        /// <param name="now"></param>
        /// <param name="next"></param>
        /// <returns></returns>
        public static bool getoffset(out CoordinateModel c, double xyoffset, CoordinateModel last, CoordinateModel now, CoordinateModel next)
        {
            const double tolerance = 1e-8;

            double x, y;
            double a;
            double sin;
            double cos;

            c = new CoordinateModel()
            {
                X = 0,
                Y = 0,
                Z = now.Z
            };

            //ensure the lines have lengths
            if (SolvarixMath.coincidentxy(last, now))
            {
                return false;
            }

            if (SolvarixMath.coincidentxy(next, now))
            {
                return false;
            }

            //rotate the middle to be horizontal to the last
            SolvarixCogo.SetRotate(last.X, last.Y, now.X, now.Y, out var rotation);
            SolvarixCogo.RotateToHor(next.X, next.Y, rotation, out x, out y);

            //get the vertex angle
            a = SolvarixCogo.FindDegAngle(rotation.Hypotenuse, 0.0, x, y);
            // The offset vertex lies on the corner's bisector. Its along-line position is pulled
            // back by offset·cot(half angle) so both offset lines stay at the same distance. A
            // near-zero sine, meaning the path folds back on itself, gives no point.
            a = 90.0 - (a / 2.0);

            //calculate a distance from the mean to the corrdiantes
            sin = SolvarixMath.sin_degree(a);
            cos = SolvarixMath.cos_degree(a);

            if (Math.Abs(sin) < tolerance)
            {
                return false;
            }

            var h = xyoffset * cos / sin;
            x = rotation.Hypotenuse - h;
            y = xyoffset;

            SolvarixCogo.RotateFromHor(x, y, rotation, out var c3, out var c4);

            c.X = c3;
            c.Y = c4;

            return true;
        }//end of method

        /// <summary>
        /// Calculates get start offset
        /// </summary>
        /// <param name="c"></param>
        /// <param name="xyoffset"></param>
        /// <param name="now"></param>
        /// <param name="next"></param>
        /// <returns></returns>
        public static bool getstartoffset(out CoordinateModel c, double xyoffset, CoordinateModel now, CoordinateModel next)
        {
            c = new CoordinateModel();

            //ensure the lines have lengths
            if (SolvarixMath.coincidentxy(next, now))
            {
                return false;
            }

            //rotate the middle to be horizontal to the last
            SolvarixCogo.SetRotate(now.X, now.Y, next.X, next.Y, out var rotation);
            SolvarixCogo.RotateFromHor(0.0, xyoffset, rotation, out var p1, out var p2);
            c.X = p1;
            c.Y = p2;

            return true;
        }//end of method

        /// <summary>
        /// Calculates get end offset
        /// </summary>
        /// <param name="c"></param>
        /// <param name="xyoffset"></param>
        /// <param name="now"></param>
        /// <param name="last"></param>
        /// <returns></returns>
        static bool getendoffset(out CoordinateModel c, double xyoffset, CoordinateModel now, CoordinateModel last)
        {
            c = new CoordinateModel();

            //ensure the lines have lengths
            if (SolvarixMath.coincidentxy(last, now))
            {
                return false;
            }

            //rotate the middle to be horizontal to the last
            SolvarixCogo.SetRotate(now.X, now.Y, last.X, last.Y, out var rotation);
            SolvarixCogo.RotateFromHor(0.0, -xyoffset, rotation, out var p1, out var p2);
            c.X = p1;
            c.Y = p2;


            return true;
        }//end of method

        /// <summary>
        /// Calculates get offset path xy 1
        /// </summary>
        /// <param name="xyoffset"></param>
        /// <param name="closed"></param>
        /// <param name="coordcol"></param>
        /// <param name="offcoordcol"></param>
        public static void GetOffsetPathXY1(double xyoffset, bool closed, List<CoordinateModel> coordcol, ref List<CoordinateModel> offcoordcol)
        {
            CoordinateModel last;
            CoordinateModel now;
            CoordinateModel next;

            CoordinateModel c = new CoordinateModel();

            offcoordcol.Clear();

            if (coordcol.Count < 2)
            {
                return;
            }

            try
            {
                if (closed)
                {
                    // A closed ring repeats its first point at the end, so the corner at the start
                    // uses the second-to-last point as its predecessor.
                    last = coordcol[coordcol.Count - 2];
                    now = coordcol[0];
                    next = coordcol[1];

                    //then calc the offsets for this polyline
                    if (getoffset(out c, xyoffset, last, now, next))
                    {
                        offcoordcol.Add(c);
                    }
                }
                else
                {
                    now = coordcol[0];
                    next = coordcol[1];

                    //then calc the offsets for this polyline
                    if (getstartoffset(out c, xyoffset, now, next))
                    {
                        offcoordcol.Add(c);
                    }
                }

                //three point points
                if (coordcol.Count > 2)
                {
                    for (var i = 1; i < coordcol.Count - 1; i++)
                    {
                        last = coordcol[i - 1];
                        now = coordcol[i];
                        next = coordcol[i + 1];

                        //then calc the offsets for this polyline
                        if (getoffset(out c, xyoffset, last, now, next))
                        {
                            offcoordcol.Add(c);
                        }
                    }
                }


                if (closed)
                {
                    last = coordcol[coordcol.Count - 2];
                    now = coordcol[coordcol.Count - 1];
                    next = coordcol[1];

                    //then calc the offsets for this polyline
                    if (getoffset(out c, xyoffset, last, now, next))
                    {
                        offcoordcol.Add(c);
                    }

                    // The ring is closed by repeating the first offset point. If that corner
                    // failed, this is a different point, and an empty list throws, which the catch
                    // turns into an empty result.
                    now = offcoordcol[0];

                    //add the repeat point (z+offset to make a complete polyline)
                    offcoordcol.Add(now);
                }
                else
                {
                    last = coordcol[coordcol.Count - 2];
                    now = coordcol[coordcol.Count - 1];

                    //then calc the offsets for this polyline
                    if (getendoffset(out c, xyoffset, now, last))
                    {
                        offcoordcol.Add(c);
                    }

                }
            }
            catch
            {
                offcoordcol.Clear();
            }
        }

        /// <summary>
        /// [Obsoleted]
        /// This function is no longer in use.
        /// </summary>
        [Obsolete("Obsolete since 20190313 due the strange behaviour with the z cooridate")]
        public static void GetOffsetPathXY(double xyoff, bool closed, List<CoordinateModel> coordcol, ref List<CoordinateModel> offcoordcol)
        {
            CoordinateModel last;
            CoordinateModel now;
            CoordinateModel next;
            CoordinateModel c = new CoordinateModel();
            double zoffset = 0;

            offcoordcol.Clear();

            if (coordcol.Count < 2)
            {
                return;
            }

            if (closed)
            {
                last = coordcol[coordcol.Count - 2];
                now = coordcol[0];
                zoffset = now.Z > 0 ? now.Z : xyoff;
                next = coordcol[1];
                //then calc the offsets for this polyline
                if (getoffset(out c, zoffset, last, now, next))
                {
                    offcoordcol.Add(c);
                }
            }
            else
            {
                now = coordcol[0];
                zoffset = now.Z > 0 ? now.Z : xyoff;
                next = coordcol[1];
                //then calc the offsets for this polyline
                if (getstartoffset(out c, zoffset, now, next))
                {
                    offcoordcol.Add(c);
                }
            }

            //three point points
            if (coordcol.Count > 2)
            {
                for (var i = 1; i < coordcol.Count - 1; i++)
                {
                    last = coordcol[i - 1];
                    now = coordcol[i];
                    zoffset = now.Z > 0 ? now.Z : xyoff;
                    next = coordcol[i + 1];

                    //then calc the offsets for this polyline
                    if (getoffset(out c, zoffset, last, now, next))
                    {
                        offcoordcol.Add(c);
                    }
                }
            }


            if (closed)
            {
                last = coordcol[coordcol.Count - 2];
                now = coordcol[coordcol.Count - 1];
                zoffset = now.Z > 0 ? now.Z : xyoff;
                next = coordcol[1];

                //then calc the offsets for this polyline
                if (getoffset(out c, zoffset, last, now, next))
                {
                    offcoordcol.Add(c);
                }
            }
            else
            {
                last = coordcol[coordcol.Count - 2];
                now = coordcol[coordcol.Count - 1];
                zoffset = now.Z > 0 ? now.Z : xyoff;

                //then calc the offsets for this polyline
                if (getendoffset(out c, zoffset, now, last))
                {
                    offcoordcol.Add(c);
                }

            }
        }

        /// <summary>
        /// Calculates the offset path in xy, taking the z values from the input and adding the z offset
        /// </summary>
        /// <param name="xyoffset"></param>
        /// <param name="zoffset"></param>
        /// <param name="closed"></param>
        /// <param name="coords"></param>
        /// <param name="offsetcoords"></param>
        public static void GetOffsetPathXYZ(double xyoffset, double zoffset, bool closed, List<CoordinateModel> coords, ref List<CoordinateModel> offsetcoords)
        {
            CoordinateModel now;
            CoordinateModel c;

            GetOffsetPathXY1(xyoffset, closed, coords, ref offsetcoords);


            //get the same vertical offsets
            if (offsetcoords.Count > 0)
            {
                var j = 0;

                // Z values are copied from the input by index, wrapping round if there are more
                // offset points than inputs. The index can drift when a corner was skipped for a
                // zero-length segment.
                for (var i = 0; i < offsetcoords.Count; i++)
                {
                    if (j >= coords.Count)
                    {
                        j = 0;
                    }
                    now = coords[j++];
                    c = offsetcoords[i];

                    c.Z = now.Z;

                    offsetcoords.RemoveAt(i);
                    offsetcoords.Insert(i, c);
                }
            }

            // get the vertcal offsets
            GetVertOffsets(zoffset, ref offsetcoords);

        }//end of method

        /// <summary>
        /// Trapezoidal Rule Numeric Integration - gets better over subsequet calls.
        /// Each call with the next n doubles the number of interior points used
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double trapzd(integrationfunction p, double a, double b, int n)
        {
            if (n <= 0)
                return 0.0;
            // n = 1 starts the sequence with the two end points. Each later n adds trapit
            // midpoints and halves the spacing, refining the saved traps. Calls must therefore go
            // in order n = 1, 2, 3… for the same function and bounds, and the shared static state
            // is not safe across concurrent callers.
            if (n == 1)
            {
                trapit = 1;

                return (traps = 0.5 * (b - a) * (p(a) + p(b)));
            }
            else
            {
                double dn = trapit;
                double x;
                double sum;
                double del = (b - a) / dn;
                x = (a + 0.5 * del);

                sum = 0.0;

                for (int j = 1; j <= trapit; j++)
                {
                    sum += p(x);
                    x += del;
                }

                trapit += trapit;

                return (traps = 0.5 * (traps + (b - a) * sum / dn));
            }
        }


        /// <summary>
        /// Numerical Integration - Self Adaptive to 20 steps to improve accuracy 
        /// Based on Simpson's rule
        /// Source: https://stackoverflow.com/questions/27441323/iterative-function-to-do-numerical-integration-simpsons-rule-and-estimate-pi
        /// </summary>
        /// <param name="a">bottom of bounds</param>
        /// <param name="b">upper bounds</param>
        /// <param name="answer">resultant value</param>
        /// <returns></returns>
        public static bool Simpson(integrationfunction p, double a, double b, out double answer)
        {
            answer = 0.0;

            const int maxSimpsonSteps = 20;

            const double tolerances = 1e-8;
            const double negativeLarge = -1e30;

            double st1;
            double st2;
            double simp = negativeLarge;
            double oldsimp = negativeLarge;
            int i;

            for (i = 1; i <= maxSimpsonSteps; i++)
            {
                st2 = Trigonometry.trapzd(p, a, b, i);
                // Simpson's estimate is (4·T_2n − T_n)/3, taken from two successive trapezoid
                // refinements. The first pass uses the −1e30 placeholder, so it can never satisfy
                // the relative test.
                st1 = (4.0 * st2 - simp) / 3.0;

                if (Math.Abs(st1 - oldsimp) < tolerances * Math.Abs(oldsimp))
                {
                    answer = st1;
                    return true;
                }
                oldsimp = st1;
                simp = st2;
            }

            return false; //maxSimpsonSteps exceeded
        }

        /// <summary>
        /// Simpson numerical integration approach 
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="steps"></param>
        /// <param name="vals"></param>
        /// <returns></returns>
        public static bool SimpsonArray(integrationfunction p, double a, double b, int steps, ref List<double> vals)
        {
            if (steps < 1)
            {
                return false;
            }

            var width = (b - a) / steps;
            var sum = 0.0;

            for (var i = 1; i <= steps; i++)
            {
                // Each sub-interval is integrated on its own, and vals receives the running total
                // at its upper end. vals is appended to, not cleared, so a caller passing a used
                // list keeps the old entries.
                var c = a + ((i - 1) * width);
                var d = c + width;

                var area = 0.0;

                if (Simpson(p, c, d, out area))
                {
                    sum += area;
                    vals.Add(sum);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Translation of numerical recipes
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="n"></param>
        /// <param name="yp1"></param>
        /// <param name="ypn"></param>
        /// <param name="y2"></param>
        static void spline(double[] x, double[] y, int n, double yp1, double ypn, ref double[] y2)
        {
            // Arrays are 1-based, from 1 to n. Index 0 is unused, so x, y and y2 need length n+1.
            var u = new double[n + 1];

            var i = 0;
            var k = 0;
            double qn, sig, un, p;

            // A boundary slope above 0.99e30 means a natural spline there, with the second
            // derivative set to zero.
            if (yp1 > 0.99e30)
            {
                y2[1] = u[1] = 0.0;
            }
            else
            {
                y2[1] = -0.5;
                u[1] = (3.0 / (x[2] - x[1])) * ((y[2] - y[1]) / (x[2] - x[1]) - yp1);
            }

            //calc the second derivatives uasing tridigonal algorithmn...
            for (i = 2; i <= n - 1; i++)
            {
                sig = (x[i] - x[(i - 1)]) / (x[(i + 1)] - x[(i - 1)]);
                p = sig * y2[(i - 1)] + 2.0;
                y2[i] = (sig - 1.0) / p;
                u[i] = (y[(i + 1)] - y[(i)]) / (x[(i + 1)] - x[(i)]) - (y[(i)] - y[(i - 1)]) / (x[(i)] - x[(i - 1)]);
                u[i] = (6.0 * u[(i)] / (x[(i + 1)] - x[(i - 1)]) - sig * u[(i - 1)]) / p;
            }

            if (ypn > 0.99e30)
            {
                qn = un = 0.0;
            }
            else
            {
                qn = 0.5;
                un = (3.0 / (x[(n)] - x[(n - 1)])) * (ypn - (y[(n)] - y[(n - 1)]) / (x[(n)] - x[(n - 1)]));
            }

            y2[(n)] = ((un - qn * u[(n - 1)]) / (qn * y2[(n - 1)] + 1.0));

            for (k = n - 1; k >= 1; k--)
            {
                y2[(k)] = y2[(k)] * y2[(k + 1)] + u[(k)];
            }

            for (i = 1; i <= n - 1; i++)
            {
                if (Double.IsNaN(y2[i]))
                {
                    y2[i] = 0.0;
                }
            }
        }

        /// <summary>
        /// Translated in spline function from Numerical Recipes
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="y2a"></param>
        /// <param name="n"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        static bool splint(double[] xa, double[] ya, double[] y2a, int n, double x, ref double y)
        {
            //initialise parameters
            y = 0.0;

            //find the right place in the table by bisection

            int klo = 1;
            int khi = n; //avoid 1-indexed arrays errors
            int k;

            // Bisection finds klo and khi bracketing x, which requires xa to be ascending. A
            // zero-width interval, from duplicate xa values, returns false.
            while (khi - klo > 1)
            {
                //find midpoint
                k = ((khi + klo) >> 1);
                if (xa[k] > x)
                    khi = k;
                else
                    klo = k;
            }

            //klo and khi now bracket the input value
            double h = xa[khi] - xa[klo];
            if (h == 0)
            {
                return false;
            }

            //having found the right points we evaluate the polynomial
            double a, b;

            a = (xa[khi] - x) / h;
            b = (x - xa[klo]) / h;

            y = a * ya[klo] + b * ya[khi] + ((a * a * a - a) * y2a[klo] + (b * b * b - b) * y2a[khi]) * (h * h) / 6.0;

            return true;
        }

        /// <summary> 
        /// Determines the area of a polygon <br/>
        /// Copied from: very old source libray This should be deprecated specifically to avoid known errors in thin slivers of polygon polyline
        /// </summary>
        /// <returns>Area of the input polygon</returns>
        public static double REACalculateArea(List<CoordinateModel> polygon)
        {
            var n = polygon.Count;

            var x = 0.0;
            for (var p = 0; p < n; p++)
            {
                var q = (p + 1) % n;
                x = x + polygon[p].X * polygon[q].Y;
                x = x - polygon[p].Y * polygon[q].X;
            }

            x = x / 2.0;

            return x;
        }



        /// <summary>
        /// Gets polygon data from an input set of coordinates
        /// </summary>
        /// <param name="polygon"></param>
        /// <returns></returns>
        public static LineAreaInfo REAGetPolygonData(List<CoordinateModel> polygon)
        {
            //search for unclosed polygon

            bool openedRing;

            var polyCloneCount = polygon.Count;

            switch (polyCloneCount)
            {
                case 0:
                    //empty
                    return new LineAreaInfo(0.0, 0.0, 0.0, 0.0);

                case 1:
                    //point
                    return new LineAreaInfo(0.0, polygon[0].X, polygon[0].Y, polygon[0].Z);

                case 2:
                    //line two points
                    return new LineAreaInfo(SolvarixCogo.Distancexy(polygon[0], polygon[1]),
                                            (polygon[0].X + polygon[1].X) / 2,
                                            (polygon[0].Y + polygon[1].Y) / 2,
                                            (polygon[0].Z + polygon[1].Z) / 2);

                case 3:
                    //line with doubled xy points (z may vary)
                    if (SolvarixCogo.Distancexy(polygon[0], polygon[2]) < 0.00001)
                    {
                        return new LineAreaInfo(SolvarixCogo.Distancexy(polygon[0], polygon[1]) + SolvarixCogo.Distancexy(polygon[1], polygon[2]),
                                                (polygon[0].X + polygon[1].X) / 2,
                                                (polygon[0].Y + polygon[1].Y) / 2,
                                                (polygon[0].Z + polygon[1].Z) / 2);
                    }
                    break;
            }

            // An open list is temporarily closed so that the area and centroid sums include the
            // closing edge. The added point is removed again before returning.
            openedRing = !SolvarixMath.coincidentxy(polygon[0], polygon[polyCloneCount - 1]);

            var length = CalculateLength(polygon);

            if (openedRing)
            {
                //close it to calculate area and centroid
                polygon.Add(polygon[0]);
                polyCloneCount++;
            }

            //calculate area
            var area = REACalculateArea(polygon);
            var centroidx = 0.0;
            var centroidy = 0.0;
            var avgz = 0.0;
            var xElevation = area;
           
            int p;
            int q;
            var xy = 0.0;
            for (p = 0; p < polyCloneCount; p++) // polygon centroid
            {
                q = (p + 1) % polyCloneCount;
                xy = polygon[p].X * polygon[q].Y - polygon[q].X * polygon[p].Y;
                centroidx = centroidx + (polygon[p].X + polygon[q].X) * xy;
                centroidy = centroidy + (polygon[p].Y + polygon[q].Y) * xy;
            }

            if (openedRing)
            {
                //remove the added point
                polyCloneCount--;
                polygon.RemoveAt(polyCloneCount);
            }

            xElevation = xElevation * 6.0;
            // The centroid divides by 6·area. A polygon with zero area gives infinite or NaN
            // centroid values.
            xy = 1 / xElevation;
            centroidx = centroidx * xy;
            centroidy = centroidy * xy;

            //if robust remove final point
            if (polygon.Count > 0 && SolvarixMath.coincidentxyz(polygon[0], polygon[polygon.Count - 1]))
            {
                polygon.RemoveAt(polygon.Count - 1);
            }

            //calculate average elevation
            var n = 0.0;
            foreach (var c in polygon)
            {
                avgz += c.Z;
                n++;
            }

            if (n > 0.0)
            {
                avgz /= n;
            }

            // Only an already closed ring reports an area. An open line reports its length and
            // centroid only.
            if (!openedRing)
            {
                return new LineAreaInfo(length, area, centroidx, centroidy, avgz);
            }

            return new LineAreaInfo(length, centroidx, centroidy, avgz);

        }

        /// <summary>
        /// Calculate the area of the 'polygon'
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static double CalculateArea(List<CoordinateModel> poly)
        {
            var area = 0.0;

            //clone the polygon
            var p = new List<CoordinateModel>();
            foreach (var d in poly)
            {
                p.Add(d);
            }

            //make sure the polygon is anti clockwise
            SolvarixCogo.MakeAntiClockwise(p);

            // The sum runs only over consecutive pairs with no wrap-around, so the polygon must
            // repeat its first point at the end for the area to be complete.
            for (var j = 1; j < p.Count; j++)
            {
                area += 0.5 * ((p[j - 1].X * p[j].Y) - (p[j - 1].Y * p[j].X));
            }

            return area;
        }
        /// <summary>
        /// Calculate the length of the line 'poly'
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static double CalculateLength(List<CoordinateModel> poly)
        {
            var length = 0.0;

            for (var j = 1; j < poly.Count; j++)
            {
                length += SolvarixCogo.Distancexy(poly[j - 1], poly[j]);
            }

            return length;
        }

        /// <summary>
        /// Calculates centroid
        /// </summary>
        /// <param name="area"></param>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static CoordinateModel Centroid(ref double area, List<CoordinateModel> poly)
        {
            area = 0.0;

            var c = new CoordinateModel();

            var sx = 0.0;
            var sy = 0.0;

            area = Trigonometry.CalculateArea(poly);

            if (area == 0.0)
            {
                return c;
            }

            //clone the polygon
            var p = new List<CoordinateModel>();
            foreach (var d in poly)
            {
                p.Add(d);
            }

            //make sure the polygon is anti clockwise
            SolvarixCogo.MakeAntiClockwise(p);

            for (var j = 1; j < p.Count; j++)
            {
                var fxy = (p[j - 1].X * p[j].Y) - (p[j].X * p[j - 1].Y);
                sx = sx + ((p[j - 1].X + p[j].X) * fxy);
                sy = sy + ((p[j - 1].Y + p[j].Y) * fxy);
            }

            c.X = sx / (6.0 * area);
            c.Y = sy / (6.0 * area);
            c.Z = 0;

            return c;
        }

        /// <summary>
        /// Returns the average coordinate for the input collection
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static CoordinateModel AveCoord(List<CoordinateModel> poly)
        {
            if (poly.Count < 1)
            {
                return new CoordinateModel();
            }

            if (poly.Count == 1)
            {
                return poly[0];
            }

            // Decimal sums avoid loss of precision when many large survey coordinates are added.
            // Values beyond decimal's range throw on conversion.
            decimal sx = (decimal)0.0;
            decimal sy = (decimal)0.0;
            decimal sz = (decimal)0.0;

            var num = poly.Count;

            // A closing point that repeats the first XY is left out of the average, so it is not
            // counted twice.
            if (CoordinateCompare.IdenticalXYCoord(poly[0], poly[num - 1]))
            {
                num = num - 1;
            }

            for (var i = 0; i < num; i++)
            {
                sx = sx + (decimal)poly[i].X;
                sy = sy + (decimal)poly[i].Y;
                sz = sz + (decimal)poly[i].Z;
            }

            decimal number = (decimal)num;

            return new CoordinateModel()
            {
                X = (double)(sx / number),
                Y = (double)(sy / number),
                Z = (double)(sz / number)
            };

        }

        /// <summary>
        /// Returns the average xyz of a collection of CoordinateModels
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static CoordinateModel AveragePoint(List<CoordinateModel> poly)
        {
            CoordinateModel av = new CoordinateModel();

            if (poly.Count == 0)
            {
                return av;
            }

            foreach (CoordinateModel c in poly)
            {
                av.X += c.X;
                av.Y += c.Y;
                av.Z += c.Z;
            }

            av.X = av.X / poly.Count;
            av.Y = av.Y / poly.Count;
            av.Z = av.Z / poly.Count;

            return av;
        }

        /// <summary>
        /// Return the volume under a 2d triangle consisting of a chord and a point (apex) 
        /// Replaces penmapcoo volp1_p()
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static double TriangleVolume(CoordinateModel a, CoordinateModel b, CoordinateModel c)
        {
            const double tolerance = 0.000001;
            const double zerovol = 0.0;

            double fit;
            double t;
            double s;
            double m;
            double vol;

            if (SolvarixMath.coincidentxy(a, b))
            {
                return zerovol;
            }

            if (SolvarixMath.coincidentxy(a, c))
            {
                return zerovol;
            }

            if (SolvarixMath.coincidentxy(c, b))
            {
                return zerovol;
            }

            SolvarixCogo.SetRotate(a.X, a.Y, b.X, b.Y, out var rotation);

            SolvarixCogo.RotateToHor(c.X, c.Y, rotation, out s, out t);

            if (Math.Abs(t) < tolerance)
            {
                return (zerovol);
            }

            // The triangle is reordered so that c lies on the positive side of a→b, which makes
            // the height t positive and the volume sign independent of the input winding.
            if (0 > t)
            {
                var d = SolvarixCogo.CloneCoordinateModel(b);
                b = SolvarixCogo.CloneCoordinateModel(c);
                c = SolvarixCogo.CloneCoordinateModel(d);

                SolvarixCogo.SetRotate(a.X, a.Y, b.X, b.Y, out rotation);
                SolvarixCogo.RotateToHor(c.X, c.Y, rotation, out s, out t);
            }

            fit = rotation.Hypotenuse;
            m = fit;
            // In the rotated frame the surface height varies linearly across the triangle. The
            // chord length shrinks linearly to zero at height t, via k = −L/t, while the mean Z
            // moves from (za+zb)/2 toward zc at rate l. Integrating width times height from 0 to t
            // gives the cubic sum below.
            var h = (a.Z + b.Z) / 2.0;
            var k = -fit / t;
            var l = ((2.0 * c.Z) - a.Z - b.Z) / (2.0 * t);

            //Volume of custom frusuam
            var m0 = m * h;
            var m1 = m * l + k * h;
            var m2 = k * l;

            var bh = t;
            var bh2 = bh * bh;
            var bh3 = bh2 * bh;

            vol = m0 * bh + m1 * bh2 / 2.0 + m2 * bh3 / 3.0;

            return vol;
        }//end of method

        /// <summary>
        /// Returns the volume under the 2d triangle formed by a,b,c by stepping a datum in a channel
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static double TriangleVolumeFromDatum(CoordinateModel a, CoordinateModel b, CoordinateModel c, double datum)
        {

            // This subtracts the datum from the callers' own coordinate objects, so their Z values
            // stay lowered after the call.
            a.Z = a.Z - datum;
            b.Z = b.Z - datum;
            c.Z = c.Z - datum;

            return TriangleVolume(a, b, c);

        }

        /// <summary>
        /// This method derives an elementsize from an elementsize in pixles and a
        /// scaling factor.  If scaleFactor is zero, then the elementSize passed in
        /// is the default and less than or equal to zero, default to ArcElementSize.
        /// </summary>
        /// <param name="arcPixelSize">Size of the arc pixel.</param>
        /// <param name="scaleFactor">The scale factor.</param>
        /// <param name="arcelementSize">Size of the arcelement.</param>
        /// <returns></returns>
        public static double elementsize(double arcPixelSize, double scaleFactor, double arcelementSize)
        {

            //find the element size
            if (scaleFactor > 0)
            {
                arcelementSize = arcPixelSize / scaleFactor;
            }

            return arcelementSize;
        }
    }
}
