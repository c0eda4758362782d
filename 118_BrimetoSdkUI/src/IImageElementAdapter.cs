/*
 * Contract for an element adapter that holds a settable raster image and takes a write-only
 * display size.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    public interface IImageElementAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        IRasterBitmap Image { get; set; }
        CuiImageSize Size { set; }
    }
}
