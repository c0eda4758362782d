// Stand-in for Brimeto.Vce.Units.CoordinateUnit of the host application's SDK: the unit one coordinate (northing, easting or elevation) is shown in.
namespace Brimeto.Vce.Units
{
    public class CoordinateUnit
    {
        public CoordinateFormatProperties FormatProperties { get; set; } = new CoordinateFormatProperties();
    }
}
