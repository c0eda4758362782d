/*
 * Adds an unordered access view over the buffer built by the base constructor, so shaders can bind
 * it for unordered access. Dispose releases the view before the base releases the buffer it refers
 * to.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX {

    using Brimeto.Vce.ParallelComputer.Api;

    using d3d = global::SharpDX.Direct3D11;

    internal class GpuBufferUnorderedAccess<T> : GpuBufferBase<T>, IGpuElementUnorderedAccess where T : struct {

        #region Properties

        public d3d.UnorderedAccessView UnorderedAccessView { get; private set; }

        #endregion

        #region Constructors

        public GpuBufferUnorderedAccess(IPcBufferDescription<T> description, d3d.Device device) : base(description, device) {
            // The base constructor has already created Buffer, so the view can be built here from
            // the buffer's own description.
            UnorderedAccessView = new d3d.UnorderedAccessView(device, Buffer);
        }


        #endregion

        #region Disposable

        public override void Dispose() {
            UnorderedAccessView.Dispose();
            UnorderedAccessView = null;

            base.Dispose();
        }
        #endregion
    }

}
