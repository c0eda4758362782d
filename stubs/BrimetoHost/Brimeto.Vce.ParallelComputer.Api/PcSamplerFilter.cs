// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcSamplerFilter of the host application's SDK (its parallel computing interface): how a sampler filters.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public enum PcSamplerFilter
    {
        MinMagMipLinear,
        MinMagMiPPoint,
    }
}
