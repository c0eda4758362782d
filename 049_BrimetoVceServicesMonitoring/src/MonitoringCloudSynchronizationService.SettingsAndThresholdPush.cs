using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Utils;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Helpers;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        /// <summary>
        /// Updates the project settings
        /// </summary>
        /// <returns><see cref="MonitoringProjectSettingsDto"/></returns>
        public async Task<MonitoringProjectSettingsDto> SetMonitoringProjectSettings(string brimetoConnectProjectId, Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringProjectSettings settings, CancellationToken cancellationToken, Action<int, string> updateProgressCallback)
        {
            var progressEvents = new ProgressEvents();

            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                // Settings are mapped to the client's DTO on the way out and mapped back on
                // return, so the caller gets whatever the cloud stored rather than its own input.
                var projectSettings = await monitoringCloudClient.SetMonitoringProjectSettings(brimetoConnectProjectId, monitoringMapper.Map(settings), cancellationToken, progressEvents);

                return monitoringMapper.Map(projectSettings);
            }
            finally
            {
                // Unsubscribe in finally so the caller's callback is released even when the cloud
                // call throws or is cancelled.
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Returns the thresholds the cloud reports after create/update. An empty sequence comes
        /// back when there are no stations or when nothing had to be created or updated, even if
        /// deletions were sent.
        /// </summary>
#if STATION_THRESHOLDS_FROM_POINT_STATIONS // reads point and station members of another version of the data model; the member is written on the cloud client in MonitoringCloudSynchronizationService.Cloud.cs
        public async Task<IEnumerable<StationPointThresholdsDto>> PushAllStationPointsThresholds(IEnumerable<ReadonlyMonitoringPointDto> allMonitoringPoints, IEnumerable<TunnelStationDto> allTunnelStations, IMonitoringPointsCollection monitoringPointsCollection, Action<int, string> updateProgressCallback, IMonitoringProject monitoringProject, CancellationToken cancellationToken)
        {
            if (allTunnelStations.Any())
            {
                var thresholdsToCreateOrUpdate = new List<StationPointThresholdsDto>();
                var thresholdsToDelete = new List<DeleteStationPointThresholdsDto>();

                monitoringPointsCollection.MonitoringPoints.ForEach(mp =>
                    {
                        mp.AllTunnelStations.ForEach(ts =>
                        {
                            // The point and station are looked up by id in the passed-in lists.
                            // Neither lookup is null-checked, so every point and station in the
                            // collection must appear in those lists.
                            var point = allMonitoringPoints.FirstOrDefault(p => p.Id == mp.Id);
                            var station = allTunnelStations.FirstOrDefault(s => s.Id == ts.Id);
                            if (point.MonitoringCloudPointId.HasValue) // only thresholds for points that are already on the cloud can be uploaded because the station point model is calculated on the cloud
                            {
                                var thresoldDto = ts.ToThresholdDto(monitoringMapper);

                                // When the station has no cloud id, the DTO keeps the ids set by
                                // ToThresholdDto.
                                if (station.MonitoringCloudStationId.HasValue)
                                {
                                    thresoldDto.StationId = station.MonitoringCloudStationId.Value;
                                    thresoldDto.PointId = point.MonitoringCloudPointId.Value;
                                }

                                // A pair with neither warnings nor errors counts as cleared, so
                                // its thresholds are removed from the cloud instead of being
                                // uploaded empty.
                                if ((thresoldDto.Warnings == null || thresoldDto.Warnings.Length == 0) &&
                                    (thresoldDto.Errors == null || thresoldDto.Errors.Length == 0))
                                {
                                    thresholdsToDelete.Add(new DeleteStationPointThresholdsDto(station.MonitoringCloudStationId.GetValueOrDefault(), point.MonitoringCloudPointId.GetValueOrDefault()));
                                }
                                else
                                {
                                    thresholdsToCreateOrUpdate.Add(thresoldDto);
                                }
                            };
                        });
                    }
                );

                var progressEvents = new ProgressEvents();

                progressEvents.ProgressChanged += updateProgressCallback;

                try
                {
                    // Deletions run before create/update, so a pair removed and then given new
                    // values is not wiped after the upload.
                    if (thresholdsToDelete.Any())
                    {
                        await monitoringCloudClient.DeleteStationPointThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
                    }

                    if (thresholdsToCreateOrUpdate.Any())
                    {
                        // This call is given CancellationToken.None, so once deletions have gone
                        // through, the upload is not cut off by the caller's token.
                        var createOrUpdateResults = await monitoringCloudClient.CreateOrUpdateStationPointThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId, CancellationToken.None, progressEvents);

                        return createOrUpdateResults.Select(x => monitoringMapper.Map(x));
                    }
                }
                finally
                {
                    progressEvents.ProgressChanged -= updateProgressCallback;
                }
            }

            return Array.Empty<StationPointThresholdsDto>();
        }
#endif

        /// <summary>
        /// Telemetry is sent only in participation mode. Any failure is swallowed so that telemetry
        /// never breaks the operation it reports on.
        /// </summary>
        private async Task SendTelemetryAsync(TelemetryRequestBuilder builder)
        {
            if (monitoringSettingsService.IsBrimetoParticipationModeEnabled)
            {
                TelemetryRequestDto request = builder.Create();

                try
                {
                    await monitoringCloudClient.SendTelemetry(new[] { request }, CancellationToken.None);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A null collection yields an empty result and makes no cloud calls.
        /// </summary>
        public async Task<IEnumerable<MonitoringPointThresholdDto>> PushAllPointsThresholds(IMonitoringProject monitoringProject, IMonitoringPointsCollection monitoringPointsCollection, Action<int, string> updateProgressCallback, CancellationToken cancellationToken)
        {
            if (monitoringPointsCollection is not null)
            {
                var thresholdsToCreateOrUpdate = new List<MonitoringPointThresholdDto>();
                var thresholdsToDelete = new List<DeletePointThresholdsDto>();
                //If not exist on cloud, don't post thresholds for that point
                monitoringPointsCollection.MonitoringPoints.Where(mp => mp.MonitoringCloudPointId.HasValue).ForEach(mp =>
                    {
                        // A point may add entries to both lists, so thresholds it still has are
                        // uploaded and those it lost are deleted.
                        AddToThresholdsCollection(mp, thresholdsToCreateOrUpdate);
                        AddToThresholdsToDeleteCollection(mp, thresholdsToDelete);
                    }
                );

                var progressEvents = new ProgressEvents();

                progressEvents.ProgressChanged += updateProgressCallback;

                try
                {
                    if (thresholdsToDelete.Any()) //delete current thresholds, to don't remain any of them that the user have deleted
                    {
                        await monitoringCloudClient.DeleteThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
                    }

                    if (thresholdsToCreateOrUpdate.Any())
                    {
                        // Like the deletion step above, this runs after deletions and ignores the
                        // caller's token, so the cloud is not left with thresholds deleted but not
                        // replaced.
                        var createOrUpdateResults = await monitoringCloudClient.CreateOrUpdateThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId, CancellationToken.None, progressEvents);

                        return createOrUpdateResults.Select(x => monitoringMapper.Map(x));
                    }
                }
                finally
                {
                    progressEvents.ProgressChanged -= updateProgressCallback;
                }
            }

            return Array.Empty<MonitoringPointThresholdDto>();
        }
    }
}
