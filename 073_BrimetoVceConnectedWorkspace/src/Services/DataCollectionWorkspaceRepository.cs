/*
 * Wraps a data-collection workspace client so callers get job counts, job pages and job syncs as
 * ConnectedWorkspaceResponse values. The injected factory builds the client from the project info
 * when the repository is created. Each public method turns a failed client result into a response
 * built without data. A sync starts a job through the client, then polls the returned status URI
 * with the shared HttpClient, using a token from the authenticator. Polling stops once the
 * reported status is no longer Running or Pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.Services.Auth;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public class DataCollectionWorkspaceRepository : IDataCollectionWorkspaceRepository
    {
        private readonly IDataCollectionWorkspaceClient _dataCollectionWorkspaceClient;
        private readonly IAuthenticator _authenticator;
        private readonly HttpClient _httpClient;

        public DataCollectionWorkspaceRepository(
            HttpClient httpClient,
            ConnectProjectInfo connectProjectInfo,
            DataCollectionWorkspaceClientFactory dataCollectionWorkspaceClientFactory,
            IAuthenticator authenticator)
        {
            _httpClient = httpClient;
            // The factory is invoked once here, so this repository instance uses a client for this
            // one project for its whole lifetime.
            _dataCollectionWorkspaceClient = dataCollectionWorkspaceClientFactory.Invoke(connectProjectInfo);
            _authenticator = authenticator;
        }

        public async Task<ConnectedWorkspaceResponse<int>> GetProjectJobCount(CancellationToken cancellationToken)
        {
            // Only TotalItems is read from the result, so both page arguments are zero.
            var paginationRequest = new ProjectJobPaginationRequest(0, 0);
            var getProjectsResponse = await _dataCollectionWorkspaceClient.GetJobs(
                paginationRequest,
                cancellationToken);
            if (!getProjectsResponse.IsSuccess)
            {
                return new ConnectedWorkspaceResponse<int>();
            }

            return new ConnectedWorkspaceResponse<int>(getProjectsResponse.ResponseData.TotalItems);
        }

        public async Task<ConnectedWorkspaceResponse<IEnumerable<IProjectJobDetails>>> GetProjectJobs(
            ProjectJobPaginationRequest paginationRequest,
            CancellationToken cancellationToken)
        {
            var getProjectsResponse = await _dataCollectionWorkspaceClient.GetJobs(
                paginationRequest,
                cancellationToken);
            if (!getProjectsResponse.IsSuccess)
            {
                return new ConnectedWorkspaceResponse<IEnumerable<IProjectJobDetails>>();
            }

            var responseData = getProjectsResponse.ResponseData.Items;
            return new ConnectedWorkspaceResponse<IEnumerable<IProjectJobDetails>>(
                responseData.Select(j => ProjectJobInfoRepository.GetProjectDetails(j, null)));
        }

        public async Task<ConnectedWorkspaceResponse<ProjectJobSyncStatus>> SyncProjectJobs(CancellationToken cancellationToken)
        {
            var syncProjectJobsResponse = await _dataCollectionWorkspaceClient.SyncJobs(cancellationToken);
            if (!syncProjectJobsResponse.IsSuccess)
            {
                return new ConnectedWorkspaceResponse<ProjectJobSyncStatus>();
            }

            // A successful sync call with no body or no status URI gives nothing to poll. It is
            // reported as Failed, not as a response without data.
            if (syncProjectJobsResponse.ResponseData == null || string.IsNullOrEmpty(syncProjectJobsResponse.ResponseData.StatusQueryGetUri))
            {
                return new ConnectedWorkspaceResponse<ProjectJobSyncStatus>(ProjectJobSyncStatus.Failed);
            }

            var authenticationToken = _authenticator.GetToken();
            // Seeded as Running so that the polling loop body runs at least once.
            DurableFunctionResponseStatus? syncStatus = DurableFunctionResponseStatus.Running;
            // The header is set on the HttpClient defaults, so it stays on every later request
            // this client sends, including the polls below.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(Constants.AUTH_HEADER_KEY, authenticationToken);

            while (syncStatus == DurableFunctionResponseStatus.Running ||
                syncStatus == DurableFunctionResponseStatus.Pending)
            {
                // Each pass queries the same status URI again. A non-success HTTP code ends the
                // sync with a response built without data.
                var getStatusResponse = await _httpClient.GetAsync(syncProjectJobsResponse.ResponseData.StatusQueryGetUri, cancellationToken);
                var responseString = await getStatusResponse.Content.ReadAsStringAsync();
                if (!getStatusResponse.IsSuccessStatusCode)
                {
                    return new ConnectedWorkspaceResponse<ProjectJobSyncStatus>();
                }

                var durableFunctionResponse = JsonConvert.DeserializeObject<ProjectJobSyncStatusResponse>(responseString);
                var responseStatus = GetDurableFunctionResponseStatus(durableFunctionResponse.RuntimeStatus);

                if (responseStatus == DurableFunctionResponseStatus.Running ||
                    syncStatus == DurableFunctionResponseStatus.Pending)
                {
                    await Task.Delay(1000);
                }

                // The status just read decides the next loop test: Running or Pending polls again,
                // and any other value leaves the loop.
                syncStatus = responseStatus;
                getStatusResponse = null;
            }

            return new ConnectedWorkspaceResponse<ProjectJobSyncStatus>(ProjectJobSyncStatus.Succeeded);
        }

        /// <summary>
        /// Maps the runtime status string onto the enum by exact, case-sensitive comparison with
        /// the constants. Any string that matches none of them falls through to Completed, which
        /// ends the polling loop.
        /// </summary>
        private DurableFunctionResponseStatus GetDurableFunctionResponseStatus(string runtimeStatus)
        {
            if (runtimeStatus == Constants.FUNCTION_STATUS_PENDING)
            {
                return DurableFunctionResponseStatus.Pending;
            }

            if (runtimeStatus == Constants.FUNCTION_STATUS_RUNNING)
            {
                return DurableFunctionResponseStatus.Running;
            }

            if (runtimeStatus == Constants.FUNCTION_STATUS_FAILED)
            {
                return DurableFunctionResponseStatus.Failed;
            }

            if (runtimeStatus == Constants.FUNCTION_STATUS_COMPLETED)
            {
                return DurableFunctionResponseStatus.Completed;
            }

            return DurableFunctionResponseStatus.Completed;
        }
    }
}
