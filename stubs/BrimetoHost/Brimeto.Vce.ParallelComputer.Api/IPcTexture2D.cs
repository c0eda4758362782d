// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcTexture2D of the host application's SDK (its parallel computing interface): an image element a program reads.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcTexture2D : IPcElement
    {
    }
}
