// Stand-in for Brimeto.Vce.Units.AngularFormatProperties of the host application's SDK: how an angle is written out.
namespace Brimeto.Vce.Units
{
    public class AngularFormatProperties : FormatProperties
    {
        public SingleRevolutionMode SingleRevolutionMode { get; set; }
        public new AngularFormatProperties Copy() => (AngularFormatProperties)MemberwiseClone();
        /// <summary>Whether angles are written within one turn.</summary>
        public bool SingleRevolution { get; set; } = true;
    }
}
