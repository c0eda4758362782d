/*
 * The factory delegate binds a reader to a download location. The reader turns a job details
 * response into ProjectJobInfo asynchronously and exposes its root file name.
 */
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public delegate IRootDataFileReader RootDataFileReaderFactory(string downloadLocation);

    public interface IRootDataFileReader
    {
        Task<ConnectedWorkspaceResponse<ProjectJobInfo>> GetProjectInfo(
            ProjectJobDetailsResponse projectJobDetails);
        string RootFileName { get; }
    }
}
