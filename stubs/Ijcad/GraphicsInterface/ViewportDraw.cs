// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.ViewportDraw: the per-viewport drawing context of a point monitor; the stand-in records what is drawn.
namespace Itjp.Ijcad.GraphicsInterface
{
    public class ViewportDraw
    {
        public ViewportGeometry Geometry { get; } = new ViewportGeometry();
        public SubEntityTraits SubEntityTraits { get; } = new SubEntityTraits();
        public Viewport Viewport { get; } = new Viewport();
        public bool RegenAbort => false;
    }
}
