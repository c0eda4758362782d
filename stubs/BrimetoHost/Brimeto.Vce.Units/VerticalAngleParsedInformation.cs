// Stand-in for Brimeto.Vce.Units.VerticalAngleParsedInformation of the host application's SDK: a parsed vertical angle and the kind typed.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class VerticalAngleParsedInformation
    {
        public VerticalAngleParsedInformation(double value, VerticalAngleType verticalAngleType)
        {
            Value = value;
            VerticalAngleType = verticalAngleType;
        }
        public double Value { get; }
        public VerticalAngleType VerticalAngleType { get; }
    }
}
