// Stand-in for the host's view-refresh commands the parts run after a job changed the project (remove the point cloud from
// the view, add the consolidated one, render the project, turn the tools off): the runner draws no view, so each only
// writes its key to the runner's output.
using System.IO;
using Brimeto.Vce.License;

namespace Brimeto.Host.Runner
{
    public class RunnerViewCommand : ILicense
    {
        /// <summary>The keys of the host's view commands the runner answers.</summary>
        public static readonly string[] Keys = { "RemoveCurrentPointCloudFromVce", "CreateAndAddConsolidatedPointCloud", "RenderProject", "DisableTools", "AI_OFFICE_CMD_NEW_AND_SWITCH_TO_PLANVIEW", "PlanView", "RunPanoramicViewCommand", "SetCurrentRun", "VCE_OFFICE_CMD_EXPORT_TO_CALIBRATIONDATA_ENGINE" };

        private readonly string key;
        private readonly TextWriter output;

        public RunnerViewCommand(string key, TextWriter output)
        {
            this.key = key;
            this.output = output;
        }

        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        public void Execute(params object[] parameters) => output.WriteLine("view: " + key);
    }
}
