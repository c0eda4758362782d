// Stand-in for Brimeto.Vce.Units.LinearUnit of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>A length unit: its decimals and suffixes.</summary>
    public class LinearUnit : ILinearUnit
    {
        public LinearUnit(LinearType type, int numberOfDecimals) { Type = type; NumberOfDecimals = numberOfDecimals; }

        public LinearType Type { get; }
        public int NumberOfDecimals { get; }
        public int SuffixIndex => 0;

        public string GetSuffix(int index)
        {
            switch (Type)
            {
                case LinearType.Foot: case LinearType.USFoot: return "ft";
                case LinearType.Yard: return "yd";
                case LinearType.Inch: return "in";
                case LinearType.Millimeter: return "mm";
                case LinearType.Centimeter: return "cm";
                case LinearType.Kilometer: return "km";
                case LinearType.Mile: return "mi";
                default: return "m";
            }
        }

        /// <summary>The unit's short name.</summary>
        public string Name => GetSuffix(SuffixIndex);

        /// <summary>The unit's abbreviation: its first suffix.</summary>
        public string Abbreviation => GetSuffix(0);
    }
}
