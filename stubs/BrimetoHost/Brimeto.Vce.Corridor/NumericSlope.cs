// Stand-in for Brimeto.Vce.Corridor.NumericSlope of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A slope given as a number (an angle in degrees, as the template panels hand it) and the unit it is shown in.</summary>
    public class NumericSlope
    {
        public NumericSlope(double slope, VerticalAngleType type)
        {
            Slope = slope;
            DisplayType = type == VerticalAngleType.Percent ? NumericSlopeType.Percent : type == VerticalAngleType.PerMillage ? NumericSlopeType.PerMillage : NumericSlopeType.Other;
        }

        public double Slope { get; }
        public NumericSlopeType DisplayType { get; }
    }
}
