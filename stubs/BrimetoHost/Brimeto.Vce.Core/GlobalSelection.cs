// Stand-in for the host application's SDK: the members the user has selected in each project (the list is the selection).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class GlobalSelection
    {
        private static readonly ConditionalWeakTable<IProject, List<ISnapIn>> selections = new ConditionalWeakTable<IProject, List<ISnapIn>>();
        private static IProject lastProject;

        public static List<ISnapIn> SelectedMembers(IProject project)
        {
            lastProject = project;
            return selections.GetValue(project, p => new List<ISnapIn>());
        }

        /// <summary>Empties the selection of the project last asked about.</summary>
        public static void Clear()
        {
            if (lastProject != null && selections.TryGetValue(lastProject, out var selection))
                selection.Clear();
        }

        /// <summary>Raised when a project's selection changes.</summary>
        public static event ProjectEventHandler SelectionEdited;

        /// <summary>The project's selection as a set of serial numbers.</summary>
        public static SelectionSetAlgebra Items(IProject project) => new SelectionSetAlgebra(project, SelectedMembers(project));

        public static void RaiseSelectionEdited(IProject project) => SelectionEdited?.Invoke(null, new ProjectEventArgs(project));
    }
}
