// Stand-in for Brimeto.Vce.Units.Angular of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's angle units: values are kept in radians.</summary>
    public class Angular
    {
        public AngularType DisplayType { get; set; } = AngularType.DMS;

        /// <summary>Radians into the given unit; degrees, minutes and seconds are packed as DDD.MMSS.</summary>
        public double Convert(double radians, AngularType to)
        {
            double degrees = radians * 180.0 / Math.PI;
            switch (to == AngularType.Display || to == AngularType.None ? DisplayType : to)
            {
                case AngularType.Decimals: case AngularType.DecimalDegrees: case AngularType.Deg: case AngularType.Degrees: return degrees;
                case AngularType.Gons: return radians * 200.0 / Math.PI;
                case AngularType.DMS:
                case AngularType.DDD_MM_SS:
                {
                    double sign = Math.Sign(degrees);
                    double total = Math.Round(Math.Abs(degrees) * 3600.0, 6);
                    double d = Math.Floor(total / 3600.0);
                    double m = Math.Floor((total - d * 3600.0) / 60.0);
                    double s = total - d * 3600.0 - m * 60.0;
                    return sign * (d + m / 100.0 + s / 10000.0);
                }
                default: return radians;
            }
        }

        /// <summary>Converts a value from one unit into another; Normal is radians.</summary>
        public double Convert(AngularType from, double value, AngularType to)
        {
            double radians;
            switch (from)
            {
                case AngularType.Decimals: case AngularType.DecimalDegrees: case AngularType.DecimalDegree: case AngularType.Deg: case AngularType.Degrees: case AngularType.Degre:
                    radians = value * Math.PI / 180.0; break;
                case AngularType.Gons: radians = value * Math.PI / 200.0; break;
                case AngularType.DMS: case AngularType.DDD_MM_SS: radians = FromPackedDms(value) * Math.PI / 180.0; break;
                default: radians = value; break;
            }
            return to == AngularType.Normal || to == AngularType.Radians || to == AngularType.Rad ? radians : Convert(radians, to);
        }

        /// <summary>
        /// Reads an angle. With a DMS search, text holding degree/minute/second marks (° ' " or 度 分 秒) is read as
        /// degrees, minutes and seconds; other text is a number in unitType. The result is in mainType; foundType
        /// tells the unit the text was read in.
        /// </summary>
        public double Parse(string text, AngularType unitType, AngularType mainType, ref AngularType foundType, NumericParseProperties properties)
        {
            text = (text ?? string.Empty).Trim();
            var marks = new[] { '°', '\'', '"', '度', '分', '秒' };
            if (properties != null && properties.SearchDMS && text.IndexOfAny(marks) >= 0)
            {
                bool negative = text.StartsWith("-");
                var parts = text.TrimStart('-').Split(marks, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 3)
                    throw new FormatException("Not an angle: " + text);
                double degrees = 0, factor = 1;
                foreach (var part in parts)
                {
                    degrees += double.Parse(part, System.Globalization.CultureInfo.InvariantCulture) / factor;
                    factor *= 60;
                }
                foundType = AngularType.DMS;
                return Convert(AngularType.Degrees, negative ? -degrees : degrees, mainType);
            }
            double value = double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            foundType = unitType;
            return Convert(unitType, value, mainType);
        }

        private static double FromPackedDms(double packed)
        {
            double sign = Math.Sign(packed), a = Math.Abs(packed);
            double d = Math.Floor(a), m = Math.Floor(Math.Round((a - d) * 100, 6)), s = (a - d - m / 100) * 10000;
            return sign * (d + m / 60 + s / 3600);
        }

        public IAngularUnit Find(AngularType type) => new Unit(type == AngularType.Display || type == AngularType.None ? DisplayType : type);

        private class Unit : IAngularUnit
        {
            public Unit(AngularType type) { Type = type; }
            public AngularType Type { get; }
            public int NumberOfDecimals => 4;
        }
    }
}
