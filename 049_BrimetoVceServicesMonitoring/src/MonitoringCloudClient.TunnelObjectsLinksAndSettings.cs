using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// Implementation of the IMonitoringCloudClient from the SDK,
    /// that contains methods to interact with the Monitoring and Solution APIs.
    /// </summary>
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        /// <summary>
        /// Gets the tunnel station monitoring objects for the specified project id
        /// </summary>
        public async Task<IEnumerable<ReadTunnelStationObjectDto>> GetAllTunnelStationObjects(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            // The pending preparation step is awaited before the token is read, so each call
            // starts only after that step has finished. If it throws, the request is never sent.
            await this.FlushPendingAsync();
            // GetToken is read on each call rather than cached, so each request carries the
            // authenticator's token at that moment.
            var monitoringObject = await this.monitoringClient.GetTunnelStationMonitoringObjects(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
            return monitoringObject;
        }

        /// <summary>
        /// Gets all tunnel monitoring objects for the specified project id
        /// </summary>
        public async Task<IEnumerable<ReadTunnelObjectDto>> GetAllTunnelObjects(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await this.FlushPendingAsync();
            var monitoringObject = await this.monitoringClient.GetTunnelMonitoringObjects(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
            return monitoringObject;
        }

        /// <summary>
        /// Links the given cloud sensors to the monitoring object in the specified project
        /// </summary>
        public async Task<IEnumerable<ReadMonitoringObjectLinkedPointsDto>> LinkPointsToMonitoringObject(IEnumerable<int> cloudSensorIds, long monitoringObjectId, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            // The same flush-then-token order applies to every call in this class; moving the
            // token read above the flush would let a request go out before the pending step
            // completes.
            await this.FlushPendingAsync();
            // An empty cloudSensorIds sequence is passed through unchanged; whatever happens to it
            // is decided by the monitoring client, not here.
            var monitoringObject = await this.monitoringClient.LinkPointsToMonitoringObject(cloudSensorIds, monitoringObjectId, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
            return monitoringObject;
        }

        /// <summary>
        /// Gets the point thresholds of the specified station in the specified project
        /// </summary>
        public async Task<IEnumerable<ReadStationPointThresholdsDto>> GetStationMonitoringObjectThresholds(long stationId, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await this.FlushPendingAsync();
            var monitoringObjects = await this.monitoringClient.GetStationThresholdsAsync(stationId, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
            return monitoringObjects;
        }

        /// <summary>
        /// Sends telemetry requests to device, in a monitoring solution
        /// </summary>
        public async Task SendTelemetryRequest(IEnumerable<TelemetryRequestDto> telemetry, CancellationToken cancellationToken)
        {
            // This call takes no project id and no progress events. Only the telemetry list, the
            // token and the cancellation token reach the monitoring client.
            await this.FlushPendingAsync();
            await this.monitoringClient.SendTelemetryRequest(telemetry, this.authenticator.GetToken(), cancellationToken);
        }

        /// <summary>
        /// Returns the settings object produced by the monitoring client, which may differ from the
        /// one passed in, so callers should use the returned value.
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> SetMonitoringProjectCYRAREXSettings(CYRAREXMonitoringProjectSettingsDto monitoringProjectSettings, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await this.FlushPendingAsync();
            var monitoringObject = await this.monitoringClient.SetMonitoringProjectCYRAREXSettings(monitoringProjectSettings, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
            return monitoringObject;
        }

    }
}
