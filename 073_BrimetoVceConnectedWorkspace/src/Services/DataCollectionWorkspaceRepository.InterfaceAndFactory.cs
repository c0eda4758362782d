/*
 * The factory delegate builds a workspace repository for one ConnectProjectInfo. The repository
 * counts the project's jobs, returns one page of job details chosen by a pagination request, and
 * syncs the project jobs, returning a ProjectJobSyncStatus. Every call is async, cancellable and
 * wrapped in ConnectedWorkspaceResponse.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Models;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public delegate IDataCollectionWorkspaceRepository DataCollectionWorkspaceRepositoryFactory(ConnectProjectInfo connectProjectInfo);

    public interface IDataCollectionWorkspaceRepository
    {
        Task<ConnectedWorkspaceResponse<int>> GetProjectJobCount(CancellationToken cancellationToken);
        Task<ConnectedWorkspaceResponse<IEnumerable<IProjectJobDetails>>> GetProjectJobs(
            ProjectJobPaginationRequest paginationRequest, CancellationToken cancellationToken);
        Task<ConnectedWorkspaceResponse<ProjectJobSyncStatus>> SyncProjectJobs(CancellationToken cancellationToken);
    }
}
