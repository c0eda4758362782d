/*
 * Image element test double that only stores the image and size set on it.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class ImageElementFake : UIElementAdapterFake, IImageElementAdapter
    {
        public IRasterBitmap Image { get; set; }
        public CuiImageSize Size { get; set; }
    }
}
