// Stand-in for the host application's coordinate system library: a conic projection on two standard parallels (radians).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class PrjTwoParallel : ProjectionParameters
    {
        public double Parallel1 { get; set; }
        public double Parallel2 { get; set; }
    }
}
