// Stand-in for Brimeto.Vce.Persistence.INullArray of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Persistence
{
    /// <summary>The type a persisted body reports for a member that holds an array that was null.</summary>
    public interface INullArray
    {
    }
}
