// Stand-in for Brimeto.Vce.Graphics.IHoopsView of the host application's SDK: a 3-D view of the graphics engine.
namespace Brimeto.Vce.Graphics
{
    public interface IHoopsView
    {
        /// <summary>Keeps whether the view's pick cursor follows the pixel picked under the mouse.</summary>
        void SaveDynamicPixelPickCursor(bool dynamicPixelPickCursor);
    }
}
