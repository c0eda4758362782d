// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcImageDescription of the host application's SDK (its parallel computing interface): the width, height and pixel format of an image.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public class PcImageDescription
    {
        public PcImageDescription(int width, int height, PcPixelFormat pixelFormat)
        {
            Width = width;
            Height = height;
            PixelFormat = pixelFormat;
        }

        public int Width { get; }
        public int Height { get; }
        public PcPixelFormat PixelFormat { get; }
    }
}
