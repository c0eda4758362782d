using System;
using System.Collections.Generic;

using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics
{ 
    /// <summary>
    ///  Class implements Solvarix_Math.lib interface
    /// </summary>
    public static class SolvarixMath
    {
        /// <summary>
        ///  Convert_Surveyunit_to_XIunit (value,XIfactor)
        /// </summary>
        /// converts unit of measure from survey unit (meters,feet) to an internal format (millimetres)
        public static int convert_Surveyunit_to_XIunit(double value, int XIfactor)
        {
            // Any exception raised in the block leaves the result at 0.
            int result = 0;

            try
            {
                // Scaling by twice the factor keeps one extra binary digit, so adding 1 and
                // shifting right by one rounds halves up. Example: 1.2345 m at factor 1000 gives
                // 2469, then 2470, then 1235; 1.2344 gives 2468, 2469, 1234.
                value *= (XIfactor << 1);

                long longint = (long)value; /* Rounding */
                if ((longint & 0x80000000) == 0)
                    longint = ++longint;

                result = (int)(longint >> 1);
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        ///  Convert_xiunit_to_surveyunit (mm,XIfactor)
        /// </summary>
        /// converts unit of measure from internal format (milimetres) into a survey unit (meters,feet)
        public static double convert_XIunit_to_Surveyunit(int mm, int XIfactor)
        {
            // Plain division with no rounding; a zero factor gives infinity or NaN.
            return ((double)(mm) / (double)(XIfactor));
        }

        /// <summary>
        ///  ConvertToBearing(mathsangle) result = bearing
        /// </summary>
        /// converts an angle from maths format (DEGREES) into a bearing (>=0 <360)
        public static double ConvertToBearing(double mathsangle)
        {
            // 450 - a turns an anticlockwise angle from east into a clockwise one from north.
            // Example: 0 gives 90, 90 gives 0, 180 gives 270. The loops bring the result into [0,
            // 360); very large inputs take many passes.
            double bearing = 450.0 - mathsangle;

            while (bearing >= 360.0)
                bearing -= 360.0;
            while (bearing < 0.0)
                bearing += 360.0;
            return bearing;
        }

        /// <summary>
        ///  ConvertToMathsAngle(bearing) result = mathsAngle
        /// </summary>
        /// converts a bearing into a maths angle - same as ConvertBearingToMathsangle
        public static double ConvertToMathsAngle(double bearingangle)
        {
            // The mapping a -> 450 - a (mod 360) is its own inverse, so the bearing routine
            // converts in both directions.
            return ConvertToBearing(bearingangle);
        }

        /// <summary>
        ///  round(val) result = rounded
        /// </summary>
        /// rounds a value to the nearest integer
        public static double round(double val)
        {
            // Halves round upward: 2.5 gives 3 and -2.5 gives -2, unlike Math.Round, which rounds
            // halves to even by default.
            double Rounded = Math.Floor(val);

            if ((val - Rounded) >= 0.5)
                Rounded = Math.Ceiling(val);

            return Rounded;
        }

        /// <summary>
        ///  sqr(val) result = sqr
        /// </summary>
        /// calculates the square of a values ie val * val
        public static double sqr(double val)
        {
            return val * val;
        }

        /// <summary>
        /// sqrt
        /// </summary>
        /// finds the sqr root of a value eg Sqrt(16) = 4.0
        public static double sqrt(double val)
        {
            // Zero, negative and NaN inputs all return 0 instead of NaN.
            if (val > 0.0)
                return Math.Sqrt(val);
            return 0.0;
        }

        /// <summary>
        /// abs(value) result = value
        /// </summary>
        /// Makes sure the value is positive
        public static double abs(double val)
        {
            return Math.Abs(val);
        }

        /// <summary>
        /// iabs(value) result = value
        /// </summary>
        /// Makes sure the value is positive - integer values
        public static int iabs(int val)
        {
            if (val < 0)
                val = -val;
            return val;
        }

        /// <summary>
        /// fabs(val) result = value
        /// </summary>
        /// Makes sure the value is positive
        public static double fabs(double val)
        {
            return Math.Abs(val);
        }

        /// <summary>
        /// cos_degree(ang) result = angle < in degrees >
        /// </summary>
        /// returns the cosine angle value in degrees
        public static double cos_degree(double ang)
        {
            double dres = ang * Math.PI / 180;
            double res = Math.Cos(dres);
            return (res);
        }

        /// <summary>
        /// sin_degree(ang) result = angle < in degrees >
        /// </summary>
        /// returns the sine angle value in degrees
        public static double sin_degree(double ang)
        {
            double dres = ang * Math.PI / 180;
            double res = Math.Sin(dres);
            return (res);
        }

        /// <summary>
        /// Cos(ang) result = angle < in radians >
        /// </summary>
        /// returns the cosine angle value in radians
        public static double cos(double ang)
        {
            return Math.Cos(ang);
        }

        /// <summary>
        ///  Sin(ang) result = angle < in radians >
        /// </summary>
        /// returns the sine angle value in radians
        public static double sin(double ang)
        {
            return Math.Sin(ang);
        }

        /// <summary>
        /// sincos(angle,sinangle,cosangle) 
        /// </summary>
        /// returns the sine and cosine of the angle multiplied by pi
        public static void sincos(double angle, ref double sinangle, ref double cosangle)
        {
            // Angle is in half circles: 0.5 gives sin 1 and cos 0.
            sinangle = Math.Sin(angle * Math.PI);
            cosangle = Math.Cos(angle * Math.PI);
        }
        /// <summary>
        /// arktan(x,y) result = angle < in half circles >
        /// </summary>
        /// returns the arctan value made out of x and y (x/y) divided by pi
        public static double arktan(double x, double y)
        {
            // Arguments reach Atan2 as (x, y), so the result is the angle whose tangent is x/y, in
            // half circles within [-1, 1]. Example: arktan(1, 0) is 0.5.
            return (Math.Atan2(x, y) / Math.PI);
        }

        /// <summary>
        /// identicalxy(a,b) result = True if EXACTLY equal
        /// </summary>
        /// returns if two coordinates are identical
        public static bool identicalxy(CoordinateModel a, CoordinateModel b)
        {
            // Exact comparison of X and Y only; Z is ignored.
            if (a.X != b.X)
                return false;
            if (a.Y != b.Y)
                return false;
            return true;
        }

        /// <summary>
        /// coincidentxy(a,b) result = True if within tolerances
        /// </summary>
        /// returns if two coordinates are coincident within an accuracy
        public static bool coincidentxy
            (CoordinateModel a, CoordinateModel b)
        {
            // Each axis is tested separately and strictly against c_tol, read at every call, so
            // this is a square test, not a distance. Offsets of 0.0009 on both axes, about 0.00127
            // apart, still count as coincident.
            if ((Math.Abs(a.X - b.X) < SolvarixUnits.c_tol) &&
                (Math.Abs(a.Y - b.Y) < SolvarixUnits.c_tol))
                return true;
            return false;
        }

        /// <summary>
        ///  coincidentxyz(a,b) result = True if within tolerances
        /// </summary>
        /// returns if two coordinates are coincident within an accuracy
        public static bool coincidentxyz
            (CoordinateModel a, CoordinateModel b)
        {
            // Same square test as coincidentxy with Z added; all three differences must be under
            // c_tol.
            if ((Math.Abs(a.X - b.X) < SolvarixUnits.c_tol) &&
                (Math.Abs(a.Y - b.Y) < SolvarixUnits.c_tol) &&
                (Math.Abs(a.Z - b.Z) < SolvarixUnits.c_tol))
                return true;
            return (false);
        }

        /// <summary>
        ///  VirtuallyIdenticalXYCoord(a,b) result = True if EXTREMELY close
        /// </summary>
        /// returns if two coordinates are extremely close - 0.5 mm
        public static bool VirtuallyIdenticalXYCoord(CoordinateModel a, CoordinateModel b)
        {
            double ediff = a.X - b.X;
            double ndiff = a.Y - b.Y;

            // Fixed 0.0005 limit per axis, half of the default c_tol and unaffected by changes to
            // it.
            return ((Math.Abs(ediff) < 0.0005) && (Math.Abs(ndiff) < 0.0005));
        }

        /// <summary>
        ///  NearbyXYCoord(a,b) result = True if within the tolerance
        /// </summary>
        /// returns if two coordinates are closer than the given tolerance
        public static bool NearbyXYCoord(CoordinateModel a, CoordinateModel b,double tolerance)
        {
            // Strict per-axis comparison, so a tolerance of 0 or less never matches.
            return ((Math.Abs(a.X - b.X) < tolerance) && (Math.Abs(a.Y - b.Y) < tolerance));
        }

        /// <summary>
        ///  EarthCoordOK(data) result = true if LatLon are not too close to Poles
        /// </summary>
        /// Verifies if a earth coordinate is sensible
        public static bool EarthCoordOK(EarthCoordinateModel data)
        {
            // Don't allow the SotPole
            if (Math.Abs(data.Latitude) > Math.PI / 2.0)
                return false;

            // Latitude and longitude are in radians; the exact limits of pi/2 and pi are accepted.
            if (Math.Abs(data.Longitude) > Math.PI)
                return false;

            return true;
        }

        /// <summary>
        /// FindCoordIndex(C,Coords) result idx
        /// </summary>
        /// look for a coordinate in a list of coordinates
        public static int FindCoordIndex(CoordinateModel c, List<CoordinateModel> coords)
        {
            // Returns the first match by coincidentxy, or -1 when nothing matches or the list is
            // empty.
            for (int i = 0; i < coords.Count; i++)
            {
                if (coincidentxy(c, coords[i]))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// FindCoordIndices(C,Coords,Idxs) 
        /// </summary>
        /// Finds the indices at this coordinate
        public static List<int> FindCoordIndices(CoordinateModel c, List<CoordinateModel> coords)
        {
            // Indices come out in ascending order; no match gives an empty list, never null.
            List<int> indices = new List<int>();
            for (int i = 0; i < coords.Count; i++)
            {
                if (coincidentxy(c, coords[i]))
                    indices.Add(i);
            }
            return (indices);
        }
    }
}
