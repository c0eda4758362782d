// Stand-in for Brimeto.Vce.Graphics.IHoopsView of the host application's SDK: a 3-D view of the graphics engine.
namespace Brimeto.Vce.Graphics
{
    public interface IHoopsView
    {
    }
}
