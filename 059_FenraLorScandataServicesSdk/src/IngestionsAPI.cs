/*
 * Ingestion calls for one pointcloud in a project. Each method lets ProjectsClient resolve the
 * project's region first, then sends the request to that region's SdsBaseUrl using a relative
 * route built from the ids.
 */
using System;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    internal class IngestionsAPI : IIngestionsAPI
    {
        private readonly ProjectsClient projectsClient;

        public IngestionsAPI(ProjectsClient projectsClient)
        {
            // Fails at construction, so a missing client is not first found on a call.
            this.projectsClient = projectsClient ?? throw new ArgumentNullException(nameof(projectsClient));
        }

        #region Implementation of IIngestionsAPI
        public async Task<Ingestion> AddAsync(string projectId, string pointcloudId, IngestionCreationRequest creationRequest)
        {
            return await this.projectsClient.RunUsingRegionByProjectId<Ingestion>(async (regionInfo) =>
            {
                return await this.projectsClient.PostItem<IngestionCreationRequest, Ingestion>(
                    new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/ingestions", UriKind.Relative), creationRequest, regionInfo.SdsBaseUrl);
            }, projectId);

        }

        /// <summary>
        /// For project "p1", pointcloud "c2" and ingestion "i3" the route is
        /// projects/p1/pointclouds/c2/ingestions/i3; ids are inserted as given, so a "/" inside one
        /// adds path segments.
        /// </summary>
        public async Task<Ingestion> GetAsync(string projectId, string pointcloudId, string ingestionId)
        {
            return await this.projectsClient.RunUsingRegionByProjectId<Ingestion>(async (regionInfo) =>
            {
                return await this.projectsClient.GetItem<Ingestion>(
                    new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/ingestions/{ingestionId}", UriKind.Relative), regionInfo.SdsBaseUrl);
            }, projectId);
        }
        #endregion
    }
}
