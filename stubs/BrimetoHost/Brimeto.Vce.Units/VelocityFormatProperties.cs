// Stand-in for Brimeto.Vce.Units.VelocityFormatProperties of the host application's SDK: how speeds are shown.
namespace Brimeto.Vce.Units
{
    public class VelocityFormatProperties : FormatProperties
    {
        public new VelocityFormatProperties Copy() => (VelocityFormatProperties)MemberwiseClone();
    }
}
