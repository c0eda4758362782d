/*
 * Downloads one monitoring project's cloud data into a single FetchedMonitoringProjectDataDto. The
 * cloud steps run one after another: project settings, the ids of points in the cloud,
 * observations, displacements, point thresholds, tunnel stations, tunnels, the links for each
 * tunnel, and station thresholds. Each step is keyed by the project's BrimetoConnectProjectId and
 * wrapped in its own telemetry Start/Stop pair, inside one overall Start and StopSuccess. Tunnels
 * are then paired with their stations through the links whose ends name them. Any exception is
 * recorded on the telemetry builder and rethrown, and the builder is sent in a finally block
 * whatever the outcome.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.DiskIO.XmlApi;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces.MapX;
using Brimeto.Sdk.Monitoring;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring.CloudRequests;
using Brimeto.Vce.Services.Monitoring.CloudSync;
using Brimeto.Vce.Services.Monitoring.CloudSync.UploadFromCloud;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.DTO.CloudProperties;
using Brimeto.Vce.Services.Monitoring.Geometry;
using Brimeto.Vce.Services.Monitoring.MapX;
using Brimeto.Vce.Services.Monitoring.MapX.MapxProperties;
using Brimeto.Vce.Data.Sdk.Interfaces.MapXLite;
using Brimeto.Vce.Data.Sdk.Interfaces.MapXLite.MapXLiteProperties;
using Brimeto.Vce.Services.Monitoring.Pipeline;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Settings;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Services.Monitoring.Styling;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Helpers;
using Brimeto.MonSol.HttpApiClient.Client.JobManagement.Models.DTO;
using Brimeto.MonSol.HttpApiClient.DataTransferObjects.Common.PointRelform;
using Brimeto.Vce.Services.Monitoring.ServiceObjects;
using Brimeto.Vce.Services.Monitoring.Types;
using Brimeto.Vce.Services.Monitoring.DTO.TunnelCrossSection.TunnelCrossSectionStationUpdate;
using Brimeto.Vce.Services.Construction.DocumentCache;
using Brimeto.Vce.Services.Construction.DocumentCache.DataTransferObjects;
using Brimeto.Vce.Services.Monitoring.ExportData;
using Brimeto.Vce.Services.Monitoring.ReferenceModelExtension.ProjectCalibration;
using Brimeto.Vce.Services.Monitoring.Urls;
using MonitoringStationType = Brimeto.MonSol.ClientLib.DTO.MonitoringStationType;
using Brimeto.Vce.Services.Monitoring.Database.LiteDB;
using Brimeto.Vce.Services.Monitoring.Text;
using Brimeto.Vce.Data.Monitoring.DTO.MonitoringAreaPackage;
using Brimeto.Vce.Services.Monitoring.Batch;
using MonitoringProject = Brimeto.Vce.Data.Monitoring.MonitoringProject;
using Document = Brimeto.MonSol.HttpApiClient.DataTransferObjects.Document;
using Group = Brimeto.Sdk.Monitoring.Group;
using MapXFeature = Brimeto.Sdk.Geometry.MapXFeature;
using PointF = System.Drawing.PointF;
using SDKMonitoringPoint = Brimeto.Sdk.Monitoring.MonitoringPoint;
using SDKMonitoringProject = Brimeto.Sdk.Monitoring.MonitoringProject;
using VCE_DataService_MonitoringPoint = Brimeto.Vce.Data.Monitoring.MonitoringPoint;
using VCE_DataService_MonitoringProject = Brimeto.Vce.Data.Monitoring.MonitoringProject;
using Point = Brimeto.Sdk.Geometry.Point;
using SDKProject = Brimeto.Sdk.Monitoring.Project;
using DataSource = Brimeto.MonSol.HttpApiClient.DataTransferObjects.DataSource;
using Brimeto.Sdk.Interfaces.Monitoring;
using Brimeto.Vce.Services.Monitoring.Authentication;
using Brimeto.Vce.Services.Monitoring.CloudCollaboration;
using Brimeto.Vce.Services.Monitoring.CloudSync.CloudCollaboration;
using Brimeto.Vce.Services.Monitoring.CloudSync.CloudCollaboration.Shared;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        public async Task<DTO.FetchedMonitoringProjectDataDto> DownloadForProjectFromCloudAsync(
                                                                                                SDKMonitoringProject project,
                                                                                                CancellationToken cancellationToken,
                                                                                                Action<int> updateProgressCallback)
        {
            // Declared before the try blocks and left null until the first step inside them runs.
            DTO.FetchedMonitoringProjectDataDto projectData = null;
            // Built outside the try so the finally block can always send it. The version string
            // keeps only major and minor: a ProductVersion with Major 3 and Minor 2 gives "3.2".
            TelemetryRequestBuilder telemetryRequestBuilder = new TelemetryRequestBuilder(
                                                                                        TelemetryEvents.Download,
                                                                                        productShortName: this.productInfoModel.ProductShortName,
                                                                                        productVersion: $"{this.productInfoModel.ProductVersion.Major}.{this.productInfoModel.ProductVersion.Minor}");

            // The outer try/finally wraps the inner try/catch, so StopError is recorded before
            // SendTelemetryAsync runs. A failed download therefore sends telemetry that already
            // carries the error.
            try
            {
                try
                {
                    // The parameterless Start opens the timing for the whole download, which
                    // StopSuccess or StopError closes; the named Start/Stop pairs below time
                    // single steps inside it.
                    telemetryRequestBuilder.Start();
                    projectData = new DTO.FetchedMonitoringProjectDataDto();
                    // The local project record found for the SDK project supplies
                    // BrimetoConnectProjectId and MonitoringEpochUtc, which key every cloud
                    // request below.
                    var monitoringProject = this.monitoringProjectService.FindMonitoringProject(project);
                    telemetryRequestBuilder.Start(TelemetryEvents.Download.DataFromProjectSettingsEvent);
                    // The cancellation token and progress callback are passed through to each
                    // fetch, so cancelling or reporting progress reaches every cloud step.
                    var monitoringSettings = await this.GetMonitoringProjectSettings(monitoringProject.BrimetoConnectProjectId, cancellationToken,
                                                                                      updateProgressCallback);
                    projectData.MonitoringProjectSettings = monitoringSettings;
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.DataFromProjectSettingsEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.PointIdsInCloudEvent);
                    var pointIdsInCloud = await this.GetExistingInCloudPointsIdsAsync(monitoringProject.BrimetoConnectProjectId, cancellationToken,
                                                                                       updateProgressCallback);
                    // Select is deferred, so monitoringMapper.Map runs each time the sequence is
                    // enumerated, as it is at the thresholds step and again at the station
                    // thresholds step.
                    projectData.ReadonlyMonitoringPoints =
                        pointIdsInCloud.Select(x => this.monitoringMapper.Map(x));
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.PointIdsInCloudEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.PointsObservationsEvent);
                    // MonitoringEpochUtc is passed for both of the first two arguments.
                    projectData.Observations = await this.GetAllPointObservations(monitoringProject.MonitoringEpochUtc,
                                                                                   monitoringProject.MonitoringEpochUtc,
                                                                                   monitoringProject.BrimetoConnectProjectId,
                                                                                   cancellationToken, updateProgressCallback);
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.PointsObservationsEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.PointsDisplacementsEvent);
                    // Unlike the neighbouring calls, this one takes the whole project record and
                    // puts the callback first.
                    projectData.Displacements = await this.GetPointDisplacementsFromCloudAsync(updateProgressCallback, monitoringProject.MonitoringEpochUtc, monitoringProject,
                                                                                               cancellationToken);
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.PointsDisplacementsEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.PointsThresholdsEvent);
                    // Point thresholds are requested only for the PointId of each point found in
                    // the cloud in the earlier step, so a point missing from that list gets no
                    // threshold here.
                    projectData.MonitoringPointThresholds = await this.GetLatestThresholdsFromCloudAsync(monitoringProject,
                                                                                                          projectData.ReadonlyMonitoringPoints
                                                                                                                     .Select(
                                                                                                                          p => p
                                                                                                                              .PointId),
                                                                                                          cancellationToken,
                                                                                                          updateProgressCallback);
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.PointsThresholdsEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.TunnelstationsEvent);
                    // Stations are fetched as a flat list for the whole project and are matched to
                    // tunnels later through the object links.
                    var tunnelStations = await this.GetTunnelStationsMonitoringObjectsFromCloudAsync(
                                                                                                      monitoringProject.BrimetoConnectProjectId,
                                                                                                      cancellationToken,
                                                                                                      updateProgressCallback);
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.TunnelstationsEvent);

                    telemetryRequestBuilder.Start(TelemetryEvents.Download.TunnelsEvent);
                    var tunnels = await this.GetTunnelMonitoringObjectsFromCloudAsync(
                                                                                       monitoringProject.BrimetoConnectProjectId,
                                                                                       cancellationToken,
                                                                                       updateProgressCallback);
                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.TunnelsEvent);

                    // Because Select is lazy, no request starts here. Each tunnel's link request
                    // is created only when ParallelForEachAsync enumerates this sequence, so the
                    // TunnelObjectLinksEvent timing started next still covers all of them.
                    var fetchObjectLinksTask =
                        tunnels.Select(async tunnel =>
                                       {
                                           // Asks for the MonitoringConstraintLink links of one
                                           // tunnel, identified by its MonitoringObjectId, with
                                           // null as the second specification argument.
                                           var objectLinkDtos = await this
                                               .  GetObjectLinksFromCloudAsync(
                                                                               updateProgressCallback,
                                                                               monitoringProject.BrimetoConnectProjectId,
                                                                               cancellationToken,
                                                                               ObjectSpecification
                                                                                   .GetSpecification(
                                                                                                     tunnel.MonitoringObjectId,
                                                                                                     null),
                                                                               monitoringLinkType:
                                                                               MonitoringObjectLinkType
                                                                                   .MonitoringConstraintLink);
                                           return objectLinkDtos;
                                       });
                    telemetryRequestBuilder.Start(TelemetryEvents.Download.TunnelObjectLinksEvent);
                    // Each element is already a task, so the identity selector just awaits it,
                    // with 6 passed as the limit argument. The result holds one link collection
                    // per tunnel.
                    var fetchObjectLinksResults = await fetchObjectLinksTask.ParallelForEachAsync(link => link, 6);

                    // Flattens the per-tunnel collections into one sequence. Each tunnel is
                    // matched against every link, not only its own request's results.
                    var allObjectLinks =
                        fetchObjectLinksResults.SelectMany(l => l);

                    telemetryRequestBuilder.Stop(TelemetryEvents.Download.TunnelObjectLinksEvent);

                    // Adds one TunnelWithStationsDto per tunnel, in the order the tunnels came
                    // from the cloud.
                    foreach (var tunnel in tunnels)
                    {
                        // A link belongs to a tunnel when its ToObjectSpec names the tunnel's id.
                        // Null links are skipped, and so is any tunnel whose id fails IsNotEmpty,
                        // which then gets no links. Example: a link from station S to tunnel T is
                        // kept for T only.
                        var linksForTunnel = allObjectLinks.Where(l => l != null && tunnel.MonitoringObjectId.IsNotEmpty() && tunnel.MonitoringObjectId.Equals(
                                                                      l.ToObjectSpec
                                                                          ?.MonitoringObjectId));
                        // A station belongs to the tunnel when some link of that tunnel has the
                        // station's id in FromObjectSpec. Stations with a null id never match. In
                        // the example above, S is listed under T, and a station linked to no
                        // tunnel appears under none.
                        var stationsForTunnel = tunnelStations.Where(t => linksForTunnel.Any(l => t.MonitoringObjectId != null &&
                                                                                                  t.MonitoringObjectId.Equals(l.FromObjectSpec?.MonitoringObjectId)));

                        // Stations stays a deferred query, so the Where and Any tests are
                        // evaluated when the DTO's stations are enumerated later, for example by
                        // the station thresholds step.
                        projectData.Tunnels.Add(new TunnelWithStationsDto
                                                {
                                                    Tunnel = tunnel,
                                                    Stations = stationsForTunnel
                                                });
                    }

                    if (projectData.Tunnels != null)
                    {
                        telemetryRequestBuilder.Start(TelemetryEvents.Download.LatestThresholdsEvent);
                        // This step needs the mapped points and the tunnels built above, so it
                        // must follow the tunnel pairing. It passes null where the other steps
                        // pass updateProgressCallback.
                        projectData.StationPointThresholds = await this.GetStationLatestThresholdsFromCloudAsync(
                                                                                                                  monitoringProject,
                                                                                                                  projectData.ReadonlyMonitoringPoints,
                                                                                                                  projectData.Tunnels,
                                                                                                                  cancellationToken,
                                                                                                                  null);

                        telemetryRequestBuilder.Stop(TelemetryEvents.Download.LatestThresholdsEvent);
                    }

                    // Reached only after every step has returned; closes the overall timing as a
                    // success before the data is handed back.
                    telemetryRequestBuilder.StopSuccess();
                    return projectData;
                }
                catch (Exception e)
                {
                    // Records the exception type name and message. Cancellation surfaces as an
                    // exception too, so it is logged here as an error; the bare throw then
                    // rethrows the same exception with its stack intact.
                    telemetryRequestBuilder.StopError($"{e.GetType().Name}: ", e.Message);
                    throw;
                }
            }
            finally
            {
                // Runs after the return and after the rethrow alike, so exactly one telemetry send
                // happens per call. The send is awaited, so the caller gets its result or
                // exception only once the send completes.
                await this.SendTelemetryAsync(telemetryRequestBuilder);
            }
        }
    }
}
