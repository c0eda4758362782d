// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcSamplerDescription of the host application's SDK (its parallel computing interface): the filter and address modes of a sampler.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcSamplerDescription
    {
        PcSamplerAddressMode AddressModeU { get; }
        PcSamplerAddressMode AddressModeV { get; }
        PcSamplerAddressMode AddressModeW { get; }
        PcSamplerFilter Filter { get; }
    }
}
