// Stand-in for Brimeto.Vce.Coordinates.PointCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>The project's container of survey points.</summary>
    public class PointCollection : EntityContainerBase
    {
        public PointCollection(uint serialNumber) : base(serialNumber) { }

        public static PointCollection ProvidePointCollection(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<PointCollection>().FirstOrDefault() ?? root.Add<PointCollection>();
        }
    }
}
