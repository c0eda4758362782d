// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcPixelFormatExtensions of the host application's SDK (its parallel computing interface): the size of a pixel of each format.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public static class PcPixelFormatExtensions
    {
        public static int GetBytesPerPixel(this PcPixelFormat format)
        {
            switch (format)
            {
                case PcPixelFormat.B8G8R8A8_UNORM:
                case PcPixelFormat.R8G8B8A8_UNORM:
                case PcPixelFormat.R8G8B8A8_UINT:
                case PcPixelFormat.RenderTarget:
                case PcPixelFormat.DepthStencil:
                    return 4;
                case PcPixelFormat.R32G32B32A32_FLOAT:
                    return 16;
                default:
                    throw new ArgumentOutOfRangeException(nameof(format), format, null);
            }
        }
    }
}
