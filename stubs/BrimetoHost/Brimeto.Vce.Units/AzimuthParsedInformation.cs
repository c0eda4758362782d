// Stand-in for Brimeto.Vce.Units.AzimuthParsedInformation of the host application's SDK: a direction read from text, with the relativity it was read in.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class AzimuthParsedInformation
    {
        public AzimuthParsedInformation(double value, AzimuthType azimuthType)
        {
            Value = value;
            AzimuthType = azimuthType;
        }

        public double Value { get; }
        public AzimuthType AzimuthType { get; }
    }
}
