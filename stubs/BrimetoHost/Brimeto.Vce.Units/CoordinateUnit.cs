// Stand-in for Brimeto.Vce.Units.CoordinateUnit of the host application's SDK: the unit one coordinate (northing, easting or elevation) is shown in, with its display settings.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class CoordinateUnit
    {
        public CoordinateUnit() { }
        public CoordinateUnit(CoordinateType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }
        public CoordinateFormatProperties FormatProperties { get; set; } = new CoordinateFormatProperties();
        public CoordinateType Type { get; }
        public int NumberOfDecimals { get; }
        /// <summary>Writes a coordinate held in meters in the format's output length unit (meters where it names none), with its decimals.</summary>
        public string Format(CoordinateFormatProperties properties, double meters)
        {
            var unit = properties?.OutputLinearUnits ?? LinearType.None;
            double value = unit == LinearType.None || unit == LinearType.Display ? meters : meters / Brimeto.Vce.Core.UnitServices.LinearUnits.MetersPer(unit);
            return double.IsNaN(meters) ? "?" : UnitText.Fixed(value, properties, NumberOfDecimals);
        }
    }
}
