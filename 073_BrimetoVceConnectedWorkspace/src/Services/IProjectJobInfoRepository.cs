/*
 * The factory delegate binds a job info repository to one project, one job id and a download
 * location. The repository fetches the job's details and attachment records asynchronously with
 * cancellation, exposes the job's root file name, and maps a file name to a relative folder path.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Models;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public delegate IProjectJobInfoRepository ProjectJobInfoRepositoryFactory(
        ConnectProjectInfo connectProjectInfo, string projectJobId, string downloadLocation);

    public interface IProjectJobInfoRepository
    {
        Task<ConnectedWorkspaceResponse<IProjectJobDetails>> GetJobDetails(CancellationToken cancellationToken);
        Task<ConnectedWorkspaceResponse<IEnumerable<ProjectJobAttachmentRecord>>> GetAttachments(CancellationToken cancellationToken);
        string ProjectJobRootFileName { get; }
        string GetRelativeFolderPath(string fileName);
    }
}
