// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcBufferDescription of the host application's SDK (its parallel computing interface): the size and kind of a buffer of items.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcBufferDescription<T> where T : struct
    {
        /// <summary>A uniform (constant) buffer rather than one the program reads and writes.</summary>
        bool IsUniform { get; }
        int ItemCount { get; }
        int BytesPerItem { get; }
        int TotalBytes { get; }
    }
}
