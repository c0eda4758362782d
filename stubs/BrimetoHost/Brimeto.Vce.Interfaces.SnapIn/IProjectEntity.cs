// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IProjectEntity of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A project member that lives in a site (its container).</summary>
    public interface IProjectEntity : ISnapIn
    {
        object GetSite();
        void SetSite(object site);
        void ClearSite();
    }
}
