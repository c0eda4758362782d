// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>A collection of property-grid objects.</summary>
    public class PGObjectCollection
    {
    }
}
