using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// Gateway to interact with UX360 monitoring web services
    /// </summary>
    [Guid("1B743572-79F3-408E-8CA3-81A57211DD46")]
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        private readonly IMonitoringClient monitoringClient;
        private readonly IAuthenticator authenticator;
        public MonitoringCloudClient(IMonitoringClient monitoringClient, IAuthenticator authenticator)
        {
            this.authenticator = authenticator;
            this.monitoringClient = monitoringClient;
        }

        /// <summary>
        /// Callers should check this result before other calls, since the remaining members assume
        /// a compatible service version.
        /// </summary>
        public Task<ValidationVersionResultDto> ValidateCyrarexVersionCompatibility(
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return monitoringClient.ValidateVersion(cancellationToken);
        }

        /// <summary>
        /// Get point chart web url
        /// </summary>
        public async Task<string> GetPointChartWebUrlAsync(
            string pointId,
            string timezoneName,
            string linearUnit,
            int decimalPrecission,
            string culture,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // The link is built by the client library from its configured web app address.
            return await GetChartWebUrlAsync(pointId, culture, timezoneName, linearUnit, decimalPrecission, brimetoConnectProjectId, cancellationToken, progressEvents);
        }

        /// <summary>
        /// Get epochs manager web URL
        /// </summary>
        public async Task<string> GetEpochsManagerWebUrlAsync(
            string timezoneName,
            string linearUnit,
            int decimalPrecission,
            string culture,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // The link is built by the client library from its configured web app address.
            return await GetEpochsManagerWebUrl(culture, timezoneName, linearUnit, decimalPrecission, brimetoConnectProjectId, cancellationToken, progressEvents);
        }

        /// <summary>
        /// Gets all the most recent per-point observations in the project.
        /// </summary>
        /// <param name="fromUtc">Filter from utc date time</param>
        /// <param name="toUtc">Filter to utc date time</param>
        public async Task<IEnumerable<ReadCoordinateDto>> GetAllPointObservations(
            DateTime? fromUtc,
            DateTime? toUtc,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // Null fromUtc or toUtc is passed through unchanged; how an open bound is treated is
            // decided by the monitoring client.
            return await monitoringClient.GetCoordinateObservations(
                brimetoConnectProjectId,
                authenticator.GetToken(),
                fromUtc,
                toUtc,
                cancellationToken,
                progressEvents);
        }

        /// <summary>
        /// Get latest threshold warnings for point list
        /// </summary>
        public async Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholdsAsync(
            IEnumerable<string> requestedPointsIds,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // The requested ids go through as given; duplicates or an empty list are left to the
            // monitoring client to handle.
            return await monitoringClient.GetLatestThresholdsAsync(
                requestedPointsIds,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents);
        }

        /// <summary>
        /// Get latest thresholds for specific station points
        /// </summary>
        public async Task<IEnumerable<ReadStationPointThresholdsDto>> GetStationLatestThresholdsAsync(
            long stationId,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            return await monitoringClient.GetStationThresholdsAsync(
                stationId,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents);
        }

        /// <summary>
        /// Create(or update if exists) monitoring points in brimeto connect project
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> CreateOrUpdateMonitoringPointsAsync(
            IEnumerable<IMonitoringPoint> monitoringPoints,
            DateTime epochTimestampUtc,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // Every point gets one coordinate stamped with the same epochTimestampUtc, so one call
            // records one epoch for the whole set.
            return await CreateMonitoringPointsAsync(brimetoConnectProjectId, monitoringPoints, epochTimestampUtc, cancellationToken, progressEvents);
        }

        /// <summary>
        /// Delete UX360 monitoring object
        /// </summary>
        /// <param name="monitoringObjectCloudId">Monitoring object cloud id</param>
        public async Task DeleteMonitoringObject(
            long monitoringObjectCloudId,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // The id is sent to the tunnel-object delete call, so this removes tunnel objects; the
            // cancellation token and progress events are forwarded.
            await monitoringClient.DeleteTunnelMonitoringObject(
                monitoringObjectCloudId,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents);
        }

        /// <summary>
        /// Get CYRAREX monitoring project settings
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> GetMonitoringProjectSettings(
            string brimetoConnectProjectId,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            return await monitoringClient.GetMonitoringProjectCYRAREXSettings(
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents);
        }

        /// <summary>
        /// Set UX360 monitoring project settings
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> SetMonitoringProjectSettings(
            string brimetoConnectProjectId,
            CYRAREXMonitoringProjectSettingsDto monitoringProjectSettings,
            CancellationToken cancellationToken = default(CancellationToken),
            IProgressEvents progressEvents = null)
        {
            // The settings the service returns after saving are handed back, so callers should use
            // that result instead of the object they passed in.
            return await monitoringClient.SetMonitoringProjectCYRAREXSettings(
                monitoringProjectSettings,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents);
        }
    }
}
