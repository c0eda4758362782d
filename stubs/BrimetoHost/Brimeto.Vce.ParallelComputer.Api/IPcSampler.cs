// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcSampler of the host application's SDK (its parallel computing interface): a sampler element.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcSampler : IPcElement
    {
    }
}
