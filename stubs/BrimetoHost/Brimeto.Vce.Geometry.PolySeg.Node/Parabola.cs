// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.Parabola of the host application's SDK: a node of a vertical poly-seg (station in X, elevation in Y) from which the line runs on as a parabola about its vertical intersection point.
namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    public class Parabola : Node
    {
        internal Parabola(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, Brimeto.Vce.Geometry.Point3D vpi) : base(owner, index)
        {
            VPI = vpi;
        }

        /// <summary>Where the in- and out-grades meet.</summary>
        public Brimeto.Vce.Geometry.Point3D VPI { get; }

        /// <summary>Where the parabola ends: the next node's point.</summary>
        public new Brimeto.Vce.Geometry.Point3D EndPoint => Next == null ? Point : Next.Point;
    }
}
