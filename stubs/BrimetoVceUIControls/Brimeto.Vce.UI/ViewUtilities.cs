// Stand-in for Brimeto.Vce.UI.ViewUtilities of the host application: helpers on what the views show; here the one member
// the boring log editor asks for, the single member selected in the current project.
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI
{
    public static class ViewUtilities
    {
        /// <summary>The member selected in the current project when exactly one is; null for none or several (or no project).</summary>
        public static ISnapIn SelectedOneSnapIn()
        {
            var project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (project == null) return null;
            var selected = GlobalSelection.SelectedMembers(project);
            return selected.Count == 1 ? selected.First() : null;
        }
    }
}
