// Stand-in for Brimeto.Vce.Persistence.IPersistentComponentForm of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Persistence
{
    /// <summary>A component's persisted form, which hands out the sinks of its sub-components.</summary>
    public interface IPersistentComponentForm
    {
        IPersistentComponentSink NewSubSink(string name);
    }
}
