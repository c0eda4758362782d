// Stand-in for Brimeto.Vce.Corridor.NumericSlope of the host application's SDK: a template node's slope given as a number of a kind.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Corridor
{
    public class NumericSlope
    {
        public NumericSlope(double value, VerticalAngleType kind) { Value = value; Kind = kind; }

        public double Value { get; }
        public VerticalAngleType Kind { get; }
    }
}
