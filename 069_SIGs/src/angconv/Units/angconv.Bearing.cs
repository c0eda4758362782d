using System;

namespace angconv.Units
{
    public sealed partial class angconv
    {
        /// <summary>Converts a bearing in radians to a string, normalised as asked.
        /// An azimuth is the angle clockwise from north in the given units. A quadrant bearing is
        /// the angle from north or south towards east or west, between the direction letters
        /// (language strings NorthCode, SouthCode, EastCode and WestCode), e.g. N 30°00'00" E.
        /// A south azimuth is counted from south, so 180° is added first.</summary>
        internal static string NormalizeRoundedRealToBearingString(double bearing, Pas_DECL.bearing_display_type BearingType, Pas_DECL.angle_units_type AngleUnits, bool _IsSouthAzimuth, short DecimalPlaces, BaseType.rounding_reqd_type rounding_reqd, BaseType.AngleNormalizationMethod Normalization)
        {
            double degrees = radians_to_degrees(bearing, Normalization);
            if (degrees == Pas_DECL.Units.Pas_DECL.nullreal)
            {
                return FormatAngleInUnits(degrees, AngleUnits, DecimalPlaces, rounding_reqd);
            }

            if (_IsSouthAzimuth)
            {
                degrees = EnsureFinite(degrees + 180d);
                NormalizeTo360(ref degrees);
            }

            if (BearingType == Pas_DECL.bearing_display_type.azimuth)
            {
                return FormatAngleInUnits(degrees, AngleUnits, DecimalPlaces, rounding_reqd);
            }

            NormalizeTo360(ref degrees);
            int northSouth, eastWest;
            double angle;
            if (degrees <= 90d)
            {
                northSouth = NorthCode; eastWest = EastCode; angle = degrees;
            }
            else if (degrees <= 180d)
            {
                northSouth = SouthCode; eastWest = EastCode; angle = 180d - degrees;
            }
            else if (degrees <= 270d)
            {
                northSouth = SouthCode; eastWest = WestCode; angle = degrees - 180d;
            }
            else
            {
                northSouth = NorthCode; eastWest = WestCode; angle = 360d - degrees;
            }

            return Pas_lang.Units.Pas_lang.DVMstr(northSouth) + " " + FormatAngleInUnits(angle, AngleUnits, DecimalPlaces, rounding_reqd) + " " + Pas_lang.Units.Pas_lang.DVMstr(eastWest);
        }
    }
}
