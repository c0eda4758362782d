// Stand-in for Brimeto.Vce.Coordinates.Imported of the host application's SDK: a coordinate as it was imported.
namespace Brimeto.Vce.Coordinates
{
    public class Imported : GridCoordinate
    {
        public Imported(CoordSystem system, double easting, double northing, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality, double height, CoordQuality heightQuality)
            : base(system, easting, northing, horizontalQuality, elevation, elevationQuality, height, heightQuality) { }
    }
}
