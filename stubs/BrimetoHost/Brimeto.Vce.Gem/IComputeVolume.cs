// Stand-in for Brimeto.Vce.Gem.IComputeVolume of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A surface volumes can be computed against.</summary>
    public interface IComputeVolume
    {
    }
}
