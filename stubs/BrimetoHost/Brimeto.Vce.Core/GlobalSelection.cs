// Stand-in for the host application's SDK: the members the user has selected in each project (the list is the selection).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class GlobalSelection
    {
        private static readonly ConditionalWeakTable<IProject, SelectedEntities> selections = new ConditionalWeakTable<IProject, SelectedEntities>();
        private static IProject lastProject;

        public static SelectedEntities SelectedMembers(IProject project)
        {
            lastProject = project;
            return selections.GetValue(project, p => new SelectedEntities(p));
        }

        /// <summary>Empties the selection of the project last asked about.</summary>
        public static void Clear()
        {
            if (lastProject != null && selections.TryGetValue(lastProject, out var selection))
                selection.Clear();
        }

        /// <summary>The project's selection, to edit by serial number.</summary>
        public static SelectedEntities Items(IProject project) => SelectedMembers(project);

        /// <summary>Raised when a project's selection changes.</summary>
        public static event ProjectEventHandler SelectionEdited;

        public static void RaiseSelectionEdited(IProject project) => SelectionEdited?.Invoke(null, new ProjectEventArgs(project));
    }
}
