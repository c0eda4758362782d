// Stand-in for Brimeto.Vce.Units.TemperatureUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class TemperatureUnit : ITemperatureUnit
    {
        public TemperatureUnit(TemperatureType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }
        public TemperatureType Type { get; }
        public int NumberOfDecimals { get; }
    }
}
