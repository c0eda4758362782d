// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IProjectSite of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A container members are sited in.</summary>
    public interface IProjectSite
    {
        IProject HostingProject { get; }
    }
}
