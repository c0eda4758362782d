/*
 * Runs compute shaders on the first DXGI adapter through a Direct3D 11 device. Static setup picks
 * a feature level and records the adapter's memory size before any instance exists. Each create
 * method builds a GPU object on the device and records it in one of two sets; Unpack accepts only
 * objects from those sets. Bind and Unbind record objects in the shared GpuLayout, and Launch
 * pushes every bound slot onto the compute stage before dispatching. Dispose releases the tracked
 * objects, then the context and device.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::SharpDX.Direct3D;
    using global::SharpDX.Direct3D11;
    using global::SharpDX.DXGI;
    using global::SharpDX.D3DCompiler;

    using Brimeto.Vce.ParallelComputer.Api;
    using Brimeto.Vce.Utils;
    using Device = global::SharpDX.Direct3D11.Device;

    internal class GpuComputer : IParallelComputer, IDisposable
    {
        /// <summary>
        /// Candidate levels, read in the set's enumeration order by the initializer below.
        /// </summary>
        private static readonly ISet<FeatureLevel> s_supportedFeatureLevels = new HashSet<FeatureLevel>
        {
            FeatureLevel.Level_11_0,
            FeatureLevel.Level_11_1
        };

        private static FeatureLevel MaxSupportedFeatureLevel => s_maxSupportedFeatureLevel;
        /// <summary>
        /// Static initializers run in textual order, so the set is filled before this runs, and
        /// this runs before s_isDx11Supported reads it. If no candidate is supported,
        /// FirstOrDefault returns default(FeatureLevel). That value is not in the set, so
        /// IsDx11Supported becomes false.
        /// </summary>
        private static readonly FeatureLevel s_maxSupportedFeatureLevel = new Func<FeatureLevel>(() => s_supportedFeatureLevels.FirstOrDefault(Device.IsSupportedFeatureLevel)).Invoke();

        public static bool IsDx11Supported => s_isDx11Supported;
        private static readonly bool s_isDx11Supported = s_supportedFeatureLevels.Contains(MaxSupportedFeatureLevel);

        public Backend Backend => Backend.DirectComputingShaderDx11;

        private Device Device { get; set; }

        private HashSet<IGpuAlgorithm> Algorithms { get; set; }

        private HashSet<IGpuElement> Elements { get; set; }

        private GpuLayout Layout { get; set; }

        /// <summary>
        /// Runs once, after the static field initializers. An exception thrown here reaches callers
        /// as a TypeInitializationException on first use of the type.
        /// </summary>
        static GpuComputer()
        {
            using var factory = new Factory1();
            var adapters = factory.Adapters1;
            if (!adapters.Any())
                throw new InvalidOperationException(StringDecryptor.Decrypt("", 63361));
            var adapter = adapters[0];
            // Dedicated video memory is preferred. Shared system memory is used when the dedicated
            // amount is zero, as on adapters without their own memory.
            long memorySize = Math.Abs((long)adapter.Description.DedicatedVideoMemory);
            if (memorySize == 0)
                memorySize = Math.Abs((long)adapter.Description.SharedSystemMemory);

            Backend.DirectComputingShaderDx11.UpdateBackendVideoMemory(memorySize);
        }

        public GpuComputer()
        {
            // Checked before any device is made, so an unsupported machine never reaches device
            // creation.
            if (!IsDx11Supported)
                throw new NotSupportedException(StringDecryptor.Decrypt("", 58134));

            var creationFlags = DeviceCreationFlags.None;
            using var factory = new Factory1();
            var adapters = factory.Adapters1;
            if (!adapters.Any())
                throw new NotSupportedException(StringDecryptor.Decrypt("", 62153));
            var adapter = adapters[0];

            this.Device = new Device(adapter, creationFlags, MaxSupportedFeatureLevel);

            this.Algorithms = new HashSet<IGpuAlgorithm>();

            // The layout gets a delegate rather than the stage itself, so it reads the immediate
            // context's compute stage from Device each time it needs it.
            this.Layout = new GpuLayout(() => Device.ImmediateContext.ComputeShader);

            this.Elements = new HashSet<IGpuElement>();
        }

        public void Dispose()
        {
            // Tracked objects are disposed before the context and device that created them. The
            // null-conditional calls make a second Dispose skip work already done.
            this.Layout = null;

            this.Elements?.ForEach(d => d.Dispose());
            this.Elements = null;

            this.Algorithms?.ForEach(d => d.Dispose());
            this.Algorithms = null;

            // ClearState unbinds everything from the pipeline, and Flush submits pending commands,
            // before the context is disposed.
            Device?.ImmediateContext?.ClearState();
            Device?.ImmediateContext?.Flush();
            Device?.ImmediateContext?.Dispose();

            Device?.Dispose();
            this.Device = null;
        }

        public IPcAlgorithm CreateAlgorithm(IPcAlgorithmDescription desc)
        {
            // An empty macro list is passed to the compiler as null, the same as having no macros.
            var macros = desc.SharpDXMacros?.Select(m => new ShaderMacro(m.Name, m.Definition))?.ToArray();
            if (macros != null && !macros.Any())
                macros = null;

            const string profile = "cs_5_0";
            // The bytecode is disposed when the method returns. This happens after ComputeShader
            // has been built from it.
            using var bytecode = ShaderBytecode.Compile(desc.SharpDXComputeShaderSource, desc.SharpDXComputeShaderEntryPoint, profile, ShaderFlags.None, EffectFlags.None, macros);

            var alg = new GpuAlgorithm(desc, new ComputeShader(this.Device, bytecode.Bytecode));
            this.Algorithms.Add(alg);
            return alg;
        }

        public IPcBuffer<T> CreateBuffer<T>(IPcBufferDescription<T> desc) where T : struct
        {
            // Uniform descriptions get a GpuBuffer, which Launch binds as a constant buffer. Other
            // descriptions get an unordered-access buffer. Both are cast to IPcBuffer<T>.
            IGpuElement buf = desc.IsUniform ? (IGpuElement)new GpuBuffer<T>(desc, Device) : new GpuBufferUnorderedAccess<T>(desc, Device);
            this.Elements.Add(buf);
            return (IPcBuffer<T>)buf;
        }

        public IPcReadWriteTexture2D<T> CreateReadWriteTexture2D<T>(IPcReadWriteTexture2DDescription<T> desc) where T : struct
        {
            var tex = new GpuReadWriteTexture2D<T>(desc, Device);
            this.Elements.Add(tex);
            return tex;
        }

        public IPcTexture2D CreateTexture2D(IPcTexture2DDescription desc)
        {
            var tex = new GpuTexture2D(desc, Device);
            this.Elements.Add(tex);
            return tex;
        }

        public IPcTexture2DArray CreateTexture2DArray(IPcTexture2DArrayDescription desc)
        {
            var tex = new GpuTexture2DArray(desc, Device);
            this.Elements.Add(tex);
            return tex;
        }

        public IPcSampler CreateSampler(IPcSamplerDescription desc)
        {
            var samp = new GpuSampler(desc, Device);
            this.Elements.Add(samp);
            return samp;
        }

        private IGpuAlgorithm Unpack(IPcAlgorithm alg)
        {
            // There are two checks. The object must be a GPU type, and it must belong to this
            // computer's set. This rejects objects made by a different GpuComputer instance.
            if (!(alg is IGpuAlgorithm gpuAlg))
                throw new ArgumentException(StringDecryptor.Decrypt("", 62423));

            if (!Algorithms.Contains(gpuAlg))
                throw new ArgumentException(StringDecryptor.Decrypt("", 59051));

            return gpuAlg;
        }

        private IGpuElement Unpack(IPcElement elem)
        {
            if (!(elem is IGpuElement gpuElem))
                throw new ArgumentException(StringDecryptor.Decrypt("", 60226));

            if (!Elements.Contains(gpuElem))
                throw new ArgumentException(StringDecryptor.Decrypt("", 60665));

            return gpuElem;
        }

        public void Destroy(IPcAlgorithm alg)
        {
            var gpuAlg = Unpack(alg);

            // Bound objects cannot be destroyed. They must be unbound first, so Launch never sets
            // a disposed shader.
            if (Layout.IsBound(gpuAlg))
                throw new ArgumentException(StringDecryptor.Decrypt("", 58975));

            if (!Algorithms.Remove(gpuAlg))
                throw new ArgumentException(StringDecryptor.Decrypt("", 62500));

            gpuAlg.Dispose();
        }

        public void Destroy(IPcElement elem)
        {
            var gpuElem = Unpack(elem);

            // As with algorithms, a bound element must be unbound before destruction, or Launch
            // would pass its disposed views to the stage.
            if (Layout.IsBound(gpuElem))
                throw new ArgumentException(StringDecryptor.Decrypt("", 60082));

            if (!Elements.Remove(gpuElem))
                throw new ArgumentException(StringDecryptor.Decrypt("", 59273));

            gpuElem.Dispose();
        }

        public void Bind(IPcAlgorithm alg)
            => Layout.Bind(Unpack(alg));

        public void Bind(IPcElement elem, int slot)
            => Layout.Bind(Unpack(elem), slot);

        public void Unbind(IPcAlgorithm alg)
            => Layout.Unbind(Unpack(alg));

        public void Unbind(IPcElement elem)
            => Layout.Unbind(Unpack(elem));

        public void UnbindAll()
            => Layout.UnbindAll();

        /// <summary>
        /// State is reapplied from the layout on every launch, so changes made with Bind between
        /// launches take effect here. For example, Launch(4, 2, 1) dispatches 8 thread groups.
        /// </summary>
        public void Launch(uint groupsX, uint groupsY, uint groupsZ)
        {
            var context = Device.ImmediateContext;
            var stage = context.ComputeShader;

            // A launch without a bound algorithm is rejected before any stage state changes.
            if (Layout.Algorithm.BoundAlgorithm == null)
                throw new ArgumentException(StringDecryptor.Decrypt("", 60041));
            stage.Set(Layout.Algorithm.BoundAlgorithm.ComputeShader);

            // Slots are grouped by kind. Buffers become constant buffers, unordered-access
            // elements become UAVs, textures become shader resources, and samplers become sampler
            // states.
            foreach (var kvp in Layout.Buffers.BoundSlots)
                stage.SetConstantBuffer(kvp.Key, kvp.Value.Buffer);
            foreach (var kvp in Layout.UnorderedAccesses.BoundSlots)
                stage.SetUnorderedAccessView(kvp.Key, kvp.Value.UnorderedAccessView);
            foreach (var kvp in Layout.Textures.BoundSlots)
                stage.SetShaderResource(kvp.Key, kvp.Value.ShaderResourceView);
            foreach (var kvp in Layout.Samplers.BoundSlots)
                stage.SetSampler(kvp.Key, kvp.Value.SamplerState);

            context.Dispatch((int)groupsX, (int)groupsY, (int)groupsZ);

            // Flush submits the dispatch to the GPU without waiting for it to complete.
            context.Flush();
        }
    }
}
