// Stand-in for Brimeto.Vce.Units.CoordinateUnit of the host application's SDK: one coordinate component's display settings.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class CoordinateUnit
    {
        public CoordinateUnit(CoordinateType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }
        public CoordinateType Type { get; }
        public int NumberOfDecimals { get; }
    }
}
