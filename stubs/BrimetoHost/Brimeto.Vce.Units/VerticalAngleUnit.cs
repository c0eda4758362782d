// Stand-in for Brimeto.Vce.Units.VerticalAngleUnit of the host application's SDK: one vertical-angle kind's display settings.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class VerticalAngleUnit
    {
        public VerticalAngleUnit(VerticalAngleType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }
        public VerticalAngleType Type { get; }
        public int NumberOfDecimals { get; }
    }
}
