// Stand-in for Brimeto.Vce.ForeignCad.LinearEntity2 of the host application's SDK: a named line entity (breaklines are ones).
namespace Brimeto.Vce.ForeignCad
{
    public interface LinearEntity2
    {
        string Name { get; set; }

        /// <summary>The entity as a line through its points.</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg();

        /// <summary>The entity's line style, weight, and whether it is an annotation.</summary>
        uint LineStyle { get; set; }
        int Weight { get; set; }
        bool Annotation { get; set; }
    }
}
