// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Spiral of the host application's SDK: a transition-spiral segment of a PolySeg.
namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public class Spiral
    {
    }
}
