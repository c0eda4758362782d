// Stand-in for Brimeto.Sdk.UserInterfaces.IRasterDrawingOperations of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Drawing;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Drawing on a raster image.</summary>
    public interface IRasterDrawingOperations
    {
        void DrawRectangle(Rectangle rectangle, Color color, int lineWidth);
        void FillRectangle(Color color, int x, int y, int width, int height);
    }
}
