// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcImage of the host application's SDK (its parallel computing interface): the pixels of one image in host memory.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public class PcImage
    {
        public PcImage(IntPtr pointer)
        {
            Pointer = pointer;
        }

        /// <summary>The first byte of the image's tightly packed rows.</summary>
        public IntPtr Pointer { get; }
    }
}
