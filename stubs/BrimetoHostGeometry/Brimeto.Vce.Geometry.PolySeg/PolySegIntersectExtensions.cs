// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg.Intersect(PolySeg, bool, Brimeto.Vce.Geometry.Intersections) of the host application's
// SDK: the form that gives the crossing points as geometry intersections. An extension, as the type lives beside the host stand-in.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public static class PolySegIntersectExtensions
    {
        /// <summary>Adds the points where the lines cross in plan (as PolySeg.Intersect); true when it found any.</summary>
        public static bool Intersect(this PolySeg polySeg, PolySeg other, bool closed, Brimeto.Vce.Geometry.Intersections intersections)
        {
            var found = new Brimeto.Vce.Interfaces.Client.Intersections();
            bool any = polySeg.Intersect(other, closed, found);
            foreach (var point in found.Points)
                intersections.Add(new Brimeto.Vce.Geometry.Intersection(point));
            return any;
        }
    }
}
