// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcSamplerAddressMode of the host application's SDK (its parallel computing interface): how a sampler treats coordinates outside the image.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public enum PcSamplerAddressMode
    {
        Wrap,
    }
}
