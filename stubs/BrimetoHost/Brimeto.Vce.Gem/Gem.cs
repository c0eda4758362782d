// Stand-in for Brimeto.Vce.Gem.Gem of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A triangulated terrain surface (a clipped copy of a surface model, for example).</summary>
    public class Gem
    {
    }
}
