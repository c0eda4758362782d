// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IOwnedObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>An object owned by a project member.</summary>
    public interface IOwnedObject
    {
        void ClearOwner();
        IPersistentSnapIn GetOwner();
        void SetOwner(IPersistentSnapIn owner);
    }
}
