// Stand-in for Brimeto.Vce.Core.GlobalSelection of the host application's SDK: the members selected in each project.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class GlobalSelection
    {
        private static readonly ConditionalWeakTable<IProject, List<uint>> selections = new ConditionalWeakTable<IProject, List<uint>>();
        private static IProject lastProject;

        /// <summary>The selected members of the project that are still in it.</summary>
        public static IEnumerable<ISnapIn> SelectedMembers(IProject project)
        {
            lastProject = project;
            var concordance = (project as IProjectInternals)?.Concordance;
            return selections.GetValue(project, p => new List<uint>()).Select(s => concordance?.Lookup(s)).Where(m => m != null).ToList();
        }

        /// <summary>Empties the selection of the project last asked about.</summary>
        public static void Clear()
        {
            if (lastProject != null && selections.TryGetValue(lastProject, out var selection))
                selection.Clear();
        }
    }
}
