// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.DrawJig: a drag preview that draws through WorldDraw.
using Itjp.Ijcad.GraphicsInterface;
namespace Itjp.Ijcad.EditorInput
{
    public abstract class DrawJig : Jig
    {
        protected abstract bool WorldDraw(WorldDraw draw);

        internal override void Show() => WorldDraw(new WorldDraw());
    }
}
