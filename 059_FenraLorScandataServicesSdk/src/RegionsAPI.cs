/*
 * Lists service regions and looks up a project's region through ProjectsClient's global routes.
 * Both calls run through RunUsingAnyRegion, ignore the region they are handed, and request a
 * relative global route with no base URI argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    /// <summary>
    /// Implements region functions over the REST API.
    /// </summary>
    class RegionsAPI : IRegionsAPI
    {
        /// <summary>
        /// Required; the constructor throws ArgumentNullException when it is null.
        /// </summary>
        ProjectsClient projectsClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionsAPI"/> class.
        /// </summary>
        public RegionsAPI(ProjectsClient projectsClient)
        {
            this.projectsClient = projectsClient ?? throw new ArgumentNullException(nameof(projectsClient));
        }

        /// <summary>
        /// Returns the list of available regions in the current environment.
        /// </summary>
        public Task<IEnumerable<Region>> ListAsync()
        {
            return Task.Run(async () =>
            {
                // The region argument is unused because the route is global rather than
                // region-specific.
                var regions = await projectsClient.RunUsingAnyRegion((region) =>
                {
                    return projectsClient.GetItem<IEnumerable<ScanDataProjectRegion>>(new Uri("global/regions", UriKind.Relative));
                });
                // A null or empty answer gives an empty sequence instead of null.
                if (regions == null || !regions.Any())
                {
                    return Enumerable.Empty<Region>();
                }
                // Only the region code and base URL are kept. The mapping is lazy and runs when
                // the caller enumerates the result.
                return regions.Select(a => new Region()
                {
                    BaseUrl = a.SdsBaseUrl,
                    Location = a.SdsRegionCode,
                });
            });
        }

        /// <summary>
        /// Returns the project's full region record, including the features and connect fields;
        /// this method is not part of IRegionsAPI.
        /// </summary>
        public Task<ScanDataProjectRegion> GetAsync(string projectId)
        {
            return projectsClient.RunUsingAnyRegion((_) => projectsClient.GetItem<ScanDataProjectRegion>(new Uri($"global/projects/{projectId}", UriKind.Relative)));
        }
    }
}
