// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (its nodes by kind): each node is given as the kind of
// element that runs on from it: an arc node where the segment to the next node is an arc, a straight-line node otherwise, and a plain
// node at the end.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The node at the index (counted from 0), of its kind.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Node.Node this[int index] => NodeAt(index);

        /// <summary>The node at the index, of the kind of the segment that starts there.</summary>
        internal Brimeto.Vce.Geometry.PolySeg.Node.Node NodeAt(int index)
        {
            if (ArcSegments.TryGetValue(index, out var arc) && index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.PolySeg.Node.Arc(this, index, Point3D.Distance2D(arc.centre, Points[index]), arc.side);
            if (index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.PolySeg.Node.Line(this, index);
            return new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, index);
        }
    }
}
