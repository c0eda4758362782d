// Stand-in for Brimeto.Vce.Units.Temperature of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's temperature units: values are kept in degrees Celsius.</summary>
    public class Temperature
    {
        public TemperatureType DisplayType { get; set; } = TemperatureType.Celsius;

        public double Convert(double celsius, TemperatureType to)
            => (to == TemperatureType.Display ? DisplayType : to) == TemperatureType.Fahrenheit ? celsius * 9.0 / 5.0 + 32.0 : celsius;

        public ITemperatureUnit Find(TemperatureType type) => new TemperatureUnit(type == TemperatureType.Display ? DisplayType : type, 1);

        public TemperatureFormatProperties Properties { get; } = new TemperatureFormatProperties { NumberOfDecimals = 1 };

        private TemperatureType Kind(TemperatureType type) => type == TemperatureType.Display ? DisplayType : type == TemperatureType.Absolute ? TemperatureType.Celsius : type;

        private double Between(double value, TemperatureType from, TemperatureType to)
        {
            double celsius = Kind(from) == TemperatureType.Fahrenheit ? (value - 32.0) * 5.0 / 9.0 : value;
            return Kind(to) == TemperatureType.Fahrenheit ? celsius * 9.0 / 5.0 + 32.0 : celsius;
        }

        /// <summary>Writes a temperature given in one kind out in another, with its degree suffix when asked.</summary>
        public string Format(TemperatureType valueType, double value, TemperatureFormatProperties properties, TemperatureType outType)
        {
            var p = properties ?? Properties;
            var text = UnitText.Fixed(Between(value, valueType, outType), p, 1);
            return p.AddSuffix ? text + (Kind(outType) == TemperatureType.Fahrenheit ? " \u00B0F" : " \u00B0C") : text;
        }

        /// <summary>Reads a temperature typed in the input kind (a trailing F or C names the kind) and gives it in the result kind.</summary>
        public double Parse(string text, TemperatureType input, TemperatureType output, out TemperatureType typeRead, NumericParseProperties properties)
        {
            var t = (text ?? string.Empty).Trim().TrimEnd('\u00B0').Trim();
            typeRead = input;
            if (t.EndsWith("F", System.StringComparison.OrdinalIgnoreCase)) { typeRead = TemperatureType.Fahrenheit; t = t.Substring(0, t.Length - 1); }
            else if (t.EndsWith("C", System.StringComparison.OrdinalIgnoreCase)) { typeRead = TemperatureType.Celsius; t = t.Substring(0, t.Length - 1); }
            return Between(UnitText.ParseNumber(t.Trim().TrimEnd('\u00B0')), typeRead, output);
        }
    }
}
