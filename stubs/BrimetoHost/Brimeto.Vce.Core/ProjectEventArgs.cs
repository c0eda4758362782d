// Stand-in for Brimeto.Vce.Core.ProjectEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core
{
    public class ProjectEventArgs : EventArgs
    {
        public ProjectEventArgs(IProject project) { Project = project; }
        public IProject Project { get; set; }
    }
}
