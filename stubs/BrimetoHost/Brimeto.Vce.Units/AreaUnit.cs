// Stand-in for Brimeto.Vce.Units.AreaUnit of the host application's SDK: one area unit and the suffixes it is written with.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class AreaUnit : Brimeto.Vce.Interfaces.Units.IAreaUnit
    {
        private readonly string[] suffixes;

        public AreaUnit(AreaType type)
        {
            Type = type;
            switch (type)
            {
                case AreaType.Foot: suffixes = new[] { "ft²", "sq ft" }; break;
                case AreaType.USFoot: suffixes = new[] { "sft", "sq US ft" }; break;
                case AreaType.Yard: suffixes = new[] { "yd²", "sq yd" }; break;
                case AreaType.Hectare: suffixes = new[] { "ha", "hectares" }; break;
                case AreaType.Acre: suffixes = new[] { "ac", "acres" }; break;
                case AreaType.Square_Miles: suffixes = new[] { "mi²", "sq mi" }; break;
                default: suffixes = new[] { "m²", "sq m" }; break;
            }
        }

        public AreaType Type { get; }

        /// <summary>The suffix the unit is written with by default, and all of them by index.</summary>
        public int SuffixIndex { get; set; }
        public string Abbreviation => suffixes[0];
        public string GetSuffix(int index) => index >= 0 && index < suffixes.Length ? suffixes[index] : suffixes[0];

        /// <summary>Square meters in this unit, and this unit in square meters.</summary>
        public double FromSquareMeters(double squareMeters) => squareMeters / Brimeto.Vce.Core.UnitServices.AreaUnits.SquareMetersPer(Type);
        public double ToSquareMeters(double value) => value * Brimeto.Vce.Core.UnitServices.AreaUnits.SquareMetersPer(Type);

        /// <summary>The decimals values in this unit are written with.</summary>
        public int NumberOfDecimals { get; set; } = 3;
    }
}
