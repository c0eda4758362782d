// Stand-in for the project look-up of Brimeto.Vce.Interfaces.SnapIn.ISnapIn in the host application's SDK: the project a member lies in.
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class SnapInProjectExtensions
    {
        /// <summary>The project the member lies in; null for one in none.</summary>
        public static IProject GetProject(this ISnapIn snapIn) => snapIn.FindProject();
    }
}
