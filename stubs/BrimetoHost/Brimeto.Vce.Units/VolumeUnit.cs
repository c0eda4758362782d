// Stand-in for Brimeto.Vce.Units.VolumeUnit of the host application's SDK: one volume unit and the suffixes it is written with.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class VolumeUnit
    {
        private readonly string[] suffixes;

        public VolumeUnit(VolumeType type)
        {
            Type = type;
            switch (type)
            {
                case VolumeType.Foot: suffixes = new[] { "ft³", "cu ft" }; break;
                case VolumeType.USFoot: suffixes = new[] { "cft", "cu US ft" }; break;
                case VolumeType.Yard: suffixes = new[] { "yd³", "cu yd" }; break;
                case VolumeType.Liter: suffixes = new[] { "l", "litres" }; break;
                default: suffixes = new[] { "m³", "cu m" }; break;
            }
        }

        public VolumeType Type { get; }

        /// <summary>The suffix the unit is written with by default, and all of them by index.</summary>
        public int SuffixIndex { get; set; }
        public string Abbreviation => suffixes[0];
        public string GetSuffix(int index) => index >= 0 && index < suffixes.Length ? suffixes[index] : suffixes[0];

        /// <summary>How many decimals the unit's volumes are written with.</summary>
        public int NumberOfDecimals { get; set; } = 3;
}
}
