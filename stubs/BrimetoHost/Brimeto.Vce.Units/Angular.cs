// Stand-in for Brimeto.Vce.Units.Angular of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's angle units: values are kept in radians.</summary>
    public class Angular : IUnit<AngularType, double>
    {
        public AngularType DisplayType { get; set; } = AngularType.DMS;
        public AngularFormatProperties Properties { get; } = new AngularFormatProperties { NumberOfDecimals = 4 };
        IFormatProperties IUnitBase.Properties => Properties;
        public event UnitChangeEventHandler AngularUnitChangeEvent;
        public void OnUnitChanged() => AngularUnitChangeEvent?.Invoke(this);

        /// <summary>Converts a value from one angle unit into another.</summary>
        public static double ConvL(AngularType from, AngularType to, double value) => new Angular().Convert(from, value, to == AngularType.Rad ? AngularType.Normal : to);

        public string Format(double radians) => Format(AngularType.Rad, radians, null, AngularType.Default);
        public string Format(double radians, FormatProperties properties) => Format(AngularType.Rad, radians, properties as AngularFormatProperties, AngularType.Default);

        /// <summary>Writes an angle (radians for Angle) out in the output unit (the display unit for Default): degrees, minutes and seconds with their marks, degrees with a degree sign.</summary>
        public string Format(AngularType valueUnit, double value, AngularFormatProperties properties, AngularType outUnit)
        {
            var p = properties ?? Properties;
            double rad = valueUnit == AngularType.Angle || valueUnit == AngularType.Default || valueUnit == AngularType.Rad ? value : Convert(valueUnit, value, AngularType.Normal);
            if (p.SingleRevolutionMode == SingleRevolutionMode.True)
            {
                rad %= 2 * Math.PI;
                if (rad < 0) rad += 2 * Math.PI;
            }
            var o = outUnit == AngularType.Default || outUnit == AngularType.Angle ? DisplayType : outUnit;
            if (o == AngularType.DMS || o == AngularType.DDD_MM_SS)
            {
                double deg = Math.Abs(rad) * 180 / Math.PI;
                int d = (int)deg; double mf = (deg - d) * 60; int m = (int)mf; double s = (mf - m) * 60;
                return (rad < 0 ? "-" : "") + d + "°" + m.ToString("00") + "'" + s.ToString("00.##") + "\"";
            }
            var text = UnitText.Fixed(o == AngularType.Rad ? rad : Convert(rad, o), p, 4);
            return o == AngularType.Rad || !p.AddSuffix ? text : text + "°";
        }

        /// <summary>An angle typed in the display unit, in radians.</summary>
        public double Parse(string text)
        {
            AngularType found = DisplayType;
            return Parse(text, DisplayType, AngularType.Normal, ref found, NumericParseProperties.SearchDMSProperties());
        }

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
