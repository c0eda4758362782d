using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    /// <summary>
    /// Implements tileset functions over the REST API.
    /// </summary>
    class TilesetsAPI : ITilesetsAPI
    {
        ProjectsClient projectsClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="TilesetsAPI"/> class.
        /// </summary>
        public TilesetsAPI(ProjectsClient projectsClient)
        {
            this.projectsClient = projectsClient ?? throw new ArgumentNullException(nameof(projectsClient));
        }

        /// <summary>
        /// Returns the list of tilesets associated to the pointcloud.
        /// </summary>
        public Task<IEnumerable<Tileset>> ListAsync(string projectId, string pointcloudId)
        {
            // The project's region is looked up first, so the request goes to that region's base
            // URL.
            return projectsClient.RunUsingRegionByProjectId((regionInfo) =>
            {
                // The IDs are put into the path without escaping, so an ID that contains a slash
                // changes the route.
                return projectsClient.GetItem<IEnumerable<Tileset>>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/tilesets", UriKind.Relative), regionInfo.SdsBaseUrl);
            }, projectId);
        }

        /// <summary>
        /// Returns the tileset associated to the pointcloud.
        /// </summary>
        public Task<Tileset> GetAsync(string projectId, string pointcloudId, string tilesetId)
        {
            // Each call looks up the region again, because nothing is kept between calls.
            return projectsClient.RunUsingRegionByProjectId((regionInfo) =>
            {
                return projectsClient.GetItem<Tileset>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/tilesets/{tilesetId}", UriKind.Relative), regionInfo.SdsBaseUrl);
            }, projectId);
        }
    }
}
