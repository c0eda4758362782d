/*
 * Converts angles between degrees, radians, gons, mils, degree-minute-second parts and packed
 * numeric forms, and converts lengths, clock times and speeds, using the public conversion
 * constants declared at its top. Most methods are arithmetic on their arguments alone, with
 * results returned or passed back through out and ref parameters. The CoordinateModel overloads
 * change the caller's coordinate in place by scaling and optionally negating axes.
 * ConvertFromSurveyUnits undoes ConvertToSurveyUnits when both are given the same unit and flags.
 * All constants are static fields without readonly, so an assignment to any of them changes every
 * later conversion that reads it.
 */
using System;

using Brimeto.Solvarix.Mathematics.Types;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Mathematics
{
    /// <summary>
    /// SolvarixUnits
    /// </summary>
    /// Library to convert one unit of measurement into another
    public static class SolvarixUnits
    {
        /// <summary>
        /// Conversion constants
        /// </summary>
        public static double RadiansPerDegree = 0.01745329252;
        /// <summary>
        /// DegreesToRadians and RadiansToDegrees compute with Math.PI and do not read this field or
        /// RadiansPerDegree, so results from the two routes can differ in the last digits.
        /// </summary>
        public static double DegreesPerRadian = 57.295779513;

        /// <summary>
        /// The US survey foot is 1200/3937 m, so this factor is 3937/1200 and USFEET_TO_METRES is
        /// its reciprocal. The international foot is exactly 0.3048 m, and METRES_TO_FEET is
        /// 1/0.3048.
        /// </summary>
        public static double METRES_TO_USFEET = 3.280833333333333;
        public static double METRES_TO_FEET = 3.280839895013124;

        /// <summary>
        /// These two factors relate the two feet through the ratio 0.3048 / (1200/3937). A mile
        /// here is 5280 international feet: 5280 × 0.3048 = 1609.344 m.
        /// </summary>
        public static double FEET_TO_USFEET = 0.999998;
        public static double USFEET_TO_FEET = 1.000002000004;
        public static double USFEET_TO_METRES = 0.3048006096012192;
        public static double FEET_TO_METRES = 0.3048;
        public static double MILE_TO_METRES = 1609.344;

        /// <summary>
        /// Public mutable field read at every call by the coincidence tests in SolvarixMath;
        /// assigning it changes all of them.
        /// </summary>
        public static double c_tol = (1.0 / 1000.0);

        /// <summary>
        /// knotstomph
        /// </summary>
        public static double knotstomph = 1.152;
        /// <summary>
        /// Both knot factors are rounded, so 10 knots gives 11.52 mph and 18.5 km/h.
        /// </summary>
        public static double knotstokmph = 1.85;

        /// <summary>
        /// ConvertToRadians(angle,D,M,S)
        /// </summary>
        /// Convert an angle for internal processing.
        public static void ConvertToRadians(out double angle, int D, int M, double S)
        {
            bool isneg;
            // The sign comes only from D. When D is negative, M and S are made positive, added to
            // the magnitude, and the total is negated. For example, D = -12, M = 30, S = 0 gives
            // -12.5 degrees before the radian conversion.
            if (D < 0)
            {
                D = SolvarixMath.iabs(D);
                M = SolvarixMath.iabs(M);
                S = SolvarixMath.abs(S);
                isneg = true;
            }
            else
                isneg = false;

            angle = (double)M;
            angle = D + angle / 60 + S / 3600;
            if (isneg)
                angle = -angle;
            angle = DegreesToRadians(angle);
        }

        /// <summary>
        /// DegreesToRadians(deg)
        /// </summary>
        /// converts degree angle to radians
        public static double DegreesToRadians(double degs)
        {
            return (degs * Math.PI) / 180.0;
        }

        /// <summary>
        /// DegreesToGons(double degs)
        /// </summary>
        /// converts degree angle to gon
        public static double DegreesToGons(double degs)
        {
            // A full circle is 400 gons, so 100 gons equals 90 degrees, and 90 degrees gives 100
            // gons.
            return (degs * 10.0 / 9.0);
        }

        /// <summary>
        /// GonsToDegrees(double gons)
        /// </summary>
        /// converts gon angle to degrees
        public static double GonsToDegrees(double gons)
        {
            return (gons * 9.0 / 10.0);
        }

        /// <summary>
        /// GonsToRadians(double gons)
        /// </summary>
        /// converts gon angle to radians
        public static double GonsToRadians(double gons)
        {
            return (gons * Math.PI / 200.0);
        }

        /// <summary>
        /// MilsToDegrees(double mils)
        /// </summary>
        /// converts mil angle to degrees
        public static double MilsToDegrees(double mils)
        {
            // A full circle is 6400 mils, so 1600 mils × 9/160 = 90 degrees.
            return (mils * 9.0 / 160.0);
        }

        /// <summary>
        /// RadiansToDegrees(double Rads)
        /// </summary>
        /// converts Radians to degrees
        public static double RadiansToDegrees(double Rads)
        {
            return (Rads * 180.0 / Math.PI);
        }

        /// <summary>
        /// RadiansToGons(double Rads)
        /// </summary>
        /// converts Radians to Gons
        public static double RadiansToGons(double Rads)
        {
            return (Rads * 200.0 / Math.PI);
        }

        /// <summary>
        /// DecimalDegreesToRadians.
        /// </summary>
        /// converts decimal degrees to Radians
        public static double DecimalDegreesToRadians(double degs)
        {
            int D;
            double M;
            double S;

            // The input is read as packed D.MMSS, not as decimal degrees. For 30.1530, D = 30, M =
            // 15.30 and S ≈ 30, which gives 30 + 15/60 + 30/3600 ≈ 30.2583 degrees. The int casts
            // truncate toward zero, so a negative input yields negative parts that sum to the
            // negative of the same angle.
            D = (int)(degs);
            M = (degs - D) * 100.0;
            S = (M - (int)(M)) * 100.0;
            M = (int)(M);
            degs = D + M / 60 + S / 3600;
            return DegreesToRadians(degs);
        }

        /// <summary>
        /// ConvertToDMS()
        /// </summary>
        public static void ConvertToDMS(out int D, out int M, out double S, out bool isNegative, double angle)
        {
            // The input is in radians. Only its magnitude is split into parts, wrapped into [0,
            // 360) degrees, and the sign is reported through isNegative. For example, -π/4 gives
            // isNegative = true, D = 45, M = 0, S = 0.
            if (angle < 0.0)
            {
                isNegative = true;
            }
            else
            {
                isNegative = false;
            }
            double lat = SolvarixUnits.RadiansToDegrees(Math.Abs(angle));
            while (lat >= 360.0)
                lat -= 360.0;
            while (lat < 0.0)
                lat += 360.0;
            D = (int)Math.Floor(lat);
            lat -= D;
            lat = 60.0 * lat;
            M = (int)Math.Floor(lat);
            lat -= M;
            S = 60.0 * lat;
        }

        /// <summary>
        /// ConvertToDmsForImage()
        /// </summary>
        public static string ConvertToDmsForImage(double angle)
        {
            int D;
            int M;
            double S;
            bool isneg;
            ConvertToDMS(out D, out M, out S, out isneg, angle);
            // The output is three numerator/denominator rationals holding only the magnitude, with
            // seconds scaled to hundredths. For example, S = 30.456 becomes "3046/100". Math.Round
            // with no mode rounds exact halves to the even neighbour.
            return (string.Format("{0}/1,{1}/1,{2}/100", D, M, Math.Round(S * 100, 0)));
        }

        /// <summary>
        /// ConvertAltitudeToDmsForImage()
        /// </summary>
        public static string ConvertAltitudeToDmsForImage(double altitude)
        {
            // The altitude is kept to hundredths as a single rational, so 123.456 becomes
            // "12346/100".
            return (string.Format("{0}/100", Math.Round(altitude * 100, 0)));
        }
        /// <summary>
        /// DegreePartsToDegrees()
        /// </summary>
        public static double DegreePartsToDegrees(double Degrees, double Minutes, double Seconds)
        {
            bool isneg = false;

            // The sign is taken from Degrees alone, and Minutes and Seconds add to its magnitude.
            // For example, (-12, 30, 0) gives -12.5.
            if (Degrees < 0.0)
            {
                isneg = true;
                Degrees = -Degrees;
            }

            double dResult = Degrees + (Minutes / 60.0) + (Seconds / 3600.0);

            if (isneg)
                dResult = -dResult;

            return dResult;
        }

        /// <summary>
        /// DegreesToDegreeParts()
        /// </summary>
        public static void DegreesToDegreeParts(double DegreesIn, ref double Degrees, ref double Minutes, ref double Seconds, ref bool isneg)
        {
            isneg = false;

            // The parts hold the magnitude and isneg holds the sign. For 12.5125, the fraction
            // 0.5125 × 60 = 30.75 gives Minutes = 30 and Seconds = 45.
            if (DegreesIn < 0)
            {
                isneg = true;
                DegreesIn = -DegreesIn;
            }

            Degrees = Math.Floor(DegreesIn);
            double ifrac = (DegreesIn - Degrees) * 60.0;
            Minutes = Math.Floor(ifrac);
            Seconds = (ifrac - Minutes) * 60.0;
        }

        /// <summary>
        /// DegreesToDegreeParts()
        /// </summary>
        public static void DegreesToDegreeParts(double DegreesIn, ref int Degrees, ref int Minutes, ref double Seconds, ref bool isneg)
        {
            double dDegrees = 0.0;
            double dMinutes = 0.0;
            DegreesToDegreeParts(DegreesIn, ref dDegrees, ref dMinutes, ref Seconds, ref isneg);
            // The double parts are already floored and non-negative, so these casts only change
            // the type.
            Degrees = (int)dDegrees;
            Minutes = (int)dMinutes;
        }

        /// <summary>
        /// ConvertToDegree()
        /// </summary>
        public static double ConvertToDegree(double angle, angleunittype angleunittype)
        {
            // NONE, DMS and any unlisted unit return -1.0 without throwing.
            switch (angleunittype)
            {
                case angleunittype.DECIMALDEGREE:
                    return (angle);
                case angleunittype.GONS:
                    return (GonsToDegrees(angle));
                case angleunittype.MILS:
                    return (MilsToDegrees(angle));
                case angleunittype.RADIANS:
                    return (RadiansToDegrees(angle));
                case angleunittype.NONE:
                    return (-1.0);
                case angleunittype.DMS:
                    return (-1.0);
                default:
                    return (-1.0);
            }
        }

        /// <summary>
        /// ConvertToMetres()
        /// </summary>
        public static double ConvertToMetres(double insurveyunits, DistUnitType type)
        {
            switch (type)
            {
                // Only US feet, feet and miles are scaled. Any other unit, including the inch
                // types, is returned unchanged as metres.
                case DistUnitType.USFEET:
                    return (insurveyunits * USFEET_TO_METRES);
                case DistUnitType.FEET:
                    return (insurveyunits * FEET_TO_METRES);
                case DistUnitType.MILE:
                    return (insurveyunits * MILE_TO_METRES);
                default:
                    return (insurveyunits);
            }
        }

        /// <summary>
        /// ConvertToSurveyUnits() 
        /// </summary>
        public static double ConvertToSurveyUnits(double inmetres, DistUnitType type)
        {
            switch (type)
            {
                case DistUnitType.USFEET:
                    return (inmetres * METRES_TO_USFEET);
                case DistUnitType.USINCH:
                    // Inches are derived from feet, so 1 m gives about 3.2808 ft × 12 ≈ 39.37 in.
                    // Miles are not handled here and fall through unchanged.
                    return (inmetres * METRES_TO_USFEET * 12);
                case DistUnitType.FEET:
                    return (inmetres * METRES_TO_FEET);
                case DistUnitType.INCH:
                    return (inmetres * METRES_TO_FEET * 12);
                default:
                    return (inmetres);
            }
        }

        /// <summary>
        /// ConvertToSurveyUnits() 
        /// </summary>
        public static void ConvertToSurveyUnits(ref CoordinateModel c, DistUnitType horType, DistUnitType vertType,
            EarthCoordinateModel earthWgs84)
        {
           
            // X, Y and Z are changed in place. For DEGREE, X becomes latitude and Y
            // longitude in degrees, and Z takes the altitude. The vertical step then scales that
            // altitude, so the horizontal step must run first.
            switch (horType)
            {
                case DistUnitType.USFEET:
                    c.X *= METRES_TO_USFEET;
                    c.Y *= METRES_TO_USFEET;
                    break;
                case DistUnitType.FEET:
                    c.X *= METRES_TO_FEET;
                    c.Y *= METRES_TO_FEET;
                    break;
                case DistUnitType.DEGREE:
                    c.X = RadiansToDegrees(earthWgs84.Latitude);
                    c.Y = RadiansToDegrees(earthWgs84.Longitude);
                    c.Z = earthWgs84.Altitude;
                    break;
                default:
                    break;
            }
            // The vertical switch always runs after the horizontal one, whatever horType was.
            switch (vertType)
            {
                case DistUnitType.USFEET:
                    c.Z *= METRES_TO_USFEET;
                    return;
                case DistUnitType.FEET:
                    c.Z *= METRES_TO_FEET;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// ConvertToSurveyUnits() 
        /// </summary>
        public static void ConvertToSurveyUnits(ref CoordinateModel c, DistUnitType type, bool ENegate, bool NNegate, bool useBrimetoGeodeticLibrary)
        {
            switch (type)
            {
                case DistUnitType.USFEET:
                    c.X *= METRES_TO_USFEET;
                    c.Y *= METRES_TO_USFEET;
                    c.Z *= METRES_TO_USFEET;
                    break;
                case DistUnitType.FEET:
                    c.X *= METRES_TO_FEET;
                    c.Y *= METRES_TO_FEET;
                    c.Z *= METRES_TO_FEET;
                    break;
                default:
                    break;
            }
            // Axis flips are skipped entirely when useBrimetoGeodeticLibrary is true.
            if (useBrimetoGeodeticLibrary == false)
            {
                // Negating after scaling gives the same result as negating before, because both
                // operations are multiplications.
                if (ENegate)
                    c.X = -c.X;
                if (NNegate)
                    c.Y = -c.Y;
            }
        }

        /// <summary>
        /// ConvertFromSurveyUnits() 
        /// </summary>
        public static void ConvertFromSurveyUnits(ref CoordinateModel c, DistUnitType type, bool ENegate, bool NNegate, bool useBrimetoGeodeticLibrary)
        {
            switch (type)
            {
                case DistUnitType.USFEET:
                    c.X /= METRES_TO_USFEET;
                    c.Y /= METRES_TO_USFEET;
                    c.Z /= METRES_TO_USFEET;
                    break;
                case DistUnitType.FEET:
                    c.X /= METRES_TO_FEET;
                    c.Y /= METRES_TO_FEET;
                    c.Z /= METRES_TO_FEET;
                    break;
                default:
                    break;
            }
            // Negation is its own inverse, and division reverses the multiplication in
            // ConvertToSurveyUnits. Calling this method after that one with the same type and
            // flags restores the coordinate, apart from floating-point rounding.
            if (useBrimetoGeodeticLibrary == false)
            {
                if (ENegate)
                    c.X = -c.X;
                if (NNegate)
                    c.Y = -c.Y;
            }
        }

        /// <summary>
        /// WithinTol()
        /// </summary>
        /// Utility function to check for accuracy.
        public static bool WithinTol(double valu)
        {
            double tol = 0.00001;

            // The bound is absolute and inclusive and has no unit, so a value of exactly 0.00001
            // passes.
            return (Math.Abs(valu) <= tol);
        }

        /// <summary>
        /// ConvertFromHMStoS()
        /// </summary>
        public static double ConvertFromHMStoS(double hms)
        {
            double h, m, s;
            double ss;

            // The input is packed HHMMSS.ss. For 123045.5, h = 12 leaves 3045.5, m = 30 leaves
            // 45.5, and the total is 12·3600 + 30·60 + 45.5 = 45045.5 seconds.
            h = hms / 10000.0;
            h = Math.Floor(h);
            hms -= 10000.0 * h;
            m = hms / 100.0;
            m = Math.Floor(m);
            hms -= 100.0 * m;
            s = hms;

            ss = 3600.0 * h + 60.0 * m + s;
            return (ss);
        }

        /// <summary>
        /// ConvertFromStoHMS()
        /// </summary>
        public static void ConvertFromStoHMS(double seconds, out int h, out int m, out double s)
        {
            var ts = new TimeSpan();
            ts = TimeSpan.FromSeconds(seconds);
            // TimeSpan components drop whole days and the fractional seconds. For example, 90061.7
            // seconds is 1 day 1:01:01.7, which yields h = 1, m = 1, s = 1.
            h = ts.Hours;
            m = ts.Minutes;
            s = ts.Seconds;
        }

        /// <summary>
        /// KnotsToMPH()
        /// </summary>
        public static double KnotsToMPH(double knots)
        {
            return (knots * knotstomph);
        }

        /// <summary>
        /// KnotsTokmph()
        /// </summary>
        public static double KnotsTokmph(double knots)
        {
            return (knots * knotstokmph);
        }
    }
}
