namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// A sampler, bound to a sampler slot.
    /// </summary>
    internal interface IGpuElementSampler : IGpuElement, IPcSampler
    {
        d3d.SamplerState SamplerState { get; }
    }
}
