// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcElement of the host application's SDK (its parallel computing interface): an element (buffer, texture, sampler) a computation binds to a slot.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcElement : IDisposable
    {
    }
}
