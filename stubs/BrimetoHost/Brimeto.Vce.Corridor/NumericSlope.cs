// Stand-in for Brimeto.Vce.Corridor.NumericSlope of the host application's SDK: a template node's slope given as a number of a kind (the corridor template panel hands an angle in degrees and the unit it is shown in).
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Corridor
{
    public class NumericSlope
    {
        public NumericSlope(double value, VerticalAngleType kind) { Value = value; Kind = kind; }

        public double Value { get; }
        public VerticalAngleType Kind { get; }

        /// <summary>The same value, under the name the corridor template panel reads.</summary>
        public double Slope => Value;

        /// <summary>How the slope is shown (percent, per mille, other).</summary>
        public NumericSlopeType DisplayType => Kind == VerticalAngleType.Percent ? NumericSlopeType.Percent : Kind == VerticalAngleType.PerMillage ? NumericSlopeType.PerMillage : NumericSlopeType.Other;
    }
}
