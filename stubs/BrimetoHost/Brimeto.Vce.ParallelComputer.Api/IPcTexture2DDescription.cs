// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcTexture2DDescription of the host application's SDK (its parallel computing interface): one image to be read by a program.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcTexture2DDescription
    {
        PcImageDescription ImageDescription { get; }
        /// <summary>The image's pixels, tightly packed rows.</summary>
        IntPtr Image { get; }
    }
}
