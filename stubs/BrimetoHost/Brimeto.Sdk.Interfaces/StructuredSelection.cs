// Stand-in for Brimeto.Sdk.Interfaces.StructuredSelection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A selection kept with its structure (groups of entities).</summary>
    public class StructuredSelection
    {
    }
}
