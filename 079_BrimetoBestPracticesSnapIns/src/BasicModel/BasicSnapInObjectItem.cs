using System.Runtime.InteropServices;
using Brimeto.Vce.Core;

namespace Brimeto.BestPractices.SnapIns.BasicModel
{
    /// <summary>
    /// One of the items a BasicSnapIn keeps in its list.
    /// </summary>
    [PersistentObject]
    [Guid("6A7B1E2C-9D3F-4E8A-A1B2-C3D4E5F60718")]
    public class BasicSnapInObjectItem : BasicSnapInObject
    {
    }
}
