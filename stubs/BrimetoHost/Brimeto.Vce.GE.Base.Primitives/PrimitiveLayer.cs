// Stand-in for Brimeto.Vce.GE.Base.Primitives.PrimitiveLayer of the host application's graphics engine: the layer a
// primitive is drawn in (the model, or the overlay drawn over it).
namespace Brimeto.Vce.GE.Base.Primitives
{
    public enum PrimitiveLayer
    {
        Model,
        Overlay,
    }
}
