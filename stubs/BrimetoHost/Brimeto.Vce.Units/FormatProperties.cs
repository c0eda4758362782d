// Stand-in for Brimeto.Vce.Units.FormatProperties of the host application's SDK: how a value is written out.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class FormatProperties : IFormatProperties
    {
        public int NumberOfDecimals { get; set; } = 3;
        public bool AddPrefix { get; set; } = true;
        public bool AddSuffix { get; set; } = true;
        public bool ShowGroupDivider { get; set; }
        public FormatProperties Copy() => (FormatProperties)MemberwiseClone();
        /// <summary>Whether a space goes between the value and its unit suffix.</summary>
        public bool AddSpace { get; set; } = true;
    }
}
