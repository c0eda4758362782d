// Stand-in for Brimeto.Vce.Units.AreaFormatProperties of the host application's SDK: how area values are written.
namespace Brimeto.Vce.Units
{
    public class AreaFormatProperties : FormatProperties
    {
        public new AreaFormatProperties Copy() => (AreaFormatProperties)MemberwiseClone();
    }
}
