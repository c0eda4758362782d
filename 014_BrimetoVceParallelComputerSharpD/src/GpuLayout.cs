/*
 * Tracks what is bound to a Direct3D 11 compute shader stage, with one binding map per element
 * kind (constant buffers, unordered access views, shader resources, samplers) and one slot for the
 * shader itself. Each map gets a callback that clears its slot by passing null at the given index.
 * The stage comes from the supplied delegate each time a callback runs. The base layout picks a
 * map through GetBindingMap, which dispatches on the element's interface type.
 */
using SharpDX.Direct3D11;
using System;
using System.Linq;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.Shared;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.ParallelComputer.SharpDX
{
	internal class GpuLayout : PcLayout
	{
		public IPcBindingAlgorithm<IGpuAlgorithm> Algorithm { get; }

		public IPcBindingMap<IGpuElementBuffer> Buffers { get; }
		public IPcBindingMap<IGpuElementUnorderedAccess> UnorderedAccesses { get; }
		public IPcBindingMap<IGpuElementTexture> Textures { get; }
		public IPcBindingMap<IGpuElementSampler> Samplers { get; }

		public GpuLayout(Func<ComputeShaderStage> getComputeShaderStage)
		{
			Algorithm = new PcBindingAlgorithm<IGpuAlgorithm>(() =>
			{
				getComputeShaderStage().Set(null);
			});

			Buffers = new PcBindingMap<IGpuElementBuffer>((index) =>
			{
				getComputeShaderStage().SetConstantBuffer(index, null);
			});
			UnorderedAccesses = new PcBindingMap<IGpuElementUnorderedAccess>((index) =>
			{
				getComputeShaderStage().SetUnorderedAccessView(index, null);
			});
			Textures = new PcBindingMap<IGpuElementTexture>((index) =>
			{
				getComputeShaderStage().SetShaderResource(index, null);
			});
			Samplers = new PcBindingMap<IGpuElementSampler>((index) =>
			{
				getComputeShaderStage().SetSampler(index, null);
			});
		}

		protected override IPcBindingAlgorithm GetBindingAlgorithm()
		{
			return Algorithm;
		}

		protected override IPcBindingMap GetBindingMap(IPcElement element)
		{
			if (element is IGpuElementBuffer)
				return Buffers;
			else if (element is IGpuElementUnorderedAccess)
				return UnorderedAccesses;
			else if (element is IGpuElementTexture)
				return Textures;
			else if (element is IGpuElementSampler)
				return Samplers;

			// Reached for any other element type and also for null, since every is-test fails on
			// null.
			throw new ArgumentOutOfRangeException(nameof(element));
		}

		public override void UnbindAll()
		{
			// Each key list is copied with ToArray first, so the loop does not enumerate the live
			// map while Unbind runs.
			Samplers.BoundElements.Keys.ToArray().ForEach(Unbind);
			Buffers.BoundElements.Keys.ToArray().ForEach(Unbind);
			if (Algorithm.BoundAlgorithm != null)
				Algorithm.Unbind(Algorithm.BoundAlgorithm);
			UnorderedAccesses.BoundElements.Keys.ToArray().ForEach(Unbind);
			Textures.BoundElements.Keys.ToArray().ForEach(Unbind);
		}
	}
}
