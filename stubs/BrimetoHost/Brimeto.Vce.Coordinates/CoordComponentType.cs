// Stand-in for Brimeto.Vce.Coordinates.CoordComponentType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates
{
    public enum CoordComponentType
    {
        Latitude,
        Longitude,
        Height,
        Northing,
        Easting,
        Elevation
    }
}
