// Stand-in for the host's project repository: the runner hands it to the commands that ask for one; its current project
// is the project the runner opened.
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Services.Repositories;

namespace Brimeto.Host.Runner
{
    public class RunnerProjectRepository : IUIProjectReadRepository
    {
        private readonly HostRunner runner;

        public RunnerProjectRepository(HostRunner runner) { this.runner = runner; }

        public UIProject CurrentProject => runner.Project;
    }
}
