// Stand-in for Brimeto.Vce.Units.PressureUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class PressureUnit : IPressureUnit
    {
        public PressureUnit(PressureType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }
        public PressureType Type { get; }
        public int NumberOfDecimals { get; }
    }
}
