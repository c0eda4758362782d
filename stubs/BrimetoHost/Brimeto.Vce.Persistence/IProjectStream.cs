// Stand-in for Brimeto.Vce.Persistence.IProjectStream of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;

namespace Brimeto.Vce.Persistence
{
    /// <summary>A project file being read: it makes the components and gives the top one's serial number.</summary>
    public interface IProjectStream
    {
        uint Deserialize();
        Hashtable GetEntityProperties(uint serialNumber);
    }
}
