// Stand-in for Brimeto.Vce.Units.LinearFormatProperties of the host application's SDK: how a length is written out.
namespace Brimeto.Vce.Units
{
    public class LinearFormatProperties : FormatProperties
    {
        public new LinearFormatProperties Copy() => (LinearFormatProperties)MemberwiseClone();

        /// <summary>Whether zeros after the last significant decimal are written.</summary>
        public bool ShowTrailingZeros { get; set; } = true;
    }
}
