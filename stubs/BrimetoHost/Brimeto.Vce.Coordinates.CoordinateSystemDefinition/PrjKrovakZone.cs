// Stand-in for the host application's coordinate system library: a Krovak zone projection.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class PrjKrovakZone : ProjectionParameters
    {
    }
}
