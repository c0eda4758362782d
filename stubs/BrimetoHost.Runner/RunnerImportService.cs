// Stand-in for the host's import service: the runner hands it to the commands that ask for one; it imports a file into
// the runner's project with the importers the runner registered (as --import does).
using Brimeto.Vce.UI.BaseCommands.Import;

namespace Brimeto.Host.Runner
{
    public class RunnerImportService : IImportService
    {
        private readonly HostRunner runner;

        public RunnerImportService(HostRunner runner) { this.runner = runner; }

        public bool ImportFiles(string filePath, bool showDialog, bool zoomToExtents, bool keepSelection)
            => runner.Import(filePath) == HostRunner.Ok;
    }
}
