// Stand-in for Brimeto.Vce.Units.CoordinateFormatProperties of the host application's SDK: how a coordinate is written out.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class CoordinateFormatProperties : FormatProperties
    {
        /// <summary>The angle unit latitudes and longitudes are shown and read in.</summary>
        public AngularType OutputAngularUnits { get; set; } = AngularType.DMS;
        public LinearType OutputLinearUnits { get; set; }
        public bool ShowElevationIf3D { get; set; }
        public new CoordinateFormatProperties Copy() => (CoordinateFormatProperties)MemberwiseClone();
    }
}
