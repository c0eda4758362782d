namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// An element the program writes, bound through its unordered-access view.
    /// </summary>
    internal interface IGpuElementUnorderedAccess : IGpuElement
    {
        d3d.UnorderedAccessView UnorderedAccessView { get; }
    }
}
