// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcReadWriteTexture2DDescription of the host application's SDK (its parallel computing interface): an image a program reads and writes.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcReadWriteTexture2DDescription<T> where T : struct
    {
        PcImageDescription ImageDescription { get; }
    }
}
