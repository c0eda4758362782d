using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using ITVCEProduct = Brimeto.Sdk.Interfaces.UI.IProductInfoModel;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        private readonly IMonitoringCloudClient monitoringCloudClient;
        private readonly IMonitoringProjectService monitoringProjectService;
        private readonly IMonitoringPointsCollectionService monitoringPointsCollectionService;
        private readonly IMonitoringObjectsCollectionService monitoringObjectsCollectionService;
        private readonly IMonitoringMapper monitoringMapper;
        private readonly ITVCEProduct productInfoModel;
        private readonly IMonitoringSettingsService monitoringSettingsService;

        public MonitoringCloudSynchronizationService(IMonitoringCloudClient monitoringCloudClient,
            IMonitoringProjectService monitoringProjectService,
            IMonitoringPointsCollectionService monitoringPointsCollectionService,
            IMonitoringObjectsCollectionService monitoringObjectsCollectionService,
            IMonitoringMapper monitoringMapper,
            IMonitoringSettingsService monitoringSettingsService,
            ITVCEProduct productInfo)
        {
            this.monitoringCloudClient = monitoringCloudClient;
            this.monitoringProjectService = monitoringProjectService;
            this.monitoringPointsCollectionService = monitoringPointsCollectionService;
            this.monitoringSettingsService = monitoringSettingsService;
            productInfoModel = productInfo;
            this.monitoringMapper = monitoringMapper;
            this.monitoringObjectsCollectionService = monitoringObjectsCollectionService;
        }

        public async Task<IEnumerable<MonitoringObjectDto>> GetMonitoringObjectsFromCloudAsync(
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            // Subscribing the caller's callback to a fresh ProgressEvents per call keeps progress
            // from one request separate from another; adding or removing a null callback is a
            // no-op, so the default null needs no check.
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                return (await monitoringCloudClient.GetMonitoringObjects(brimetoConnectProjectId, cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                // Unsubscribing in finally detaches the caller's callback whether the cloud call
                // completes, throws or is cancelled.
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<MonitoringProjectSettingsDto> GetMonitoringProjectSettings(
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                return monitoringMapper.Map(await monitoringCloudClient.GetMonitoringProjectSettings(brimetoConnectProjectId, cancellationToken, progressEvents));
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<TunnelMonitoringObjectDto>> GetTunnelMonitoringObjectsFromCloudAsync(
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                return (await monitoringCloudClient.GetTunnelMonitoringObjects(brimetoConnectProjectId, cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<TunnelStationMonitoringObjectDto>>
            GetTunnelStationsMonitoringObjectsFromCloudAsync(
                string brimetoConnectProjectId,
                CancellationToken cancellationToken = default,
                Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                return (await monitoringCloudClient.GetTunnelStationsMonitoringObjects(brimetoConnectProjectId,
                    cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<TunnelStationMonitoringObjectDto> CreateTunnelStationMonitoringObjectInCloudAsync(
            IStationMonitoringObject monitoringObject,
            long parentObjectCloudId,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                var response = await monitoringCloudClient.GetOrCreateTunnelStationMonitoringObject(
                    monitoringObject.Position,
                    parentObjectCloudId,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progressEvents);

                return monitoringMapper.Map(response);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<TunnelMonitoringObjectDto> CreateTunnelMonitoringObjectInCloudAsync(
            string name,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                var response = await monitoringCloudClient.GetOrCreateTunnelMonitoringObject(
                    name,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progressEvents);

                return monitoringMapper.Map(response);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<MonitoringObjectLinkedPointDto>>
            LinkPointsToMonitoringObjectInCloudAsync(
                long monitoringCloudObjectId,
                IEnumerable<int> cloudIds,
                string brimetoConnectProjectId,
                CancellationToken cancellationToken = default,
                Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                var response = await monitoringCloudClient.LinkPointsToMonitoringObject(
                    cloudIds,
                    monitoringCloudObjectId,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progressEvents);

                return response.Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public Task UnlinkPointsFromMonitoringObjectInCloudAsync(
            long monitoringCloudObjectId,
            IEnumerable<int> cloudIds,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            // An empty id list completes immediately without contacting the cloud. cloudIds is
            // enumerated here and again by the client, so a lazy sequence is evaluated twice.
            if (!cloudIds.Any())
            {
                return Task.CompletedTask;
            }

            try
            {
                // The client's task is returned without awaiting it.
                return monitoringCloudClient.UnlinkPointsFromMonitoringObject(
                    cloudIds,
                    monitoringCloudObjectId,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progressEvents);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<MonitoringPointDto>> CreateOrUpdateMonitoringPointsInCloudAsync(
            IProject project,
            IMonitoringProject monitoringProject,
            IEnumerable<IMonitoringPoint> monitoringPoints,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                return (await monitoringCloudClient.CreateOrUpdateMonitoringPointsAsync(monitoringPoints, monitoringProject.MonitoringEpochUtc, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public Task<IEnumerable<ReadPointDto>> GetExistingInCloudPointsIdsAsync(
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                // The client's task is returned without awaiting it.
                return monitoringCloudClient.GetPointsAsync(brimetoConnectProjectId, cancellationToken, progressEvents);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

#if STATION_THRESHOLDS_FROM_ALIGNMENT // needs members of the objects collection service, the mapper and the cloud client that nothing holds; the member is written on the cloud client in MonitoringCloudSynchronizationService.Cloud.cs
        public async Task<IEnumerable<StationPointThresholdsDto>> SyncStationPointThresholdsWithCloudAsync(
            IMonitoringProject monitoringProject,
            IMonitoringPointsCollection monitoringPointsCollection,
            IEnumerable<ReadonlyMonitoringPointDto> allMonitoringPoints,
            IEnumerable<TunnelStationDto> allTunnelStations,
            CancellationToken cancellationToken = default,
            Action<int, string> updateProgressCallback = null)
        {
            // The mainstream alignment is only looked up when there are tunnel stations. With no
            // stations, or no alignment, an empty list is returned and nothing is sent.
            var alignment = allTunnelStations.Any() ? monitoringObjectsCollectionService.GetMonitoringProjectMainstreamAlignment() : null;
            if (alignment == null)
            {
                return new List<StationPointThresholdsDto>();
            }

            // The start-station parameter is derived from the stations and is passed to the
            // threshold calculation so that point stations are measured from it.
            var startStationParameters = monitoringObjectsCollectionService.FindStartStationParameter(allTunnelStations);
            // The designed positions of the points along the alignment decide whether any point
            // can get a station threshold at all.
            var positions = monitoringPointsCollection.GetMonitoringPointsDesigns(alignment);

            // With no designed positions there is nothing to compute, so an empty list is returned
            // without a cloud call.
            if (positions == null || positions.Count == 0)
            {
                return new List<StationPointThresholdsDto>();
            }

            // The callback is only subscribed after the early exits above, so those exits report
            // no progress and leave nothing attached.
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            // Global thresholds are gathered per monitoring object from the tunnel stations, and
            // they feed the per-point threshold calculation.
            var globalStationThresholds =
                monitoringObjectsCollectionService
                    .GetAllMonitoringObjectsGlobalStationThresholds(allTunnelStations);

            // The cloud object type of the default global tunnel object for this product is the
            // fallback type for the threshold calculation.
            var defaultMonitoringObjectType =
                monitoringMapper.MapObjectTypeToMonitoringObjectState<TunnelDefaultGlobalMonitoringObject>(
                    productInfoModel);

            var pointsThresholds = monitoringObjectsCollectionService
                .GetStationThresholdsForAllMonitoringPoints(
                    monitoringProject,
                    defaultMonitoringObjectType.CloudObjectType,
                    globalStationThresholds,
                    allMonitoringPoints,
                    startStationParameters);

            // Reusing the result when it is already a list avoids enumerating it twice, once for
            // Any and once when it is sent.
            var monitoringPointThresholdsDtos =
                pointsThresholds as IList<StationPointThresholdsDto> ??
                pointsThresholds.ToList();

            // When no point ends up with a threshold, the empty list is returned and the cloud is
            // not contacted.
            if (monitoringPointThresholdsDtos.Any() == false)
            {
                return monitoringPointThresholdsDtos;
            }

            try
            {
                return await monitoringCloudClient.CreateOrUpdateStationPointThresholdsInCloud(
                    monitoringPointThresholdsDtos,
                    monitoringProject.BrimetoConnectProjectId,
                    cancellationToken,
                    progressEvents);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
#endif
    }
}
