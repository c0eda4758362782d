// Stand-in for Brimeto.Vce.Core.ProjectMemberExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class ProjectMemberExtensions
    {
        /// <summary>The project a member belongs to.</summary>
        public static IProject GetHostProjectInterface(this ISnapIn snapIn) => snapIn.FindProject();

        /// <summary>The coordinate system the member is drawn in: the stand-in's projects use a plain grid.</summary>
        public static ICoordinateSystemDefinition GetCoordinateSystemDefinition(this ISnapIn snapIn) => GridCoordinateSystem.Instance;
    }
}
