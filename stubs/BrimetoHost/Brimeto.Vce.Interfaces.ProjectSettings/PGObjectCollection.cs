// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection of the host application's SDK: the objects a property grid shows, in order.
using System.Collections.ObjectModel;

namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>The objects a property grid shows, in order.</summary>
    public class PGObjectCollection : Collection<PGObjectData>
    {
    }
}
