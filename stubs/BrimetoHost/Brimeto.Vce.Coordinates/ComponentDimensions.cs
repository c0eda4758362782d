// Stand-in for Brimeto.Vce.Coordinates.ComponentDimensions of the host application's SDK: the component kinds by their dimension
// (a latitude/longitude pair, an ellipsoid height), given as component types.
namespace Brimeto.Vce.Coordinates
{
    public enum ComponentDimensions
    {
        LatLon = CoordComponentType.Horizontal,
        EllipsoidHeight = CoordComponentType.Height
    }
}
