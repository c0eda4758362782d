// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IProjectMember of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member that knows its project.</summary>
    public interface IProjectMember
    {
        IProject Project { get; }
    }
}
