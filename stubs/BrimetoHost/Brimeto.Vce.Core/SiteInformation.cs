// Stand-in for Brimeto.Vce.Core.SiteInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core
{
    /// <summary>Where a member is sited.</summary>
    public class SiteInformation
    {
        public SiteInformation(object site, IProject project) { Site = site; HostingProject = project; }
        public object Site { get; }
        public IProject HostingProject { get; }
    }
}
