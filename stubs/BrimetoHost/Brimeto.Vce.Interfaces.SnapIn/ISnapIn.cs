// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISnapIn of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member of a project: it lives in a site (its container).</summary>
    public interface ISnapIn : IUnique
    {
        object GetSite();
        void SetSite(object site);
        void ClearSite();
        void Message(NotificationMessage msg, object obj);
    }
}
