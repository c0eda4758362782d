/*
 * Exposes the protected Direct3D buffer through an explicit IGpuElementBuffer implementation, so
 * it is reachable only when the object is used as that interface.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX {

    using global::SharpDX.Direct3D11;

    using Brimeto.Vce.ParallelComputer.Api;

    using d3d = global::SharpDX.Direct3D11;

    internal class GpuBuffer<T> : GpuBufferBase<T>, IGpuElementBuffer where T : struct {

       
        #region Properties

        d3d.Buffer IGpuElementBuffer.Buffer { get => this.Buffer; }

        #endregion

        #region Constructors

        public GpuBuffer(IPcBufferDescription<T> description, d3d.Device device) : base(description, device) { }

        #endregion

    }

}
