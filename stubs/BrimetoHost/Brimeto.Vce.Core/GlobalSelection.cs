// Stand-in for the host application's SDK: the members the user has selected in each project.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class GlobalSelection
    {
        private static readonly ConditionalWeakTable<IProject, List<ISnapIn>> selections = new ConditionalWeakTable<IProject, List<ISnapIn>>();

        public static List<ISnapIn> SelectedMembers(IProject project) => selections.GetValue(project, p => new List<ISnapIn>());
    }
}
