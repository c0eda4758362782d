// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcBuffer of the host application's SDK (its parallel computing interface): a buffer of items the host reads and writes.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcBuffer<T> : IPcElement where T : struct
    {
        IPcBufferDescription<T> Description { get; }
        void Write(IntPtr bufferPtr, int bufferByteSize);
        void Read(IntPtr bufferPtr, int bufferByteSize);
    }
}
