// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcTexture2DArrayDescription of the host application's SDK (its parallel computing interface): images of one size to be read by a program as slices.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcTexture2DArrayDescription
    {
        PcImageDescription ImageDescription { get; }
        PcImage[] Images { get; }
    }
}
