/*
 * Pairs an algorithm description with its Direct3D 11 compute shader. The shader is handed in
 * ready-made, and Dispose releases it.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using Brimeto.Vce.ParallelComputer.Api;
    using Brimeto.Vce.ParallelComputer.Shared;

    using d3d = global::SharpDX.Direct3D11;

    internal class GpuAlgorithm : PcAlgorithm, IGpuAlgorithm
    {
        #region Properties

        public d3d.ComputeShader ComputeShader { get; private set; }

        #endregion

        #region Constructors

        public GpuAlgorithm(IPcAlgorithmDescription description, d3d.ComputeShader computeShader) : base(description)
        {
            ComputeShader = computeShader;
        }

        #endregion


        #region IPcAlgorithm


        /// <summary>
        /// Disposes the shader and clears the reference, so a second call would hit a null
        /// ComputeShader.
        /// </summary>
        public override void Dispose()
        {
            ComputeShader.Dispose();
            ComputeShader = null;
        }

        #endregion

    }

}
