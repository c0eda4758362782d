// Stand-in for the host application's coordinate system library: a plane zone projection with a rotation about its origin (radians).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class PrjPlaneZone : ProjectionParameters
    {
        public double RotationAboutOrigin { get; set; }
    }
}
