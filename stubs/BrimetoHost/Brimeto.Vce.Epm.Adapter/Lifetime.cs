// Stand-in for Brimeto.Vce.Epm.Adapter.Lifetime of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>Whether the host keeps a job across sessions.</summary>
    public enum Lifetime
    {
        Transient,
        Persistent,
        Project,
    }
}
