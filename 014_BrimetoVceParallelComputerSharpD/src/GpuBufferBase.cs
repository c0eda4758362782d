/*
 * Backs an API buffer with a Direct3D 11 GPU buffer plus a same-sized staging buffer that the CPU
 * can map. Write maps the staging buffer, copies host bytes into it, unmaps it and then has the
 * device copy it into the GPU buffer. Read runs the reverse: a device copy from GPU to staging,
 * then a mapped read into host memory. Both go through the device's immediate context, and Dispose
 * releases the staging buffer, then the GPU buffer, then the base.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX {
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Brimeto.Vce.ParallelComputer.Api;
    using Brimeto.Vce.ParallelComputer.Shared;

    using global::SharpDX.Direct3D11;

    using d3d = global::SharpDX.Direct3D11;

     internal abstract class GpuBufferBase<T> : PcBuffer<T>, IGpuElement where T : struct {


        #region Properties

        protected d3d.Buffer Buffer { get; private set; }

        private d3d.Buffer _stagingDeviceToHost { get; set; }

        #endregion

        #region Constructors

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected GpuBufferBase(IPcBufferDescription<T> description, d3d.Device device) : base(description) {

            // Uniform descriptions become constant buffers. All others become structured buffers
            // that can be bound for unordered access, with an element stride of BytesPerItem and a
            // total size of TotalBytes.
            var bufferDescription = new BufferDescription {
                CpuAccessFlags = d3d.CpuAccessFlags.None,
                BindFlags = Description.IsUniform ? BindFlags.ConstantBuffer : BindFlags.UnorderedAccess,
                OptionFlags = Description.IsUniform ? ResourceOptionFlags.None : ResourceOptionFlags.BufferStructured,
                SizeInBytes = Description.TotalBytes,
                StructureByteStride = Description.BytesPerItem,
                Usage = ResourceUsage.Default
            };
            Buffer = new d3d.Buffer(device, bufferDescription);

            // The staging buffer has no bind flags and read and write CPU access, because the CPU
            // can map only staging resources. It serves both Write and Read, so the two directions
            // share one staging allocation.
            var stagingBufferDescription = new BufferDescription {
                BindFlags = BindFlags.None,
                CpuAccessFlags = d3d.CpuAccessFlags.Write | d3d.CpuAccessFlags.Read,
                OptionFlags = ResourceOptionFlags.None,
                SizeInBytes = Description.TotalBytes,
                StructureByteStride = Description.BytesPerItem,
                Usage = ResourceUsage.Staging,
            };
            _stagingDeviceToHost = new d3d.Buffer(device, stagingBufferDescription);
        }

        #endregion

        #region IPcBuffer


        public override void Dispose() {

            _stagingDeviceToHost.Dispose();
            _stagingDeviceToHost = null;

            Buffer.Dispose();
            Buffer = null;

            base.Dispose();
        }

        private static unsafe void CopyToGpu(d3d.Buffer gpuBuffer, d3d.Buffer deviceToHost, IntPtr bufferPtr, int bufferByteSize) {

            // Only copies larger than the GPU buffer are rejected. A smaller Write still ends in
            // CopyResource of the whole staging buffer, so bytes past bufferByteSize are whatever
            // the staging buffer last held.
            if (gpuBuffer.Description.SizeInBytes < bufferByteSize) 
                throw new ArgumentOutOfRangeException(nameof(bufferByteSize), "GpuBuffer size error.");

            var deviceContext = deviceToHost.Device.ImmediateContext;
            global::SharpDX.DataStream gpuMemory = null;

            try {

                // The host bytes go into the mapped staging memory, and the unmap has to happen
                // before CopyResource can use the staging buffer.
                var box = deviceContext.MapSubresource(deviceToHost, 0, MapMode.Write, MapFlags.None, out gpuMemory);
                System.Buffer.MemoryCopy(bufferPtr.ToPointer(), box.DataPointer.ToPointer(), bufferByteSize, bufferByteSize);
                deviceContext.UnmapSubresource(deviceToHost, 0);
            }
            finally {

                // Disposes the DataStream returned by the map whether or not the copy succeeded.
                gpuMemory?.Dispose();
            }

            // SharpDX takes the source first, so this copies staging into the GPU buffer.
            deviceContext.CopyResource(deviceToHost, gpuBuffer);
        }

        private static unsafe void CopyFromGpu(d3d.Buffer gpuBuffer, d3d.Buffer deviceToHost, IntPtr bufferPtr, int bufferByteSize) {

            if (gpuBuffer.Description.SizeInBytes < bufferByteSize) 
                throw new ArgumentOutOfRangeException(nameof(bufferByteSize), "GpuBuffer size error.");

            var deviceContext = deviceToHost.Device.ImmediateContext;
            // Copies the GPU buffer into staging first. The following Map with no flags waits
            // until this copy has finished before giving the CPU the data.
            deviceContext.CopyResource(gpuBuffer, deviceToHost);
            global::SharpDX.DataStream gpuMemory = null;

            try {

                var box = deviceContext.MapSubresource(deviceToHost, 0, MapMode.Read, MapFlags.None, out gpuMemory);
                System.Buffer.MemoryCopy(box.DataPointer.ToPointer(), bufferPtr.ToPointer(), bufferByteSize, bufferByteSize);
                deviceContext.UnmapSubresource(deviceToHost, 0);
            }
            finally {

                gpuMemory?.Dispose();
            }
        }

        /// <summary>
        /// The caller's pointer must address at least bufferByteSize readable bytes, and that count
        /// must not exceed the buffer size.
        /// </summary>
        public override void Write(nint bufferPtr, int bufferByteSize) {
            CopyToGpu(Buffer, _stagingDeviceToHost, bufferPtr, bufferByteSize);
        }

        /// <summary>
        /// The caller's pointer must address at least bufferByteSize writable bytes, which receive
        /// the first bytes of the GPU buffer.
        /// </summary>
        public override void Read(nint bufferPtr, int bufferByteSize) {
            CopyFromGpu(Buffer, _stagingDeviceToHost, bufferPtr, bufferByteSize);
        }

        #endregion
    }

}
