// Stand-in for Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlaneCollection of the host application's SDK: a project's
// projection planes, kept in memory per project.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ProjectionPlanes
{
    public class ProjectionPlaneCollection : List<ProjectionPlane>
    {
        private static readonly ConditionalWeakTable<IProject, ProjectionPlaneCollection> collections = new ConditionalWeakTable<IProject, ProjectionPlaneCollection>();
        private static uint nextSerial = 0x70000000;

        /// <summary>The project's planes (made empty the first time).</summary>
        public static ProjectionPlaneCollection ProvidePlaneCollection(IProject project)
            => project == null ? null : collections.GetValue(project, p => new ProjectionPlaneCollection());

        /// <summary>Whether no plane of the project has that name yet.</summary>
        public static bool CheckPlaneNameAvaibility(IProject project, string name)
            => !ProvidePlaneCollection(project).Any(p => p.Name == name);

        /// <summary>Adds a plane to the project.</summary>
        public static ProjectionPlane AddPlane(IProject project)
        {
            var plane = new ProjectionPlane(++nextSerial);
            ProvidePlaneCollection(project).Add(plane);
            return plane;
        }
    }
}
