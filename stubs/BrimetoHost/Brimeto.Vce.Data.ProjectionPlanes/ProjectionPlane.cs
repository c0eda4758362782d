// Stand-in for Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlane of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.ProjectionPlanes
{
    /// <summary>A plane images are projected onto.</summary>
    public class ProjectionPlane : EntityBase
    {
        public ProjectionPlane(uint serialNumber) : base(serialNumber) { }
    }
}
