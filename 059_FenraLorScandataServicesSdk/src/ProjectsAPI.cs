/*
 * Implements project operations by building relative request URIs and handing each one to the
 * shared projects client, which picks the regional service base URL to send it to. Calls tied to
 * one project go through the client's per-project region lookup. Listing, and the project search
 * inside AddAsync and GetAsync, use whichever region the client finds first. AddAsync creates the
 * tenancy in the project's own region and then stores that region in the client's cache.
 * RemoveAsync drops the cached region after a successful delete, so later per-project calls repeat
 * the global lookup.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    internal class ProjectsAPI : IProjectsAPI
    {
        /// <summary>
        /// Resolves and caches regions for this class, and every request here is routed through it.
        /// </summary>
        private readonly ProjectsClient projectsClient;

        public ProjectsAPI(ProjectsClient projectsClient)
        {
            this.projectsClient = projectsClient ?? throw new ArgumentNullException(nameof(projectsClient));
        }

        public async Task<Project> AddAsync(string projectId)
        {
            return await Task.Run(async () =>
            {
                // Lists the projects visible through one region to learn which Connect region the
                // requested project belongs to.
                Func<ScanDataProjectRegion, Task<IEnumerable<Project>>> getProjects = (region) => projectsClient.GetItem<IEnumerable<Project>>(new Uri("projects", UriKind.Relative), region.SdsBaseUrl);

                IEnumerable<Project> projects = await this.projectsClient.RunUsingAnyRegion(getProjects);
                // SingleOrDefault throws if two listed projects share the same id.
                var currentProject = projects.SingleOrDefault(m => m.Id == projectId);
                var projectTenancyCreationReq = new ProjectTenancyCreationRequest
                {
                    ProjectId = projectId,
                    ProjectLocation = currentProject.ConnectRegion
                };

                // Posts the tenancy request to the SdsBaseUrl of the region carrying the project's
                // ConnectRegion; the client throws InvalidOperationException if no known region
                // has that value.
                var project = await projectsClient.RunUsingAnyRegion((region) => projectsClient.PostItem<ProjectTenancyCreationRequest, Project>(new Uri("projects", UriKind.Relative), projectTenancyCreationReq, region.SdsBaseUrl),
                    currentProject.ConnectRegion); // Limit to the only region where the project exists

                // Caches the project's region so later calls by project id resolve it without the
                // global lookup.
                await projectsClient.UpdateRegionByProjectId(projectId, currentProject.ConnectRegion);

                return project;
            });
        }

        public async Task<Project> GetAsync(string projectId)
        {
            return await Task.Run(async () =>
            {
                Func<ScanDataProjectRegion, Task<Project>> getProject = (region) => projectsClient.GetItem<Project>(new Uri($"projects/{projectId}", UriKind.Relative), region.SdsBaseUrl);
                // Takes the region from the per-project cache or the global lookup; null comes
                // back when that lookup answers NotFound or when the regional GET itself yields
                // null.
                var project = await this.projectsClient.RunUsingRegionByProjectId(getProject, projectId);
                if (project == null)
                {
                    // Fallback: search the project list of the first region the client returns and
                    // match on Id.
                    Func<ScanDataProjectRegion, Task<IEnumerable<Project>>> getProjects = (region) => projectsClient.GetItem<IEnumerable<Project>>(new Uri("projects", UriKind.Relative), region.SdsBaseUrl); ;
                    IEnumerable<Project> projects = await this.projectsClient.RunUsingAnyRegion(getProjects);
                    return projects.SingleOrDefault(m => m.Id == projectId);
                }

                return project;
            });
        }

        public async Task<IEnumerable<Project>> ListAsync(string nameLike = null)
        {
            // For example "abc" gives "projects/?nameLike=abc", while null or empty gives plain
            // "projects/".
            string nameFilter = string.IsNullOrEmpty(nameLike) ? string.Empty : $"?nameLike={nameLike}";

            Func<ScanDataProjectRegion, Task<IEnumerable<Project>>> listProjects = (region) => projectsClient.GetItem<IEnumerable<Project>>(new Uri($"projects/{nameFilter}", UriKind.Relative), region.SdsBaseUrl);

            return await this.projectsClient.RunUsingAnyRegion(listProjects);
        }

        public async Task<bool> RemoveAsync(string projectId)
        {
            // A null result, which comes back when the global lookup finds no project, counts as
            // a failed delete.
            var result = await projectsClient.RunUsingRegionByProjectId((region) => projectsClient.DeleteItemResult(new Uri($"projects/{projectId}", UriKind.Relative), region.SdsBaseUrl), projectId);
            if (result?.StatusCode == HttpStatusCode.OK)
            {
                // Forgets the cached region so a later call for this id repeats the global lookup.
                projectsClient.ClearRegionByProjectId(projectId);
                return true;
            }

            return false;
        }

        public async Task<UserValidity> IsUserAuthorized(string projectId)
        {
            return await Task.Run(async () =>
            {
                // Dummy point cloud id: the request only serves as a permission probe, so its
                // returned string is discarded.
                const string fakepointcloudid = "fakepointcloudid";
                try
                {
                    // Posts false to the upload-parameters endpoint; any reply that does not throw
                    // means the caller is authorized.
                    string _ = await projectsClient.RunUsingRegionByProjectId((regionInfo) => projectsClient.PostItem<bool, string>(new Uri($"projects/{projectId}/pointclouds/{fakepointcloudid}/uploadParameters", UriKind.Relative), false, regionInfo.SdsBaseUrl), projectId);
                    return UserValidity.Valid;
                }
                catch (Exception e)
                {
                    // Reads the exception message as a JSON error body and takes the first error
                    // whose Type is "UserValidity".
                    var error = JsonConvert.DeserializeObject<ErrorContent>(e.Message, DeserializerSettings);
                    var validity = error?.Errors?.Where(info => info.Type == nameof(UserValidity)).FirstOrDefault();
                    if (validity != null)
                    {
                        // The title is matched against the enum names ignoring case, so
                        // "licenserequired" maps to LicenseRequired.
                        if (string.Compare(validity.Title, UserValidity.LicenseRequired.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                            return UserValidity.LicenseRequired;

                        if (string.Compare(validity.Title, UserValidity.AdminRoleRequired.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                            return UserValidity.AdminRoleRequired;
                    }
                }

                // Reached when the error has no UserValidity entry or an unrecognized title, and
                // such failures still report Valid.
                return UserValidity.Valid;
            });
        }

        public async Task<ProjectQuota> GetQuotaAsync(string projectId)
        {
            return await Task.Run(async () =>
            {
                Func<ScanDataProjectRegion, Task<ProjectQuota>> getQuota = (region) => projectsClient.GetItem<ProjectQuota>(new Uri($"projects/{projectId}/quota", UriKind.Relative), region.SdsBaseUrl);
                // The quota is read from the project's own region, and a NotFound from the global
                // lookup yields null.
                return await this.projectsClient.RunUsingRegionByProjectId(getQuota, projectId);
            });
        }

        /// <summary>
        /// Builds fresh settings on each access: nulls in the payload are skipped and dictionary
        /// keys keep their original spelling.
        /// </summary>
        private JsonSerializerSettings DeserializerSettings
        {
            get
            {
                return new JsonSerializerSettings
                {
                    Formatting = Formatting.None,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    NullValueHandling = NullValueHandling.Ignore,
                    ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver
                    {
                        NamingStrategy = new Newtonsoft.Json.Serialization.DefaultNamingStrategy
                        {
                            ProcessDictionaryKeys = false
                        }
                    }
                };
            }
        }
    }
}
