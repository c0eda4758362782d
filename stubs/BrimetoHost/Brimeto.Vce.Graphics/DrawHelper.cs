// Stand-in for Brimeto.Vce.Graphics.DrawHelper of the host application's graphics: the drawing constants the commands'
// feedback uses.
namespace Brimeto.Vce.Graphics
{
    public static class DrawHelper
    {
        /// <summary>The width, in pixels, of the lines feedback draws.</summary>
        public const int LineThickness = 2;
    }
}
