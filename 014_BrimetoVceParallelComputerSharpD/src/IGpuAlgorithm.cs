namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using d3d = global::SharpDX.Direct3D11;

    /// <summary>
    /// A compiled compute program of the Direct3D backend.
    /// </summary>
    internal interface IGpuAlgorithm : IPcAlgorithm
    {
        d3d.ComputeShader ComputeShader { get; }
    }
}
