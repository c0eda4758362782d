// Stand-in for Brimeto.Vce.ParallelComputer.Backend of the host application's SDK: where the parallel computations run.
namespace Brimeto.Vce.ParallelComputer
{
    public enum Backend
    {
        Cpu,
        Gpu
    }
}
