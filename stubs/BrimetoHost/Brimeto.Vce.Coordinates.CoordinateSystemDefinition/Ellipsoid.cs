// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.Ellipsoid of the host application's SDK: a datum's ellipsoid (WGS84 by default).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class Ellipsoid
    {
        public string Name { get; set; } = "WGS 1984";
        public double SemiMajorAxis { get; set; } = 6378137.0;
        public double InverseFlattening { get; set; } = 298.257223563;
    }
}
