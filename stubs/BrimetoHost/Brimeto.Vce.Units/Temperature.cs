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
    }
}
