// Stand-in for Brimeto.Vce.Geometry.Intersections of the host application's SDK: the points where two lines meet, as a list.
namespace Brimeto.Vce.Geometry
{
    public class Intersections : System.Collections.Generic.List<Intersection>
    {
    }
}
