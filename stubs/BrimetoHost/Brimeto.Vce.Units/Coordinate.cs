// Stand-in for Brimeto.Vce.Units.Coordinate of the host application's SDK: coordinates written and read in the project's length unit;
// latitudes and longitudes read in degrees, minutes and seconds or decimal degrees (parsed angles are radians).
using System.Globalization;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Coordinate : IUnitBase, IUnit<CoordinateOrder, Point3D>
    {
        private readonly LinearUnits linear;
        public Coordinate() : this(new LinearUnits()) { }
        public Coordinate(LinearUnits linear) { this.linear = linear; }
        public CoordinateOrder CoordinateOrder { get; set; } = CoordinateOrder.NorthEast;
        public CoordinateFormatProperties Properties { get; } = new CoordinateFormatProperties();
        IFormatProperties IUnitBase.Properties => Properties;

        /// <summary>Writes one component (meters) in the display unit.</summary>
        public string Format(CoordinateType type, double value, CoordinateFormatProperties properties = null)
            => double.IsNaN(value) ? "?" : UnitText.Fixed(linear.FromMeters(value), properties ?? Properties, linear.Decimals);

        /// <summary>Writes easting and northing (X, Y) in the order asked.</summary>
        public string Format(CoordinateOrder order, double[] xy, CoordinateFormatProperties properties = null)
        {
            string e = Format(CoordinateType.Easting, xy[0], properties), n = Format(CoordinateType.Northing, xy[1], properties);
            return order == CoordinateOrder.NorthEast ? n + ", " + e : e + ", " + n;
        }

        /// <summary>Reads the components typed (comma or space apart) in the order of the types given; a leading @ is relative to the anchor.</summary>
        public IPoint ParseComponents(string text, CoordinateType[] types, Point3D anchor, bool searchPointId)
            => new DummyPoint(Parse(text, types, anchor, null), string.Empty);

        public Point3D Parse(string text, CoordinateType[] types, Point3D anchor, FindPoint findPoint)
        {
            text = (text ?? string.Empty).Trim();
            bool relative = text.StartsWith("@");
            var values = Regex.Split(relative ? text.Substring(1) : text, @"[,;\s]+").Where(x => x.Length > 0).Select(x => linear.ToMeters(UnitText.ParseNumber(x))).ToArray();
            if (values.Length == 0) throw new UnitsException("No coordinate in '" + text + "'.");
            // An edit that asks for no coordinate type (Unknown) reads in the project's order.
            var order = types != null && types.Any(t => t != CoordinateType.Unknown) ? types : new[] { CoordinateOrder == CoordinateOrder.NorthEast ? CoordinateType.Northing : CoordinateType.Easting,
                                         CoordinateOrder == CoordinateOrder.NorthEast ? CoordinateType.Easting : CoordinateType.Northing, CoordinateType.Elevation };
            double x = double.NaN, y = double.NaN, z = double.NaN;
            for (int i = 0; i < values.Length && i < order.Length; i++)
            {
                // Northing and Easting also stand under short names (GridN, GridE): read them by value.
                string name = order[i] == CoordinateType.Northing ? "Northing" : order[i] == CoordinateType.Easting ? "Easting" : order[i].ToString();
                if (name.Contains("North") || name.EndsWith("Y") && !name.Contains("East")) y = values[i];
                else if (name.Contains("East") || name.EndsWith("X")) x = values[i];
                else z = values[i];
            }
            if (relative && !anchor.IsUndefined)
            {
                x = anchor.X + (double.IsNaN(x) ? 0 : x);
                y = anchor.Y + (double.IsNaN(y) ? 0 : y);
                if (!double.IsNaN(anchor.Z)) z = anchor.Z + (double.IsNaN(z) ? 0 : z);
            }
            return new Point3D(x, y, z);
        }
    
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

        /// <summary>Writes each value as the component of its type.</summary>
        public string[] Format(CoordinateType[] types, double[] values, CoordinateFormatProperties properties = null)
            => types.Select((type, i) => Format(type, values[i], properties)).ToArray();

        /// <summary>The display settings of one coordinate component.</summary>
        public CoordinateUnit Find(CoordinateType type) => new CoordinateUnit(type, linear.Decimals);

        /// <summary>The decimals coordinates are written with: the length unit's.</summary>
        public int NumberOfDecimals(Brimeto.Vce.Interfaces.Client.IProject project, CoordinateOrder order) => linear.Decimals;
        /// <summary>The order coordinates are shown in (the host's name for it).</summary>
        public CoordinateOrder DisplayType { get => CoordinateOrder; set => CoordinateOrder = value; }
        /// <summary>How the project writes dates.</summary>
        public DateFormat DateFormat { get; set; } = DateFormat.Western;
    
        /// <summary>Writes a point: its plane components in the display order, then its elevation.</summary>
        public string Format(Point3D point)
            => Format(CoordinateOrder, new[] { point.X, point.Y }) + ", " + Format(CoordinateType.Elevation, point.Z);

        /// <summary>Writes a point as Format(point) does (the unit's own settings; the properties given are not read).</summary>
        public string Format(Point3D point, FormatProperties properties) => Format(point);

        /// <summary>Reads a point typed in the display order.</summary>
        public Point3D Parse(string text) => Parse(text, null, Point3D.Undefined, null);
    
        /// <summary>Raised when the coordinate units or order change.</summary>
        public event UnitChangeEventHandler UnitChangeEvent;

        public void RaiseUnitChange() => UnitChangeEvent?.Invoke(this);
}
}
