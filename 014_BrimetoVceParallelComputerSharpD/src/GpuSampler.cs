/*
 * Creates a Direct3D 11 sampler state from a sampler description, converting its U, V and W
 * address modes and its filter through extension helpers. All other sampler settings keep their
 * default struct values. Dispose releases the native state and clears the property before the base
 * cleanup runs.
 */
using SharpDX;
using SharpDX.Direct3D11;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.Shared;
using Device = SharpDX.Direct3D11.Device;

namespace Brimeto.Vce.ParallelComputer.SharpDX
{
	internal class GpuSampler : PcElement<IPcSamplerDescription>, IGpuElementSampler
	{
		public SamplerState SamplerState
		{
			get; private set;
		}

		public GpuSampler(IPcSamplerDescription description, Device device) : base(description)
		{

			SamplerStateDescription desc = new SamplerStateDescription()
			{
				AddressU = Extensions.ToTextureAddressMode(description.AddressModeU),
				AddressV = Extensions.ToTextureAddressMode(description.AddressModeV),
				AddressW = Extensions.ToTextureAddressMode(description.AddressModeW),
				Filter = Extensions.ToFilter(description.Filter)
			};

			SamplerState = new SamplerState(device, desc);
		}

		public override void Dispose()
		{
			SamplerState.Dispose();
			SamplerState = null;
			base.Dispose();
		}
	}
}
