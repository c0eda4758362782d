// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcBindingAlgorithm of the host application's SDK (its parallel computing interface): the slot that holds the bound program.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcBindingAlgorithm
    {
        bool IsBound(IPcAlgorithm algorithm);
        void Bind(IPcAlgorithm algorithm);
        void Unbind(IPcAlgorithm algorithm);
    }
}
