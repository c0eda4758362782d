// Stand-in for the host's own panels and view commands the parts open after starting or finishing a job (the task manager,
// the reports explorer, the missions and trajectories explorer, the local georeferencing panel, the view clearing): the
// runner shows no such panel, so each only writes its key to the runner's output.
using System.IO;
using Brimeto.Vce.License;

namespace Brimeto.Host.Runner
{
    public class RunnerPanelCommand : ILicense
    {
        /// <summary>The keys of the host's panels the runner answers.</summary>
        public static readonly string[] Keys =
        {
            "Brimeto.Vce.UI.MobileMapping.MxdbCommands.Tasks.TaskManagerCmd",
            "Brimeto.Vce.UI.MobileMapping.Analysis.ExploreInReportsCmd",
            "MissionsAndTrajectoriesExplorer",
            "MM_GeoReferenceLocalCmd",
            "VCE_UC_Clear",
            "MobileScanManager",
            "SwitchToDetailsView",
            "RefreshPointCloud",
        };

        private readonly string key;
        private readonly TextWriter output;

        public RunnerPanelCommand(string key, TextWriter output)
        {
            this.key = key;
            this.output = output;
        }

        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        public void Execute(params object[] parameters) => output.WriteLine("panel: " + key);
    }
}
