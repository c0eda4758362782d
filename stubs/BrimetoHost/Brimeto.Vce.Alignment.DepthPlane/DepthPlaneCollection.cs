// Stand-in for Brimeto.Vce.Alignment.DepthPlane.DepthPlaneCollection of the host application's SDK: a project's depth planes (the
// depth planes among the members of its world view).
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Alignment.DepthPlane
{
    public class DepthPlaneCollection : List<DepthPlane>
    {
        private DepthPlaneCollection(IEnumerable<DepthPlane> planes) : base(planes) { }

        /// <summary>The project's depth planes (none where there is no project).</summary>
        public static DepthPlaneCollection ProvideDepthPlaneCollection(IProject project)
            => new DepthPlaneCollection(project == null ? Enumerable.Empty<DepthPlane>()
                : project.GetMemberContainer(MandatoryContainers.WorldView).OfType<DepthPlane>());
    }
}
