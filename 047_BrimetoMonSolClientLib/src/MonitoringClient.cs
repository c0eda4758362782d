/*
 * Calls a set of remote monitoring web services over HTTP for callers that hold an external
 * project id and a bearer token. Most public methods first turn that id into a project record
 * through GetProjectAsync, which caches it. They then build a URL from one of the configured
 * service base URLs plus the project's TenantId and Id, send the request through the injected HTTP
 * client with the token passed through GetBearerWithPrefix, and map the reply to a DTO with
 * AutoMapper. Optional progress events are raised at fixed percentages around these steps.
 * Threshold methods convert between per-point DTOs and per-component server records by hand, and
 * the web URL methods pack a redirect target as Base64 JSON.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.HttpApiClient;
using System.Runtime;
using System.Linq;
using System.Collections.Generic;
using Brimeto.MonSol.ClientLib.Model;
using AutoMapper;
using Newtonsoft.Json;
using Brimeto.MonSol.ClientLib.Caching;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.MonSol.ClientLib.DTO;
using System.Text;
using Brimeto.MonSol.ClientLib.Helpers;
using System.IO;

namespace Brimeto.MonSol.ClientLib
{
    /// <summary>
    /// Holds only read-only injected collaborators and keeps no per-call state, so data moves
    /// through parameters; the injected cache is the only state shared between calls.
    /// </summary>
    internal class MonitoringClient : IMonitoringClient
    {
        /// <summary>
        /// Threshold evaluation goes to _DisplacementEvaluator; the other fields supply HTTP
        /// transport, DTO mapping, service base URLs, a keyed cache and the library's own assembly
        /// version.
        /// </summary>
        private readonly IDisplacementEvaluator _DisplacementEvaluator;
        private readonly IHttpApiClient _HttpApiClient;
        private readonly IMapper _Mapper;
        private readonly IMonitoringConfigurationProvider _MonitoringConfigurationProvider;
        private readonly ICache _Cache;
        private readonly IAssemblyProvider _AssemblyProvider;

        /// <summary>
        /// Only stores the dependencies and checks none of them for null, so a missing one shows up
        /// as a NullReferenceException in the first method that uses it.
        /// </summary>
        internal MonitoringClient(IHttpApiClient httpApiClient,
            IMonitoringConfigurationProvider monitoringConfigurationProvider,
            IDisplacementEvaluator displacementEvaluator,
            IMapper mapper,
            ICache cache,
            IAssemblyProvider assemblyProvider)
        {
            _MonitoringConfigurationProvider = monitoringConfigurationProvider;
            _HttpApiClient = httpApiClient;
            _DisplacementEvaluator = displacementEvaluator;
            _Mapper = mapper;
            _Cache = cache;
            _AssemblyProvider = assemblyProvider;
        }

        /// <summary>
        /// Turns an external project id into the monitoring project record, reading the cache
        /// first. The cache key holds only the id, so every caller asking for the same id within
        /// the cache lifetime gets the same record, whatever token it passes. On a miss the record
        /// is fetched from the admin service's federation endpoint, and only a non-null result is
        /// cached, so an unknown id is fetched again on every call.
        /// </summary>
        internal async Task<ReadProject> GetProjectAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default)
        {
            // For example, id "abc" gives the key "Project_abc"; the token plays no part in the
            // key.
            var projectCacheKey = $"Project_{brimetoConnectProjectId}";
            var monitoringCloudProject = _Cache.Get<ReadProject>(projectCacheKey);
            if (monitoringCloudProject == null)
            {
                // If is not in the cache we will make the HTTP request and then write it to the cache for 300 seconds 
                var getProjectUrl = $"{_MonitoringConfigurationProvider.AdminServiceUrl}/api/federation/tc/projects/{brimetoConnectProjectId}";
                // The project lookup gets its own 150-second timeout, while most other calls here
                // use the plain options returned by AcceptAnySuccess.
                var options = _HttpApiClient.Options(o =>
                {
                    o.AcceptAnySuccess();
                    o.Timeout(TimeSpan.FromSeconds(150));
                });
                monitoringCloudProject = await _HttpApiClient.HttpGetAsync<ReadProject>(getProjectUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);
                // A null reply becomes an InvalidOperationException, so every method built on this
                // call can rely on a non-null project with TenantId and Id.
                if (monitoringCloudProject == null)
                {
                    throw new InvalidOperationException($"Project with id {brimetoConnectProjectId} does not exist in Brimeto Connect");
                }
                // Set only after the null check, so the cache never holds a missing project.
                _Cache.Set(projectCacheKey, monitoringCloudProject, 300);
            }

            return monitoringCloudProject;
        }

        /// <summary>
        /// Strips the prefix rather than adding it: every occurrence of "Bearer " is removed, so
        /// "Bearer abc" becomes "abc" and a bare token passes unchanged. The match is
        /// case-sensitive, so "bearer abc" is left as it is. A null token yields an empty string
        /// instead of throwing.
        /// </summary>
        private string GetBearerWithPrefix(string bearerToken)
        {
            if (bearerToken == null)
            {
                return string.Empty;
            }
            return bearerToken.Replace("Bearer ", string.Empty);
        }

        /// <summary>
        /// Encodes the text as UTF-8 before Base64, so non-ASCII characters in a redirect path
        /// survive; only the web URL builders at the end of the class use it.
        /// </summary>
        private string ToBase64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        /// <summary>
        /// Public entry for displacements: it resolves the project, then hands off to the private
        /// overload that fetches and maps. Progress goes 0, 20, 100, and the 100 is raised only
        /// after the mapping has finished.
        /// </summary>
        public async Task<IEnumerable<ReadDisplacementDto>> GetDisplacementsAsync(DateTime timestamp, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(20, "Loading displacements");

            var result = await GetDisplacementsAsync(timestamp, bearerToken, monitoringCloudProject, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return result;
        }

        /// <summary>
        /// Keeps the HTTP fetch and the AutoMapper step apart from the project lookup, and works
        /// with an already resolved project.
        /// </summary>
        private async Task<IEnumerable<ReadDisplacementDto>> GetDisplacementsAsync(DateTime timestamp, string bearerToken, ReadProject monitoringCloudProject, CancellationToken cancellationToken = default)
        {
            var displacements = await GetDisplacements(monitoringCloudProject, bearerToken, timestamp, cancellationToken);

            // AutoMapper turns the server records into the public DTO type; the mapping profile
            // itself is configured outside this class.
            return _Mapper.Map<IEnumerable<ReadDisplacementDto>>(displacements);
        }

        private async Task<IEnumerable<ReadDisplacement>> GetDisplacements(ReadProject monitoringCloudProject, string bearerToken, DateTime timestamp, CancellationToken cancellationToken = default)
        {
            // fromUtc and toUtc get the same instant, so the relative-observation endpoint is
            // asked for one point in time rather than a range; how the DateTime is formatted is up
            // to WebApiQueryStringBuilder.
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add("fromUtc", timestamp);
            queryString.Add("toUtc", timestamp);
            // The base is the monitoring service URL, followed by the tenant and project ids taken
            // from the resolved project.
            var webUrl = string.Format("{0}/api/tenants/{1}/projects/{2}/dataTypes/Coordinates/observations/relative", _MonitoringConfigurationProvider.MonitoringServiceUrl, monitoringCloudProject.TenantId, monitoringCloudProject.Id);
            var url = queryString.BuildUrl(webUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            return await _HttpApiClient.HttpGetAsync<IEnumerable<ReadDisplacement>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);
        }

        /// <summary>
        /// Decodes the bytes as UTF-8 JSON into an epoch file and splits its epochs into chunks of
        /// at most 200 points. Each chunk is PUT as its own epoch file with the original Version,
        /// and every returned observation is collected into one list. Malformed JSON throws from
        /// the deserializer before any network call, and a file whose Epochs is null fails inside
        /// SplitEpochsToChunks; IsValidEpochsJson can be called first to check the input.
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> UploadEpochsFileAsync(byte[] bytesArray, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            var jsonString = Encoding.UTF8.GetString(bytesArray);
            var epochs = JsonConvert.DeserializeObject<MonitoringEpochFile>(jsonString);
            // ToList gives the loop indexed access and a fixed chunk count.
            var epochsChunks = SplitEpochsToChunks(epochs.Epochs).ToList();

            // The project is resolved only after parsing, so a bad file is rejected without
            // touching the network.
            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);
            var webUrl = string.Format("{0}/api/tenants/{1}/projects/{2}/epochfiles", _MonitoringConfigurationProvider.MonitoringServiceUrl, monitoringCloudProject.TenantId, monitoringCloudProject.Id);
            // Each chunk PUT gets a 120-second timeout.
            var options = _HttpApiClient.Options(o =>
                {
                    o.AcceptAnySuccess();
                    o.Timeout(TimeSpan.FromSeconds(120));
                });

            var result = new List<ReadObservation>();
            var progress = 0;
            // Chunks are sent one after another and never in parallel, so the server receives them
            // in file order.
            for (int i = 0; i < epochsChunks.Count(); i++)
            {
                // Cancellation between chunks stops the loop without throwing, and the method
                // still returns the mapped observations from the chunks already uploaded;
                // cancellation during a PUT is left to the HTTP client.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                var chunk = epochsChunks[i];
                // Each chunk is wrapped in a fresh file object that carries the source file's
                // Version, so the server sees every chunk as a complete epoch file.
                var file = new MonitoringEpochFile { Epochs = chunk, Version = epochs.Version };
                var epochResult = await _HttpApiClient.HttpPutAsync<IEnumerable<ReadObservation>>(webUrl, file, GetBearerWithPrefix(bearerToken), options, cancellationToken);
                // List.AddRange throws ArgumentNullException if the HTTP client returns null for a
                // chunk, which ends the upload at that point.
                result.AddRange(epochResult);

                if (progressEvents != null)
                {
                    // Integer division sets the step: with 3 chunks each step adds 100 / 3 = 33,
                    // so the reports read 33, 66, 99. With more than 100 chunks the step is 0 and
                    // progress stays at 0.
                    progress = progress + (100 / epochsChunks.Count());
                    progressEvents.InvokeProgressChanged(progress, $"Uploading epochs chunks {i + 1}/{epochsChunks.Count()}");
                }
            }

            // Observations from all chunks are mapped together into coordinate DTOs in upload
            // order.
            return _Mapper.Map<IEnumerable<ReadCoordinateDto>>(result);
        }

        /// <summary>
        /// Regroups epochs so that no chunk holds more than 200 points in total. Each epoch's
        /// TimestampUtc and IsReferenceEpoch are copied onto new epoch objects, and its points are
        /// moved across in order. An epoch that does not fit is split, and its remaining points go
        /// into a new chunk under another copy of the same header. Example: epoch A with 150 points
        /// and epoch B with 100 give chunk 1 = A(150) + B(50) and chunk 2 = B(50).
        /// </summary>
        private List<List<MonitoringEpoch>> SplitEpochsToChunks(List<MonitoringEpoch> epochs)
        {
            int limit = 200;
            List<List<MonitoringEpoch>> result = new List<List<MonitoringEpoch>>();
            // Starting with one empty chunk means an empty epoch list still yields one chunk with
            // no epochs, so the upload loop sends one empty file.
            result.Add(new List<MonitoringEpoch>());
            for (int i = 0; i < epochs.Count(); i++)
            {
                // This check runs once per epoch, so a chunk that is already full at exactly 200
                // points gets a successor before the next epoch header is added, and no empty
                // header is left in the full chunk.
                if (result.Last().SelectMany(c => c.Points).Count() >= limit)
                {
                    result.Add(new List<MonitoringEpoch>());
                }

                // A header is added even for an epoch with zero points, so such an epoch is still
                // sent with an empty point list.
                result.Last().Add(new MonitoringEpoch { Points = new List<MonitoringEpochPointCoordinate>(), TimestampUtc = epochs[i].TimestampUtc, IsReferenceEpoch = epochs[i].IsReferenceEpoch });

                for (int j = 0; j < epochs[i].Points.Count(); j++)
                {
                    // The total is recounted over every epoch in the current chunk for each point,
                    // so the 200 limit applies to the whole chunk, not to each epoch.
                    if (result.Last().SelectMany(c => c.Points).Count() < limit)
                    {
                        result.Last().Last().Points.Add(epochs[i].Points[j]);
                    }
                    else
                    {
                        // On overflow a new chunk opens with another copy of the current epoch's
                        // header, so one source epoch can appear in several chunks, each with part
                        // of its points.
                        result.Add(new List<MonitoringEpoch>());
                        result.Last().Add(new MonitoringEpoch { Points = new List<MonitoringEpochPointCoordinate>(), TimestampUtc = epochs[i].TimestampUtc, IsReferenceEpoch = epochs[i].IsReferenceEpoch });
                        result.Last().Last().Points.Add(epochs[i].Points[j]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts any exception from the deserializer, and a missing or null Epochs, as invalid; an
        /// empty Epochs array counts as valid. A null string throws inside the deserializer, and
        /// the literal JSON null deserializes to null so the Epochs access throws; the catch turns
        /// both into false.
        /// </summary>
        public bool IsValidEpochsJson(string jsonString)
        {
            try
            {
                var epochs = JsonConvert.DeserializeObject<MonitoringEpochFile>(jsonString);
                if (epochs.Epochs == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only .job and .jxl are accepted, compared case-sensitively with the result of
        /// Path.GetExtension, so "survey.JXL" or a name with no extension is rejected before any
        /// network call. After the project lookup the bytes are stored as a project file under a
        /// fixed file type, and the new file's ID is then posted to the position service's
        /// fileprocesses endpoint to start processing.
        /// </summary>
        public async Task UploadBrimetoAccessFileAsync(string fileName, byte[] bytesArray, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            var extension = Path.GetExtension(fileName);
            if (extension != ".job" && extension != ".jxl")
            {
                throw new InvalidOperationException("Brimeto access upload supports only .job and .jxl files");
            }

            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(30, "Uploading file");

            // UploadProjectFileAsync creates the file record and uploads the bytes, and the record
            // it returns supplies the ID that the processing request needs, so these two steps
            // cannot be swapped.
            var file = await UploadProjectFileAsync(fileName, bytesArray, "BrimetoAccessJXL", monitoringCloudProject, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(60, "Processing JXL");

            // This call goes to the position service base URL, not the monitoring or assets
            // services used for the upload.
            var url = $"{_MonitoringConfigurationProvider.PositionServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/fileprocesses";
            var options = _HttpApiClient.AcceptAnySuccess();
            // The body is a one-element array holding the file ID. The call passes default rather
            // than cancellationToken, so cancelling does not stop this request once the upload has
            // finished.
            await _HttpApiClient.HttpPostAsync<object>(url, new string[] { file.ID }, GetBearerWithPrefix(bearerToken), options, default);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Stores the bytes as a new ProjectReportLogo file and leaves earlier ones in place;
        /// GetReportLogoFileAsync returns the newest by creation date, so a new upload becomes the
        /// logo that is read back.
        /// </summary>
        public async Task UploadReportLogoFileAsync(string fileName, byte[] bytesArray, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(30, "Uploading file");

            await UploadProjectFileAsync(fileName, bytesArray, "ProjectReportLogo", monitoringCloudProject, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        public async Task<ReadProjectFileDto> GetReportLogoFileAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(30, "Listing files");

            // Page size 1, sorted newest first, so only the most recently created logo file comes
            // back.
            var projectFiles = await GetLatestProjectFilesAsync("ProjectReportLogo", 1, monitoringCloudProject, bearerToken, cancellationToken);
            progressEvents?.InvokeProgressChanged(100, "Finished");
            // No logo file gives null instead of an exception.
            var latestProjectFile = projectFiles.FirstOrDefault();
            if (latestProjectFile == null)
            {
                return null;
            }
            // The raw file record, including whatever the server put in it, is mapped to the
            // public DTO.
            return _Mapper.Map<ReadProjectFileDto>(latestProjectFile);
        }

        public async Task RemoveReportLogoFileAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(30, "Removing files");

            // Up to 9999 logo files are listed newest first and each is removed by its own DELETE,
            // one after another; any beyond that count stay in place.
            var existingFiles = await GetLatestProjectFilesAsync("ProjectReportLogo", 9999, monitoringCloudProject, bearerToken, cancellationToken);
            foreach (var file in existingFiles)
            {
                // An exception from one delete ends the loop, so the files after it are kept.
                await DeleteProjectFileAsync(file.ID, monitoringCloudProject, bearerToken, cancellationToken);
            }

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Posts only the name to the tunnels endpoint and maps the object the server returns,
        /// including the id it assigned.
        /// </summary>
        public async Task<ReadTunnelObjectDto> CreateTunnelMonitoringObject(string name, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Creating tunnel monitoring object");

            var arg = new CreateTunnelMonitoringObject
            {
                Name = name
            };
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnels";
            var options = _HttpApiClient.AcceptAnySuccess();
            var response = await _HttpApiClient.HttpPostAsync<ReadTunnelObject>(webApiUrl, arg, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Tunnel monitoring object is created");

            return _Mapper.Map<ReadTunnelObjectDto>(response);
        }

        public async Task<ReadTunnelStationObjectDto> CreateTunnelStationMonitoringObject(double position, long tunnelObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Creating station monitoring object");

            // position.ToString() uses the current culture's number format, so 12.5 can become
            // "Station(12.5) " or "Station(12,5) " depending on the machine, and the name ends
            // with a space.
            var arg = new CreateTunnelStationMonitoringObject
            {
                Name = "Station(" + position.ToString() + ") ",
                Position = position,
                ParentTunnelObjectId = tunnelObjectId
            };
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnelstations";
            var options = _HttpApiClient.AcceptAnySuccess();
            var response = await _HttpApiClient.HttpPostAsync<ReadTunnelStationObject>(webApiUrl, arg, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Monitoring object is created");

            return _Mapper.Map<ReadTunnelStationObjectDto>(response);
        }

        /// <summary>
        /// The tunnel, monitoring object and station deletions differ only in the path segment
        /// (tunnels, monitoringobjects or tunnelstations) followed by the id; each makes one DELETE
        /// after the project lookup.
        /// </summary>
        public async Task DeleteTunnelMonitoringObject(long objectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Deleting tunnel monitoring object");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnels/{objectId}";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Tunnel object is deleted");
        }

        public async Task DeleteMonitoringObject(long objectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Deleting monitoring object");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/monitoringobjects/{objectId}";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Object is deleted");
        }

        public async Task DeleteStationMonitoringObject(long stationObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Deleting station monitoring object");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnelstations/{stationObjectId}";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Monitoring object is deleted");
        }

        /// <summary>
        /// PageSize 99999 fetches the objects in one request, and only the PageContent of that
        /// single page is returned, so objects past the page size would not appear.
        /// </summary>
        public async Task<IEnumerable<ReadMonitoringObjectDto>> GetMonitoringObjects(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            // No page number is set, so the query carries whatever Paginator uses as its default
            // page.
            var filter = new Paginator
            {
                PageSize = 99999
            };
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add(filter);

            progressEvents?.InvokeProgressChanged(50, "Loading objects");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/monitoringobjects";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjects = await _HttpApiClient.HttpGetAsync<PaginationResult<ReadMonitoringObject>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return _Mapper.Map<IEnumerable<ReadMonitoringObjectDto>>(webApiMonitoringObjects.PageContent);
        }

        /// <summary>
        /// Uses the same single large page as GetMonitoringObjects, here against the tunnels list.
        /// </summary>
        public async Task<IEnumerable<ReadTunnelObjectDto>> GetTunnelMonitoringObjects(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var filter = new Paginator
            {
                PageSize = 99999
            };
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add(filter);

            progressEvents?.InvokeProgressChanged(50, "Loading objects");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnels";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjects = await _HttpApiClient.HttpGetAsync<PaginationResult<ReadTunnelObject>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return _Mapper.Map<IEnumerable<ReadTunnelObjectDto>>(webApiMonitoringObjects.PageContent);
        }

        /// <summary>
        /// Uses the same single large page, against the tunnelstations list.
        /// </summary>
        public async Task<IEnumerable<ReadTunnelStationObjectDto>> GetTunnelStationMonitoringObjects(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var filter = new Paginator
            {
                PageSize = 99999
            };
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add(filter);

            progressEvents?.InvokeProgressChanged(50, "Loading objects");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnelstations";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjects = await _HttpApiClient.HttpGetAsync<PaginationResult<ReadTunnelStationObject>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return _Mapper.Map<IEnumerable<ReadTunnelStationObjectDto>>(webApiMonitoringObjects.PageContent);
        }

        /// <summary>
        /// Reads the link tree under the parent relation of the given object. Progress stops at 50
        /// because this method raises no completion event.
        /// </summary>
        public async Task<IEnumerable<ReadMonitoringObjectLinkDto>> GetMonitoringObjectChildren(long parentObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Loading objects");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/monitoringobjects/{parentObjectId}/relationtypes/parent/tree/links";
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjects = await _HttpApiClient.HttpGetAsync<IEnumerable<ReadMonitoringObjectLink>>(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            return _Mapper.Map<IEnumerable<ReadMonitoringObjectLinkDto>>(webApiMonitoringObjects);
        }

        /// <summary>
        /// Each sensor id becomes one link record, and the whole set goes in a single PUT to the
        /// object's linked-sensors endpoint. The server's linked-sensor records are mapped to point
        /// DTOs.
        /// </summary>
        public async Task<IEnumerable<ReadMonitoringObjectLinkedPointsDto>> LinkPointsToMonitoringObject(IEnumerable<int> sensorIds, long monitoringObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(10, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            // The Select is not materialized here, so the link records are built whenever the body
            // is enumerated.
            var observationsToLink = sensorIds.Select(sensorId => new CreateMonitoringObjectSensorLink
            {
                SensorId = sensorId
            });

            progressEvents?.InvokeProgressChanged(50, "Linking sensors");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/monitoringobjects/{monitoringObjectId}/sensors/linked";
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiReadMonitoringObjectLinkedSensor = await _HttpApiClient.HttpPutAsync<IEnumerable<ReadMonitoringObjectLinkedSensor>>(webApiUrl, observationsToLink, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Linking sensors finished");
            return _Mapper.Map<IEnumerable<ReadMonitoringObjectLinkedPointsDto>>(webApiReadMonitoringObjectLinkedSensor);
        }

        /// <summary>
        /// Mirrors LinkPointsToMonitoringObject: the same endpoint is called with DELETE and a body
        /// of sensor id records.
        /// </summary>
        public async Task UnlinkPointsFromMonitoringObject(IEnumerable<int> sensorIds, long monitoringObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(10, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var observationsToUnlink = sensorIds.Select(sensorId => new DeleteMonitoringObjectSensorLink
            {
                SensorId = sensorId
            });

            progressEvents?.InvokeProgressChanged(50, "Unlinking sensors");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/monitoringobjects/{monitoringObjectId}/sensors/linked";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, observationsToUnlink, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Unlinking sensors finished");
        }

        /// <summary>
        /// Unlike the other project-bound methods, this takes the monitoring project id and tenant
        /// id directly and skips GetProjectAsync, so it makes exactly one request. The PUT body is
        /// an empty CreateMonitoringObjectLink; parent and child are named only by the URL path.
        /// </summary>
        public async Task<ReadMonitoringObjectLinkDto> SetMonitoringObjectParent(long monitoringObjectId, long parentMonitoringObjectId, int monitoringCloudProjectId, string monitoringCloudTenantId, string bearerToken, CancellationToken cancellationToken = default)
        {
            var chouldSet = new CreateMonitoringObjectLink();
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudTenantId}/projects/{monitoringCloudProjectId}/monitoringobjects/{parentMonitoringObjectId}/relationtypes/Parent/monitoringobjects/{monitoringObjectId}/linked";
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiResult = await _HttpApiClient.HttpPutAsync<ReadMonitoringObjectLink>(webApiUrl, chouldSet, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            return _Mapper.Map<ReadMonitoringObjectLinkDto>(webApiResult);
        }

        /// <summary>
        /// Sends all coordinates in one POST with includeDisplacements=false and maps the returned
        /// observations to coordinate DTOs.
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> CreateOrUpdateCoordinatesAsync(IEnumerable<CreateCoordinatesDto> observations, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            // The input is materialized once so that the NaN clean-up and the POST work on the
            // same objects; with a lazy source that builds new items on each enumeration, the
            // changes would be lost. The replacements below also change the caller's objects.
            observations = observations.ToList();
            foreach (var item in observations)
            {
                // The pattern only matches a non-null value that is NaN; null and finite values
                // pass unchanged, so the request carries null instead of NaN.
                if (item.Northing is double a && double.IsNaN(a))
                {
                    item.Northing = null;
                }

                if (item.Easting is double b && double.IsNaN(b))
                {
                    item.Easting = null;
                }

                if (item.Elevation is double c && double.IsNaN(c))
                {
                    item.Elevation = null;
                }
            }

            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var queryString = new WebApiQueryStringBuilder();
            // The flag is sent as the string "false" in the query.
            queryString.Add("includeDisplacements", "false");

            progressEvents?.InvokeProgressChanged(0, "Uploading coordinates");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/dataTypes/coordinates/observations";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            // The cleaned list, not the original enumerable, is sent as the body.
            IEnumerable<ReadObservation> webApiCreateOrUpdateObservations = await _HttpApiClient.HttpPostAsync<IEnumerable<ReadObservation>>(url, observations, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, $"Finished ");

            return _Mapper.Map<IEnumerable<ReadCoordinateDto>>(webApiCreateOrUpdateObservations);
        }

        /// <summary>
        /// Resolves the project, checks cancellation once before downloading, then fetches
        /// coordinate observations in the optional UTC range and maps them.
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> GetCoordinateObservations(string brimetoConnectProjectId, string bearerToken, DateTime? fromUtc, DateTime? toUtc, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            // An explicit check is needed here because GetProjectAsync can return from the cache
            // without looking at the token.
            HandleCancelationAndThrowOperationCanceledException(cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Loading observations");

            var observations = await GetCoordinateObservations(bearerToken, fromUtc, toUtc, monitoringCloudProject.TenantId, monitoringCloudProject.Id.ToString(), cancellationToken);

            // Count() enumerates the downloaded observations once for the message, before they are
            // mapped.
            progressEvents?.InvokeProgressChanged(100, $"Observations download finished. Downloaded {observations.Count()} observations");

            return _Mapper.Map<IEnumerable<ReadCoordinateDto>>(observations);
        }

        /// <summary>
        /// All deletions go in one DELETE whose body is the list of DTOs, on the same coordinates
        /// observations path the upload uses.
        /// </summary>
        public async Task DeleteCoordinatesAsync(IEnumerable<DeleteCoordinatesDto> observationsToDelete, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(40, "Deleting observations");

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/dataTypes/coordinates/observations";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, observationsToDelete, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Sends one DELETE to the sensors collection with DeletionType NoCoordinateObservations in
        /// the body; which sensors match is decided by the server.
        /// </summary>
        public async Task DeleteAllPointsWithoutObservationsAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var options = _HttpApiClient.AcceptAnySuccess();
            var deleteOptions = new SensorDeleteArgs
            {
                DeletionType = "NoCoordinateObservations"
            };
            var url = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/sensors";
            await _HttpApiClient.HttpDeleteAsync(url, deleteOptions, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Deletes sensors one request at a time in input order; an exception from one DELETE stops
        /// the loop and leaves the later ids in place.
        /// </summary>
        public async Task DeletePointAsync(IEnumerable<int> pointsCloudIdsToDelete, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            // The input is enumerated here and again by the foreach, so a lazy sequence is
            // evaluated twice.
            var observationsToDeleteCount = pointsCloudIdsToDelete.Count();
            // Progress shares 80 points across the deletions by integer division: 3 ids give a
            // step of 26 and reports of 0, 26 and 52 before the final 100. More than 80 ids give a
            // step of 0, and an empty input skips both the division and the loop.
            var progressStep = observationsToDeleteCount > 0 ? 80 / observationsToDeleteCount : 0;
            var index = 0;
            var options = _HttpApiClient.AcceptAnySuccess();
            foreach (var sensorId in pointsCloudIdsToDelete)
            {
                progressEvents?.InvokeProgressChanged(index * progressStep, "Deleting sensor");

                var url = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/sensors/{sensorId}";
                await _HttpApiClient.HttpDeleteAsync(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);
                index++;
            }

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Lists the project's sensors through ListSensorsAsync and maps them to point DTOs.
        /// </summary>
        public async Task<IEnumerable<ReadPointDto>> GetPointsAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(40, "Loading points");

            var pointsResult = await ListSensorsAsync(monitoringCloudProject, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
            return _Mapper.Map<IEnumerable<ReadPointDto>>(pointsResult);
        }

        /// <summary>
        /// Requests one page of up to 99999 sensors and returns only its PageContent.
        /// GetLatestThresholdsAsync also uses it to match point names to sensor ids.
        /// </summary>
        private async Task<IEnumerable<ReadSensor>> ListSensorsAsync(ReadProject monitoringCloudProject, string bearerToken, CancellationToken cancellationToken = default)
        {
            var filter = new Paginator
            {
                PageSize = 99999
            };
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add(filter);

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/sensors";

            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiSensors = await _HttpApiClient.HttpGetAsync<PaginationResult<ReadSensor>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            return webApiSensors.PageContent;
        }

        /// <summary>
        /// Both range bounds are nullable and passed to the query builder as they are; how a null
        /// bound appears in the URL is decided by WebApiQueryStringBuilder.
        /// </summary>
        private async Task<IEnumerable<ReadObservation>> GetCoordinateObservations(string bearerToken, DateTime? fromUtc, DateTime? toUtc, string monitoringCloudTenantId, string monitoringCloudProjectId, CancellationToken cancellationToken = default)
        {
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add("fromUtc", fromUtc);
            queryString.Add("toUtc", toUtc);
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudTenantId}/projects/{monitoringCloudProjectId}/dataTypes/Coordinates/observations";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            var observations = await _HttpApiClient.HttpGetAsync<IEnumerable<ReadObservation>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            return observations;
        }

        /// <summary>
        /// Throws OperationCanceledException carrying the token once cancellation was requested; a
        /// default token can never be cancelled, so it always passes.
        /// </summary>
        private void HandleCancelationAndThrowOperationCanceledException(CancellationToken token)
        {
            if (token != default(CancellationToken) && token.IsCancellationRequested)
            {
                throw new OperationCanceledException(token);
            }
        }

        /// <summary>
        /// Two steps whose order matters. A POST to the project assets service creates the file
        /// record and returns an UploadUrl, then the raw bytes are PUT to that URL. The second call
        /// carries neither the bearer token nor the cancellation token, and a failure there leaves
        /// the record from the first call in place.
        /// </summary>
        internal async Task<ReadProjectFile> UploadProjectFileAsync(string fileName, byte[] bytesArray, string monitoringFileType, ReadProject monitoringCloudProject, string bearerToken, CancellationToken cancellationToken)
        {
            var options = _HttpApiClient.AcceptAnySuccess();

            var webApiUrl = $"{_MonitoringConfigurationProvider.ProjectAssetsServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/files";
            var arg = new CreateProjectFile
            {
                FileType = monitoringFileType,
                FileName = fileName
            };
            var projectFile = await _HttpApiClient.HttpPostAsync<ReadProjectFile>(webApiUrl, arg, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            // The PUT goes to the returned UploadUrl as given, not to a URL built from the
            // configured service base.
            await _HttpApiClient.HttpPutAsync(projectFile.UploadUrl, new HttpCallByteArrayContent(bytesArray), options);

            return projectFile;
        }

        /// <summary>
        /// Adds the paginator, then each filter property as a filter.* query parameter. The filter
        /// itself must not be null because every property is read.
        /// </summary>
        internal async Task<PaginationResult<ReadProjectFile>> GetProjectFilesAsync(Paginator paginator, ProjectFileQueryFilter filter, ReadProject monitoringCloudProject, string bearerToken, CancellationToken cancellationToken)
        {
            var queryString = new WebApiQueryStringBuilder();
            queryString.Add(paginator);

            queryString.Add("filter.referenceId", filter.ReferenceId);
            queryString.Add("filter.referenceUUID", filter.ReferenceUUID);
            queryString.Add("filter.createdFromUtc", filter.CreatedFromUtc);
            queryString.Add("filter.createdToUtc", filter.CreatedToUtc);
            queryString.Add("filter.fileName", filter.FileName);
            queryString.Add("filter.fileType", filter.FileType);

            var webApiUrl = $"{_MonitoringConfigurationProvider.ProjectAssetsServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/files";
            var url = queryString.BuildUrl(webApiUrl);
            var options = _HttpApiClient.AcceptAnySuccess();
            return await _HttpApiClient.HttpGetAsync<PaginationResult<ReadProjectFile>>(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);
        }

        /// <summary>
        /// Lists files of one type sorted by creation date, newest first, and returns the first
        /// page of at most maxCount entries.
        /// </summary>
        internal async Task<IEnumerable<ReadProjectFile>> GetLatestProjectFilesAsync(string monitoringFileType, int maxCount, ReadProject monitoringCloudProject, string bearerToken, CancellationToken cancellationToken = default)
        {
            // The sort key is the enum member's name as text, so renaming CreatedDateUTC would
            // change the query sent.
            var paginator = new Paginator
            {
                SortBy = ProjectFileSortBy.CreatedDateUTC.ToString(),
                Descending = true,
                PageSize = maxCount
            };
            var filter = new ProjectFileQueryFilter
            {
                FileType = monitoringFileType
            };

            var files = await GetProjectFilesAsync(paginator, filter, monitoringCloudProject, bearerToken, cancellationToken);

            return files.PageContent;
        }

        /// <summary>
        /// Deletes one project file by its id on the project assets service.
        /// </summary>
        internal async Task DeleteProjectFileAsync(string projectFileId, ReadProject monitoringCloudProject, string bearerToken, CancellationToken cancellationToken = default)
        {
            var url = $"{_MonitoringConfigurationProvider.ProjectAssetsServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/files/{projectFileId}";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(url, GetBearerWithPrefix(bearerToken), options, cancellationToken);
        }

        /// <summary>
        /// The project id travels inside CreateDisplacementReportPreview, and the URL carries only
        /// the tenant. The reports service gets a 300-second timeout, and the response bytes are
        /// returned unchanged.
        /// </summary>
        public async Task<byte[]> GetDisplacementPdfReport(CreateDisplacementReportArgs args, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var project = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var createArgs = new CreateDisplacementReportPreview(project.Id.ToString(), args);

            progressEvents?.InvokeProgressChanged(40, "Generating report");

            var url = _MonitoringConfigurationProvider.ReportsServiceUrl + "/api/tenants/" + project.TenantId + "/reports/preview/file";
            var options = _HttpApiClient.Options(o =>
            {
                o.AcceptAnySuccess();
                o.Timeout(TimeSpan.FromSeconds(300));
            });
            // The reply is read as raw bytes rather than deserialized, so the report content is
            // never parsed here.
            var response = await _HttpApiClient.HttpPostContentByteArrayAsync(url, createArgs, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return response.DataBytes;
        }

        /// <summary>
        /// Reads all project settings from the admin service and takes the first whose SettingType
        /// equals the fixed type. Its Value holds JSON that is deserialized into the settings DTO;
        /// no matching setting gives null.
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> GetMonitoringProjectCYRAREXSettings(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Getting settings");

            var webApiUrl = $"{_MonitoringConfigurationProvider.AdminServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/settings";
            var options = _HttpApiClient.AcceptAnySuccess();
            var project = await _HttpApiClient.HttpGetAsync<IEnumerable<ReadMonitoringProjectSetting>>(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            // A match is by exact, case-sensitive string equality on SettingType.
            var setting = project.FirstOrDefault(s => s.SettingType == "CYRAREXMonitoringProject");
            return setting is null ? null : JsonConvert.DeserializeObject<CYRAREXMonitoringProjectSettingsDto>(setting.Value);
        }

        /// <summary>
        /// Stores the settings as one JSON string and deserializes the Value from the reply, so the
        /// caller gets the settings as the server stored them.
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> SetMonitoringProjectCYRAREXSettings(CYRAREXMonitoringProjectSettingsDto settings, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(50, "Creating settings");

            // The settings are serialised to a JSON string under the fixed type
            // "CYRAREXMonitoringProject". The get call reads that same type back.
            var projectSettings = new SetMonitoringProjectSetting
            {
                SettingType = "CYRAREXMonitoringProject",
                Value = JsonConvert.SerializeObject(settings)
            };
            var webApiUrl = $"{_MonitoringConfigurationProvider.AdminServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/settings";
            var options = _HttpApiClient.AcceptAnySuccess();
            var project = await _HttpApiClient.HttpPutAsync<ReadMonitoringProjectSetting>(webApiUrl, projectSettings, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            return JsonConvert.DeserializeObject<CYRAREXMonitoringProjectSettingsDto>(project.Value);
        }

        /// <summary>
        /// Posts the telemetry items to the admin service without resolving a project; the reply is
        /// typed as observations and discarded.
        /// </summary>
        public async Task SendTelemetryRequest(IEnumerable<TelemetryRequestDto> telemetries, string bearerToken, CancellationToken cancellationToken)
        {
            var url = $"{_MonitoringConfigurationProvider.AdminServiceUrl}/api/telemetry/request";
            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpPostAsync<IEnumerable<ReadObservation>>(url, telemetries, GetBearerWithPrefix(bearerToken), options, cancellationToken);
        }

        /// <summary>
        /// Thresholds arrive as one record per sensor component, and grouping by SensorId turns
        /// them into one DTO per sensor. The Select is deferred, so the mapping runs each time the
        /// caller enumerates the result, after the 100 progress event.
        /// </summary>
        public async Task<IEnumerable<ReadStationPointThresholdsDto>> GetStationThresholdsAsync(long stationMonitoringObjectId, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var project = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(40, "Loading thresholds");

            // Get Thresholds
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{project.TenantId}/projects/{project.Id}/tunnelstations/{stationMonitoringObjectId}/sensors/components/thresholds";
            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjectSensorThresholds = await _HttpApiClient.HttpGetAsync<IEnumerable<MonitoringObjectSensorThreshold>>(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            var thresholds = webApiMonitoringObjectSensorThresholds
                .GroupBy(t => t.SensorId)
                .Select(group =>
                {
                    return _Mapper.Map<ReadStationPointThresholdsDto>(group.Select(g => g));
                });

            progressEvents?.InvokeProgressChanged(100, "Thresholds loaded");

            return thresholds;
        }

        /// <summary>
        /// Each input DTO expands through MapStationPointThresholds into up to three component
        /// records, and all are sent in one PUT. The reply is grouped by sensor again and mapped
        /// back lazily.
        /// </summary>
        public async Task<IEnumerable<ReadStationPointThresholdsDto>> CreateOrUpdateStationThresholds(IEnumerable<CreateStationPointThresholdDto> thresholds, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnelstations/sensors/components/thresholds";

            // An input whose three components are all null adds no records.
            var arg = thresholds.SelectMany(MapStationPointThresholds);

            progressEvents?.InvokeProgressChanged(40, "Updating thresholds");

            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiMonitoringObjectSensorThresholds = await _HttpApiClient.HttpPutAsync<IEnumerable<MonitoringObjectSensorThreshold>>(webApiUrl, (object)arg, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            // g.ToList() hands the mapper a list per sensor, while GetStationThresholdsAsync
            // passes a lazy selection; both map to one DTO per sensor.
            var result = webApiMonitoringObjectSensorThresholds
                .GroupBy(t => t.SensorId)
                .Select(g => _Mapper.Map<ReadStationPointThresholdsDto>(g.ToList()));

            progressEvents?.InvokeProgressChanged(100, "Finished");
            return result;
        }

        public async Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholdsAsync(IEnumerable<string> requestedPointsIds, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            progressEvents?.InvokeProgressChanged(40, "Loading thresholds");

            var result = await GetLatestThresholdsAsync(requestedPointsIds, bearerToken, monitoringCloudProject, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return result;
        }

        /// <summary>
        /// Fetches every dashboard threshold and every sensor of the project, keeps the sensors
        /// whose Name is in requestedPointsIds, and groups those sensors' thresholds into one DTO
        /// each, with PointId set to the name and SensorId to the id. Example: requesting "P1",
        /// where sensor P1 has ID 7, keeps the thresholds with SensorId 7. Other sensors'
        /// thresholds and names with no sensor are dropped without error.
        /// </summary>
        private async Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholdsAsync(IEnumerable<string> requestedPointsIds, string bearerToken, ReadProject monitoringCloudProject, CancellationToken cancellationToken = default)
        {
            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/dashboards/current/sensors/components/thresholds";
            var options = _HttpApiClient.AcceptAnySuccess();
            var result = await _HttpApiClient.HttpGetAsync<IEnumerable<SensorDataTypeComponentThreshold>>(webApiUrl, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            // The sensor list is a second request made after the thresholds arrive.
            var sensorsFromTheCloud = await ListSensorsAsync(monitoringCloudProject, bearerToken, cancellationToken);
            // Names match exactly and case-sensitively by string equality.
            var existingSensors = sensorsFromTheCloud.Where(es => requestedPointsIds.Contains(es.Name)).ToList();
            // The result is deferred, so the filtering and mapping run when the caller enumerates
            // it and again on each further enumeration.
            var thresholds = result
                .Where(t => existingSensors.Any(s => s.ID == t.SensorId))
                .GroupBy(t => t.SensorId)
                .Select(group =>
                {
                    var thresholdsDto = _Mapper.Map<ReadPointThresholdsDto>(group.Select(g => g));
                    // Single throws if two kept sensors share an ID, so sensor IDs must be unique
                    // in the listed page.
                    thresholdsDto.PointId = existingSensors.Single(s => s.ID == group.Key)?.Name;
                    thresholdsDto.SensorId = existingSensors.Single(s => s.ID == group.Key).ID;
                    return thresholdsDto;
                });
            return thresholds;
        }

        /// <summary>
        /// Hands the work to the injected evaluator without any HTTP call or project lookup.
        /// </summary>
        public ReadDisplacementSeverityDto Evaluate(ReadDisplacementDto displacement, ReadPointThresholdsDto thresholds)
        {
            return _DisplacementEvaluator.Evaluate(displacement, thresholds);
        }

        /// <summary>
        /// Station counterpart, passed to EvaluateStation.
        /// </summary>
        public ReadStationDisplacementSeverityDto EvaluateStationDisplacementServerity(ReadStationDisplacementDto displacement, ReadStationPointThresholdsDto thresholds)
        {
            return _DisplacementEvaluator.EvaluateStation(displacement, thresholds);
        }

        /// <summary>
        /// Each point DTO expands into up to five component records named Northing:rel,
        /// Easting:rel, Elevation:rel, d2D and d3D, and components left null are skipped. All go in
        /// one PUT to the dashboard thresholds endpoint, and the reply is grouped per sensor again,
        /// lazily.
        /// </summary>
        public async Task<IEnumerable<ReadPointThresholdsDto>> CreateOrUpdateThresholds(IEnumerable<CreatePointThresholdDto> thresholds, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/dashboards/current/sensors/components/thresholds";

            var arg = thresholds.SelectMany(MapPointThresholds);

            progressEvents?.InvokeProgressChanged(40, "Updating thresholds");

            var options = _HttpApiClient.AcceptAnySuccess();
            var webApiSensorDataTypeComponentThresholds = await _HttpApiClient.HttpPutAsync<IEnumerable<SensorDataTypeComponentThreshold>>(webApiUrl, (object)arg, GetBearerWithPrefix(bearerToken), options, cancellationToken);
            var result = webApiSensorDataTypeComponentThresholds
                .GroupBy(t => t.SensorId)
                .Select(g => _Mapper.Map<ReadPointThresholdsDto>(g.ToList()));

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return result;
        }

        /// <summary>
        /// Delete flags expand into records that carry only a name and a sensor id. The names match
        /// those written by MapPointThresholds, which is what lets a delete target an existing
        /// threshold.
        /// </summary>
        public async Task DeleteThresholds(IEnumerable<DeletePointThresholdsDto> thresholdsToDelete, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/dashboards/current/sensors/components/thresholds";

            var thresholdsToDeleteCloud = thresholdsToDelete.SelectMany(MapPointThresholdsToDelete);

            progressEvents?.InvokeProgressChanged(40, "Deleting thresholds");

            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, thresholdsToDeleteCloud, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Station deletions use the station thresholds path and name the station through
        /// MonitoringObjectId, which is set from StationId.
        /// </summary>
        public async Task DeleteStationPointThresholds(IEnumerable<DeleteStationPointThresholdsDto> thresholdsToDelete, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var webApiUrl = $"{_MonitoringConfigurationProvider.MonitoringServiceUrl}/api/tenants/{monitoringCloudProject.TenantId}/projects/{monitoringCloudProject.Id}/tunnelstations/sensors/components/thresholds";

            var thresholdsToDeleteCloud = thresholdsToDelete.SelectMany(MapStationPointThresholdsToDelete);

            progressEvents?.InvokeProgressChanged(40, "Deleting thresholds");

            var options = _HttpApiClient.AcceptAnySuccess();
            await _HttpApiClient.HttpDeleteAsync(webApiUrl, thresholdsToDeleteCloud, GetBearerWithPrefix(bearerToken), options, cancellationToken);

            progressEvents?.InvokeProgressChanged(100, "Finished");
        }

        /// <summary>
        /// Component names come from nameof, so the names sent are Offset, Vertical and Station.
        /// Renaming those DTO properties would change them and break the match with
        /// MapStationPointThresholdsToDelete, which uses fixed strings.
        /// </summary>
        private IEnumerable<MonitoringObjectSensorThreshold> MapStationPointThresholds(CreateStationPointThresholdDto source)
        {
            var list = new List<MonitoringObjectSensorThreshold>();
            // using local mapping method to avoid generic class error inside the automapper
            var offsetThreshold = MapStationThresholds(source.Offset, nameof(source.Offset), source.SensorId, source.MonitoringObjectId);
            if (offsetThreshold != null)
            {
                list.Add(offsetThreshold);
            }
            var verticalThreshold = MapStationThresholds(source.Vertical, nameof(source.Vertical), source.SensorId, source.MonitoringObjectId);
            if (verticalThreshold != null)
            {
                list.Add(verticalThreshold);
            }
            var stationThreshold = MapStationThresholds(source.Station, nameof(source.Station), source.SensorId, source.MonitoringObjectId);
            if (stationThreshold != null)
            {
                list.Add(stationThreshold);
            }

            return list;
        }

        /// <summary>
        /// Builds up to five records in a fixed order: northing, easting, elevation, 2D, 3D; the
        /// names passed here are the only ones MapThresholds accepts.
        /// </summary>
        private IEnumerable<SensorDataTypeComponentThreshold> MapPointThresholds(CreatePointThresholdDto source)
        {
            var list = new List<SensorDataTypeComponentThreshold>();
            // using local mapping method to avoid generic class error inside the automapper
            var northingThreshold = MapThresholds(source.Northing, "Northing:rel", source.SensorId);
            if (northingThreshold != null)
            {
                list.Add(northingThreshold);
            }
            var eastingThreshold = MapThresholds(source.Easting, "Easting:rel", source.SensorId);
            if (eastingThreshold != null)
            {
                list.Add(eastingThreshold);
            }
            var elevationThreshold = MapThresholds(source.Elevation, "Elevation:rel", source.SensorId);
            if (elevationThreshold != null)
            {
                list.Add(elevationThreshold);
            }
            var _2d = MapThresholds(source._2D, "d2D", source.SensorId);
            if (_2d != null)
            {
                list.Add(_2d);
            }
            var _3d = MapThresholds(source._3D, "d3D", source.SensorId);
            if (_3d != null)
            {
                list.Add(_3d);
            }

            return list;
        }

        /// <summary>
        /// Each true flag adds one record, the station id goes into MonitoringObjectId, and a DTO
        /// with no flag set contributes nothing.
        /// </summary>
        private IEnumerable<DeleteThreshold> MapStationPointThresholdsToDelete(DeleteStationPointThresholdsDto source)
        {
            var list = new List<DeleteThreshold>();
            // using local mapping method to avoid generic class error inside the automapper
            if (source.DeleteOffset)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Offset",
                    SensorId = source.SensorId,
                    MonitoringObjectId = source.StationId
                });
            }
            if (source.DeleteStation)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Station",
                    SensorId = source.SensorId,
                    MonitoringObjectId = source.StationId
                });
            }
            if (source.DeleteVertical)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Vertical",
                    SensorId = source.SensorId,
                    MonitoringObjectId = source.StationId
                });
            }

            return list;
        }

        /// <summary>
        /// Point deletions leave MonitoringObjectId unset, so it keeps the type's default value; a
        /// DTO with no flag set contributes nothing.
        /// </summary>
        private IEnumerable<DeleteThreshold> MapPointThresholdsToDelete(DeletePointThresholdsDto source)
        {
            var list = new List<DeleteThreshold>();
            // using local mapping method to avoid generic class error inside the automapper
            if (source.DeleteNorthing)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Northing:rel",
                    SensorId = source.SensorId,
                });
            }
            if (source.DeleteEasting)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Easting:rel",
                    SensorId = source.SensorId,
                });
            }
            if (source.DeleteElevation)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "Elevation:rel",
                    SensorId = source.SensorId,
                });
            }
            if (source.Delete2D)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "d2D",
                    SensorId = source.SensorId,
                });
            }
            if (source.Delete3D)
            {
                list.Add(new DeleteThreshold
                {
                    Name = "d3D",
                    SensorId = source.SensorId,
                });
            }

            return list;
        }

        /// <summary>
        /// Returns null for a missing component so callers can skip it. The evaluator key follows
        /// the name: d2D and d3D get Calc:TotalDisplacement, the three :rel names get
        /// Calc:PlanarDisplacement, and any other name throws ArgumentException.
        /// </summary>
        private SensorDataTypeComponentThreshold MapThresholds(CreateThresholdDto source, string name, int sensorId)
        {
            if (source is null)
            {
                return null;
            }

            var threshold = new SensorDataTypeComponentThreshold();
            threshold.CompareExpression = source.CompareExpression;
            if (name == "d2D" || name == "d3D")
            {
                threshold.ComponentEvaluatorKey = "Calc:TotalDisplacement";
            }
            else if (name == "Easting:rel" || name == "Northing:rel" || name == "Elevation:rel")
            {
                threshold.ComponentEvaluatorKey = "Calc:PlanarDisplacement";
            }
            else
            {
                throw new ArgumentException("Not supported threshold name");
            }
            threshold.Disabled = source.Disabled;
            threshold.Label = null;
            threshold.LowerRed = source.LowerRed;
            threshold.LowerYellow = source.LowerYellow;
            threshold.Name = name;
            // Offset is fixed at 0, and the units below are fixed to metres with DataType
            // Coordinates, so the limits in the DTO are sent as metres.
            threshold.Offset = 0;
            threshold.Red = source.Red;
            threshold.Yellow = source.Yellow;
            threshold.SensorId = sensorId;
            threshold.Unit = "Meter";
            threshold.UnitSymbol = "m";
            threshold.UnitType = "Linear";
            threshold.DataType = "Coordinates";
            return threshold;
        }

        /// <summary>
        /// Station counterpart: every component gets Calc:PlanarDisplacement, DataType
        /// Position_Alignment and the monitoring object id, with no check on the name; a null
        /// source gives null.
        /// </summary>
        private MonitoringObjectSensorThreshold MapStationThresholds(CreateThresholdDto source, string name, int sensorId, long objectId)
        {
            if (source is null)
            {
                return null;
            }

            return new MonitoringObjectSensorThreshold
            {
                SensorId = sensorId,
                MonitoringObjectId = objectId,
                CompareExpression = source.CompareExpression,
                ComponentEvaluatorKey = "Calc:PlanarDisplacement",
                Disabled = source.Disabled,
                Label = null,
                LowerRed = source.LowerRed,
                LowerYellow = source.LowerYellow,
                Name = name,
                Offset = 0,
                Red = source.Red,
                Yellow = source.Yellow,
                Unit = "Meter",
                UnitSymbol = "m",
                UnitType = "Linear",
                DataType = "Position_Alignment",
            };
        }

        public async Task<ValidationVersionResultDto> ValidateVersion(CancellationToken cancellationToken = default)
        {
            var currentAssemblyVersion = _AssemblyProvider.GetClientLibVersion();
            var versionString = $"{currentAssemblyVersion.Major}.{currentAssemblyVersion.Minor}.{currentAssemblyVersion.Build}";
            var versionCacheKey = $"ClientLibVersion_{versionString}";
            var existingVersion = _Cache.Get<ReadClientLibVersion>(versionCacheKey);
            ValidationVersionResultDto result;
            if (existingVersion != null)
            {
                result = _Mapper.Map<ValidationVersionResultDto>(existingVersion);
            }
            else
            {
                var webApiUrl = $"{_MonitoringConfigurationProvider.AdminServiceUrl}/api/clientlib/versions";
                var options = _HttpApiClient.AcceptAnySuccess();
                // This overload takes no bearer token, so the version list request is sent without
                // one.
                var existingVersions = await _HttpApiClient.HttpGetAsync<IEnumerable<ReadClientLibVersion>>(webApiUrl, options, cancellationToken);
                existingVersion = existingVersions.FirstOrDefault(v => v.Version == versionString);
                if (existingVersion != null)
                {
                    _Cache.Set(versionCacheKey, existingVersion, 300);
                    result = _Mapper.Map<ValidationVersionResultDto>(existingVersion);
                }
                else
                {
                    result = new ValidationVersionResultDto
                    {
                        ExpiryDateUtc = null,
                        Status = VersionValidationStatus.Decomissioned,
                        Version = versionString
                    };
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a link into the monitoring web app. A JSON object holding the tenant and an
        /// in-app path is Base64-encoded as the redirect value, and the token, stripped of "Bearer
        /// ", goes into the Bearer query parameter.
        /// </summary>
        public async Task<string> GetFtpPushSettingsWebUrlAsync(string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var redirect = JsonConvert.SerializeObject(new { tenant = monitoringCloudProject.TenantId, url = $"/coordinates/ftppush?projectId={monitoringCloudProject.Id}" });
            var redirectBase64 = ToBase64(redirect);
            // The stripping happens after the project lookup, which gets the token as given;
            // Replace removes every occurrence, as GetBearerWithPrefix does.
            if (bearerToken.Contains("Bearer ")) {
                bearerToken = bearerToken.Replace("Bearer ", string.Empty);
            }

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return $"{_MonitoringConfigurationProvider.MonitoringAppUrl}?Bearer={bearerToken}&redirect={redirectBase64}";
        }

        /// <summary>
        /// Uses the same packing as the FTP push link, with a chart path that carries the sensor
        /// name and display settings; culture also appears in the outer URL, together with
        /// federate=false.
        /// </summary>
        public async Task<string> GetPointChartWebUrlAsync(string pointName, string culture, string timezoneName, string linearUnit, short decimalPrecision, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            // pointName and the display settings are put into the inner path as given, and the
            // whole JSON is then Base64-encoded.
            var redirect = JsonConvert.SerializeObject(new { tenant = monitoringCloudProject.TenantId, url = $"/charts?projectId={monitoringCloudProject.Id}&sensorName={pointName}&culture={culture}&timezone={timezoneName}&linearUnit={linearUnit}&decimalPrecision={decimalPrecision}" });
            var redirectBase64 = ToBase64(redirect);
            if (bearerToken.Contains("Bearer ")) {
                bearerToken = bearerToken.Replace("Bearer ", string.Empty);
            }

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return $"{_MonitoringConfigurationProvider.MonitoringAppUrl}?Bearer={bearerToken}&federate=false&culture={culture}&redirect={redirectBase64}";
        }

        /// <summary>
        /// Epochs manager variant: the same redirect packing with the /epochs path and the same
        /// display settings, but without a point name.
        /// </summary>
        public async Task<string> GetEpochsManagerWebUrlAsync(string culture, string timezoneName, string linearUnit, short decimalPrecision, string brimetoConnectProjectId, string bearerToken, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            progressEvents?.InvokeProgressChanged(0, "Loading project");

            var monitoringCloudProject = await GetProjectAsync(brimetoConnectProjectId, bearerToken, cancellationToken);

            var redirect = JsonConvert.SerializeObject(new { tenant = monitoringCloudProject.TenantId, url = $"/epochs?projectId={monitoringCloudProject.Id}&culture={culture}&timezone={timezoneName}&linearUnit={linearUnit}&decimalPrecision={decimalPrecision}" });
            var redirectBase64 = ToBase64(redirect);
            if (bearerToken.Contains("Bearer ")) {
                bearerToken = bearerToken.Replace("Bearer ", string.Empty);
            }

            progressEvents?.InvokeProgressChanged(100, "Finished");

            return $"{_MonitoringConfigurationProvider.MonitoringAppUrl}?Bearer={bearerToken}&federate=false&culture={culture}&redirect={redirectBase64}";
        }
    }
}
