// Stand-in for Brimeto.Vce.Units.AzimuthFormatProperties of the host application's SDK: how a direction is written out.
namespace Brimeto.Vce.Units
{
    public class AzimuthFormatProperties : AngularFormatProperties
    {
        public new AzimuthFormatProperties Copy() => (AzimuthFormatProperties)MemberwiseClone();
    }
}
