// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcAlgorithmDescription of the host application's SDK (its parallel computing interface): the source, entry point and macros of a compute program.
using System.Collections.Generic;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcAlgorithmDescription
    {
        string SharpDXComputeShaderSource { get; }
        string SharpDXComputeShaderEntryPoint { get; }
        IEnumerable<PcShaderMacro> SharpDXMacros { get; }
    }
}
