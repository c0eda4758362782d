// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcReadWriteTexture2D of the host application's SDK (its parallel computing interface): an image element a program reads and writes; the host copies pixels in and out.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcReadWriteTexture2D<T> : IPcElement where T : struct
    {
        void Write(IntPtr source, int length);
        void Read(IntPtr destination, int length);
    }
}
