namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// A constant buffer, bound to a constant-buffer slot.
    /// </summary>
    internal interface IGpuElementBuffer : IGpuElement
    {
        d3d.Buffer Buffer { get; }
    }
}
