// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcPixelFormat of the host application's SDK (its parallel computing interface): the pixel formats of images.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public enum PcPixelFormat
    {
        B8G8R8A8_UNORM,
        R8G8B8A8_UNORM,
        R8G8B8A8_UINT,
        R32G32B32A32_FLOAT,
        RenderTarget,
        DepthStencil,
    }
}
