namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// An image the program reads, bound through its shader-resource view.
    /// </summary>
    internal interface IGpuElementTexture : IGpuElement
    {
        d3d.ShaderResourceView ShaderResourceView { get; }
    }
}
