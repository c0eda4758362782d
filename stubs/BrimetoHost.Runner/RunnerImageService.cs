// Stand-in for the host's image service (Brimeto.Sdk.UI.IImageService), which looks up the host's icons by key: the host's
// image library is not here, so every key gives an empty image of the size asked for (small and toolbar icons 16 pixels,
// large ones 32).
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Host.Runner
{
    public class RunnerImageService : IImageService
    {
        private readonly RasterBitmapService bitmaps = new RasterBitmapService();

        public IRasterBitmap GetImage(string key, int size, string hint = null) => bitmaps.CreateBitmap(size, size);

        public IRasterBitmap GetClosestImage(string key, int size, string hint = null) => bitmaps.CreateBitmap(size, size);

        public IRasterBitmap GetImage(string key, IconSize size, string hint = null) => GetImage(key, size == IconSize.small ? 16 : 32, hint);

        public IRasterBitmap GetImage(string key, IconUsage usage, string hint = null) => GetImage(key, usage == IconUsage.RibbonLarge ? 32 : 16, hint);
    }
}
