// Stand-in for Brimeto.Vce.Units.VerticalAngleFormatProperties of the host application's SDK: how vertical angles are shown.
namespace Brimeto.Vce.Units
{
    public class VerticalAngleFormatProperties : AngularFormatProperties
    {
        public new VerticalAngleFormatProperties Copy() => (VerticalAngleFormatProperties)MemberwiseClone();
        /// <summary>Whether the vertical angle's kind (zenith, elevation) is written with it.</summary>
        public bool AddIdentifier { get; set; } = true;
    }
}
