/*
 * Wraps a project-scoped HTTP API for jobs: it fetches one job, fetches a job's attachments,
 * fetches a page of jobs, and starts a job sync. Each public method runs the same sequence.
 * AuthorizeAccess puts a bearer token from the authenticator on the HttpClient,
 * GetProjectEndpointUrl builds the region and project path, and the request is sent relative to
 * the base address set in the constructor. A successful body is deserialized with Newtonsoft.Json
 * into a DataCollectionWorkspaceResponse. On a non-success status or any exception, the failure
 * goes to the analytics reporter and a response from the parameterless constructor is returned, so
 * callers never see an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.Services.Auth;

namespace Brimeto.Vce.ConnectedWorkspace.Clients
{
    public class DataCollectionWorkspaceClient : IDataCollectionWorkspaceClient
    {
        /// <summary>
        /// This client is changed by this class: its BaseAddress is set once and its default
        /// Authorization header is replaced before every request.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly IAuthenticator _authenticator;
        private readonly IAnalyticsReporter _analyticsReporter;
        /// <summary>
        /// Supplies the Region and ProjectId that prefix every request path.
        /// </summary>
        private readonly ConnectProjectInfo _connectProjectInfo;

        public DataCollectionWorkspaceClient(HttpClient httpClient, ConnectProjectInfo connectProjectInfo, IAnalyticsReporter analyticsReporter
            ,IAuthenticator authenticator, IConnectedWorkspaceConfiguration connectedWorkspaceConfiguration)
        {
            _httpClient = httpClient;
            _connectProjectInfo = connectProjectInfo;
            _analyticsReporter = analyticsReporter;
            _authenticator = authenticator;
            // HttpClient only allows BaseAddress to be set before its first request, so the
            // injected client must not have sent anything yet.
            _httpClient.BaseAddress = connectedWorkspaceConfiguration.DataCollectionWorkspaceUrl;
        }

        public async Task<DataCollectionWorkspaceResponse<ProjectJobDetailsResponse>> GetJobDetails(string jobId, CancellationToken? cancellationToken = null)
        {
            try
            {
                // The token is fetched again on every call rather than once, so each request
                // carries whatever the authenticator returns at that moment.
                AuthorizeAccess();
                var projectEndpoint = GetProjectEndpointUrl();
                var httpResponseMessage = await _httpClient
                    .GetAsync($"{projectEndpoint}/Jobs/{jobId}",
                         cancellationToken: cancellationToken ?? CancellationToken.None);
                // The body is read before the status check so that the server's text can be put in
                // the failure report.
                var response = await httpResponseMessage.Content?.ReadAsStringAsync() ?? string.Empty;
                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _analyticsReporter.Report("GetJobDetails",
                                          string.Format("Failed to get job details. Server message: {0}., Status code {1}", response, httpResponseMessage.StatusCode),
                                          Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
                    httpResponseMessage = null;
                    // Failure returns the same parameterless response as the exception path below,
                    // so callers cannot tell an HTTP error from an exception through the return
                    // value.
                    return new DataCollectionWorkspaceResponse<ProjectJobDetailsResponse>();
                }
                return new DataCollectionWorkspaceResponse<ProjectJobDetailsResponse>(
                      Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectJobDetailsResponse>(response));
            }
            catch (Exception exception)
            {
                // This catches every exception, including OperationCanceledException from a
                // cancelled token, so cancellation is reported as an error and not rethrown.
                _analyticsReporter.ReportException(exception, "GetJobDetails", "Failed to get job details.", Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
            }
            return new DataCollectionWorkspaceResponse<ProjectJobDetailsResponse>();
        }

        public async Task<DataCollectionWorkspaceResponse<IEnumerable<ProjectJobAttachmentDetailsResponse>>> GetJobAttachmentDetails(
            string jobId,
            CancellationToken? cancellationToken = null
            )
        {
            try
            {
                AuthorizeAccess();
                // The jobId is inserted into the path as given, with no encoding.
                var response = await _httpClient.GetAsync($"{GetProjectEndpointUrl()}/Jobs/{jobId}/Attachments", cancellationToken: cancellationToken ?? CancellationToken.None);
                var content = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    _analyticsReporter.Report("GetJobAttachmentDetails", String.Format("Failed to get job attachment details Content : {0}, Status : {1}", content, response.StatusCode), Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
                    response = null;
                    return new DataCollectionWorkspaceResponse<IEnumerable<ProjectJobAttachmentDetailsResponse>>();
                }
                return new DataCollectionWorkspaceResponse<IEnumerable<ProjectJobAttachmentDetailsResponse>>(
                     Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<ProjectJobAttachmentDetailsResponse>>(content));
            }
            catch (Exception exception)
            {
                _analyticsReporter.ReportException(exception, "GetJobAttachmentDetails", "Failed to get job attachment details", Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
            }
            return new DataCollectionWorkspaceResponse<IEnumerable<ProjectJobAttachmentDetailsResponse>>();
        }
 
        public async Task<DataCollectionWorkspaceResponse<ProjectJobPageDataResponse>> GetJobs(
           ProjectJobPaginationRequest pagination,
            CancellationToken? cancellationToken = null)
        {
            try
            {
                AuthorizeAccess();
                var endpoint = GetProjectEndpointUrl();
                // The paging values are formatted by interpolation. For example, PageIndex 2 and
                // PageSize 50 give "pageIndex=2&pageSize=50" and the path
                // ".../Jobs?pageIndex=2&pageSize=50".
                var parameters = string.Join("&", $"pageIndex={pagination.PageIndex}", $"pageSize={pagination.PageSize}");

                var response = await _httpClient.GetAsync($"{endpoint}/Jobs?{parameters}", cancellationToken: cancellationToken ?? CancellationToken.None);
                var content = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    _analyticsReporter.Report("GetJobs", String.Format("Failed to get jobs. Content : {0}, Status : {1}", content, response.StatusCode), Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
                    response = null;
                    return new DataCollectionWorkspaceResponse<ProjectJobPageDataResponse>();
                }

                return new DataCollectionWorkspaceResponse<ProjectJobPageDataResponse>(
                     Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectJobPageDataResponse>(content));
            }
            catch (Exception exception)
            {
                _analyticsReporter.ReportException(exception, "GetJobs", "Failed to get jobs.", Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
            }

            return new DataCollectionWorkspaceResponse<ProjectJobPageDataResponse>();
        }

        public async Task<DataCollectionWorkspaceResponse<ProjectJobSyncResponse>> SyncJobs(
            CancellationToken? cancellationToken = null)
        {
            try
            {
                AuthorizeAccess();
                var endpoint = GetProjectEndpointUrl();
                // The sync is started by a POST with null content, so no request body is sent.
                var response = await _httpClient.PostAsync($"{endpoint}/Jobs/SyncJobSet", null, cancellationToken: cancellationToken ?? CancellationToken.None);
                var content = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    _analyticsReporter.Report("SyncJobs", String.Format("Failed to sync the jobs.Content : {0}, Status : {1}", content, response.StatusCode), Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
                    response = null;
                    return new DataCollectionWorkspaceResponse<ProjectJobSyncResponse>();
                }
                return new DataCollectionWorkspaceResponse<ProjectJobSyncResponse>(Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectJobSyncResponse>(content));
            }
            catch (Exception exception)
            {
                _analyticsReporter.ReportException(exception, "SyncJobs", "Failed to sync jobs.", Sdk.Interfaces.Analytics.AnalyticsReportLevel.Error);
            }
            return new DataCollectionWorkspaceResponse<ProjectJobSyncResponse>();
        }

        private string GetProjectEndpointUrl()
        {
            // Example: Region "eu" and ProjectId "p1" give "/v2/eu/projects/p1". The leading slash
            // makes the path resolve from the host root of BaseAddress, so any path segment
            // already on BaseAddress is replaced, not extended.
            return $"/v2/{_connectProjectInfo.Region}/projects/{_connectProjectInfo.ProjectId}";
        }

        private void AuthorizeAccess()
        {
            var authorizationToken = _authenticator.GetToken();
            // DefaultRequestHeaders belongs to the HttpClient itself, so this header applies to
            // every request sent through the instance, not only the call that set it.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authorizationToken);
        }
    }
}
