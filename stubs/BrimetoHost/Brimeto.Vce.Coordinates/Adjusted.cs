// Stand-in for Brimeto.Vce.Coordinates.Adjusted of the host application's SDK: a coordinate from a network adjustment.
namespace Brimeto.Vce.Coordinates
{
    public class Adjusted : GridCoordinate
    {
        public Adjusted(CoordSystem system, double easting, double northing, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality, double height, CoordQuality heightQuality)
            : base(system, easting, northing, horizontalQuality, elevation, elevationQuality, height, heightQuality) { }
    }
}
