using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;

namespace Brimeto.Vce.ConnectedWorkspace.Clients
{
    /// <summary>
    /// Builds a client for the given connected project.
    /// </summary>
    public delegate IDataCollectionWorkspaceClient DataCollectionWorkspaceClientFactory(ConnectProjectInfo connectProjectInfo);

    /// <summary>
    /// Each token is optional. Omitting it passes null, not CancellationToken.None.
    /// </summary>
    public interface IDataCollectionWorkspaceClient
    {
        Task<DataCollectionWorkspaceResponse<ProjectJobDetailsResponse>> GetJobDetails(string jobId, CancellationToken? cancellationToken = null);

        Task<DataCollectionWorkspaceResponse<IEnumerable<ProjectJobAttachmentDetailsResponse>>> GetJobAttachmentDetails(string jobId, CancellationToken? cancellationToken = null);

        /// <summary>
        /// Which jobs come back is set by the pagination request.
        /// </summary>
        Task<DataCollectionWorkspaceResponse<ProjectJobPageDataResponse>> GetJobs(ProjectJobPaginationRequest pagination, CancellationToken? cancellationToken = null);

        /// <summary>
        /// Takes no job id and applies to the client's whole project.
        /// </summary>
        Task<DataCollectionWorkspaceResponse<ProjectJobSyncResponse>> SyncJobs(CancellationToken? cancellationToken = null);
    }
}
