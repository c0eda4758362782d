// Stand-in for Brimeto.Vce.Gem.IModel3DInternal of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The surface model's internal computations.</summary>
    public interface IModel3DInternal
    {
    }
}
