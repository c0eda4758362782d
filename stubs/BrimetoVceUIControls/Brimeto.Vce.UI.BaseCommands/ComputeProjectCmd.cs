// Stand-in for Brimeto.Vce.UI.BaseCommands.ComputeProjectCmd of the host application: the command that computes the open project again
// (after view filters or members changed): it computes the office's current project.
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class ComputeProjectCmd
    {
        private static readonly ComputeProjectCmd instance = new ComputeProjectCmd();

        public static ComputeProjectCmd GetComputeProject() => instance;

        /// <summary>Computes the current project; the UI is told when asked.</summary>
        public void ComputeProject(object sender, bool notifyUI, bool refreshViews)
        {
            BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject.Calculate(notifyUI);
        }
    }
}
