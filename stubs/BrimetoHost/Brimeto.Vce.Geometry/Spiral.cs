// Stand-in for Brimeto.Vce.Geometry.Spiral of the host application's SDK: a PolySeg node from which the line runs on as a spiral (its radius going from BeginRadius to EndRadius).
namespace Brimeto.Vce.Geometry
{
    public class Spiral : Brimeto.Vce.Geometry.PolySeg.Node.Node
    {
        internal Spiral(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, double beginRadius, double endRadius) : base(owner, index)
        {
            BeginRadius = beginRadius;
            EndRadius = endRadius;
        }

        /// <summary>The radius at the start and at the end (infinite on a straight).</summary>
        public double BeginRadius { get; }
        public double EndRadius { get; }
    }
}
