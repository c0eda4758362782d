// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.WorldDraw: the drawing context handed to a jig; the stand-in records what is drawn.
namespace Itjp.Ijcad.GraphicsInterface
{
    public class WorldDraw
    {
        public WorldGeometry Geometry { get; } = new WorldGeometry();
        public SubEntityTraits SubEntityTraits { get; } = new SubEntityTraits();
        public bool RegenAbort => false;
    }
}
