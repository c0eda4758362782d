// Stand-in for Brimeto.Vce.Units.VolumeFormatProperties of the host application's SDK: how volume values are written.
namespace Brimeto.Vce.Units
{
    public class VolumeFormatProperties : FormatProperties
    {
        public new VolumeFormatProperties Copy() => (VolumeFormatProperties)MemberwiseClone();
    }
}
