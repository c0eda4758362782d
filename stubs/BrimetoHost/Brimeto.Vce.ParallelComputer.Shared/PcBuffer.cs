// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcBuffer of the host application's SDK (its parallel computing interface): the base of a backend's buffer of items.
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public abstract class PcBuffer<T> : PcResource<IPcBufferDescription<T>>, IPcBuffer<T> where T : struct
    {
        protected PcBuffer(IPcBufferDescription<T> description)
            : base(description)
        {
        }
    }
}
