// Stand-in for the host's clear-selection command (the commands run it to empty the selection before a job changes the
// project): it empties the current project's selection.
using Brimeto.Vce.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public class RunnerClearSelectionCommand : ILicense
    {
        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        public void Execute(params object[] parameters)
        {
            var project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (project != null)
                GlobalSelection.SelectedMembers(project).Clear();
        }
    }
}
