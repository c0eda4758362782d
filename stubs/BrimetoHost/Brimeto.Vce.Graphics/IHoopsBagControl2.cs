// Stand-in for Brimeto.Vce.Graphics.IHoopsBagControl2 of the host application's SDK: a graphics bag of the graphics
// engine that knows whether it draws into a 2-D (slice) view.
namespace Brimeto.Vce.Graphics
{
    public interface IHoopsBagControl2 : IBagControl
    {
        bool Is2DView { get; }
    }
}
