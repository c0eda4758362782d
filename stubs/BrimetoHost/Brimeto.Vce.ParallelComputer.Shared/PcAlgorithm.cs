// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcAlgorithm of the host application's SDK (its parallel computing interface): the base of a backend's compiled program.
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public abstract class PcAlgorithm : IPcAlgorithm
    {
        protected PcAlgorithm(IPcAlgorithmDescription description)
        {
            Description = description;
        }

        public IPcAlgorithmDescription Description { get; }

        public abstract void Dispose();
    }
}
