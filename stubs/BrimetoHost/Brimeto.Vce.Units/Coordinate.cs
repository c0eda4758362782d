// Stand-in for Brimeto.Vce.Units.Coordinate of the host application's SDK: coordinates as shown and read: latitudes and longitudes in degrees, minutes and seconds or decimal degrees, northings and eastings as lengths. Parsed angles are radians.
using System;
using System.Globalization;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Coordinate
    {
        public CoordinateFormatProperties Properties { get; } = new CoordinateFormatProperties();

        /// <summary>Reads one ordinate. Latitude and longitude: "d m s" (or "d" when the output unit is decimal degrees,
        /// which also reads "d m s"), a leading minus for south and west; the result is in radians.</summary>
        public double ParseSingle(string text, CoordinateType type)
        {
            if (string.IsNullOrWhiteSpace(text))
                throw new UnitsException("No value to read.");
            text = text.Trim();
            bool negative = text.StartsWith("-", StringComparison.Ordinal);
            if (negative)
                text = text.Substring(1);
            var parts = text.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (type != CoordinateType.Latitude && type != CoordinateType.Longitude)
            {
                if (parts.Length != 1 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var length))
                    throw new UnitsException("Not a length: " + text);
                return negative ? -length : length;
            }
            if (parts.Length < 1 || parts.Length > 3)
                throw new UnitsException("Not an angle: " + text);
            double degrees = 0;
            double scale = 1;
            foreach (var part in parts)
            {
                if (!double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) || value < 0 || (scale < 1 && value >= 60))
                    throw new UnitsException("Not an angle: " + text);
                degrees += value * scale;
                scale /= 60;
            }
            double limit = type == CoordinateType.Latitude ? 90 : 180;
            if (degrees > limit)
                throw new UnitsException("Out of range: " + text);
            double radians = degrees * Math.PI / 180;
            return negative ? -radians : radians;
        }
    }
}
