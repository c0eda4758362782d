// Stand-in for Brimeto.Vce.ParallelComputer.BackendExtensions of the host application's SDK: the backend the computations
// prefer. The stand-in has no graphics card to compute on: the processor.
namespace Brimeto.Vce.ParallelComputer
{
    public static class BackendExtensions
    {
        public static Backend BackendPreferred => Backend.Cpu;
    }
}
