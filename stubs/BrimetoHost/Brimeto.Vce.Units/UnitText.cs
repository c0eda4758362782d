// Part of the host stand-in's units (Brimeto.Vce.Units): reading numbers and degree-minute-second angles out of typed text.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    internal static class UnitText
    {
        private static readonly Regex Number = new Regex(@"[-+]?\d+(?:[.,]\d+)?(?:[eE][-+]?\d+)?");

        /// <summary>The first number in the text; a UnitsException when there is none.</summary>
        public static double ParseNumber(string text)
        {
            var m = Number.Match(text ?? string.Empty);
            if (!m.Success) throw new UnitsException("No number in '" + text + "'.");
            return double.Parse(m.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>Degrees from text such as 12.5, 12°30'15" or 12 30 15 (degrees, minutes, seconds).</summary>
        public static double ParseDegrees(string text, bool dms)
        {
            var parts = Number.Matches(text ?? string.Empty).Cast<Match>().Select(x => double.Parse(x.Value.Replace(',', '.'), CultureInfo.InvariantCulture)).ToArray();
            if (parts.Length == 0) throw new UnitsException("No angle in '" + text + "'.");
            if (!dms || parts.Length == 1) return parts[0];
            double sign = parts[0] < 0 || text.TrimStart().StartsWith("-") ? -1 : 1;
            double deg = Math.Abs(parts[0]) + parts[1] / 60.0 + (parts.Length > 2 ? parts[2] / 3600.0 : 0);
            return sign * deg;
        }

        public static bool HasDmsMarks(string text) => text != null && (text.IndexOf('°') >= 0 || text.IndexOf('\'') >= 0 || text.Trim().Contains(" "));

        public static string Fixed(double value, FormatProperties p, int defaultDecimals)
        {
            int d = p?.NumberOfDecimals ?? defaultDecimals;
            return value.ToString((p?.ShowGroupDivider ?? false ? "N" : "F") + d, CultureInfo.CurrentCulture);
        }

        /// <summary>Radians in one of the angle unit; degrees for the degree kinds, one for radians.</summary>
        public static double RadiansPer(AngularType unit) => unit == AngularType.Rad ? 1.0 : Math.PI / 180.0;
    }
}
