// Stand-in for Brimeto.Vce.Core.ProjectContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core
{
    /// <summary>A plain container of a project (the root and the other mandatory containers).</summary>
    public class ProjectContainer : EntityContainerBase
    {
        private readonly IProject project;
        public ProjectContainer(uint serialNumber) : base(serialNumber) { }
        internal ProjectContainer(uint serialNumber, IProject project) : base(serialNumber) { this.project = project; }
        public override IProject GetProject() => project ?? base.GetProject();
    }
}
