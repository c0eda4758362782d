// Stand-in for Brimeto.Vce.Units.VerticalAngleFormatProperties of the host application's SDK: how vertical angles are shown.
namespace Brimeto.Vce.Units
{
    public class VerticalAngleFormatProperties : AngularFormatProperties
    {
        public new VerticalAngleFormatProperties Copy() => (VerticalAngleFormatProperties)MemberwiseClone();
    }
}
