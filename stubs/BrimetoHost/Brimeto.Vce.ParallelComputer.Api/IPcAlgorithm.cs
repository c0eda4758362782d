// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcAlgorithm of the host application's SDK (its parallel computing interface): a compiled compute program.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcAlgorithm : IDisposable
    {
        IPcAlgorithmDescription Description { get; }
    }
}
