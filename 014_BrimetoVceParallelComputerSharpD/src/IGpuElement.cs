namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// An element created on the Direct3D device.
    /// </summary>
    internal interface IGpuElement : IPcElement
    {
    }
}
