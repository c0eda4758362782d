// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>One property-grid object.</summary>
    public class PGObjectData
    {
    }
}
