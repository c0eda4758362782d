/*
 * Wraps monitoring cloud operations: creating coordinates, creating point and station thresholds,
 * and deleting points or monitoring objects. Each operation first awaits FlushPendingAsync to make
 * sure the authenticator is connected. It then maps its input to DTOs where needed and forwards
 * them to the monitoring client with the current token. Because the connection check completes
 * before authenticator.GetToken() is read, the token always comes from a connected session.
 * Cancellation tokens and progress events pass straight through to the monitoring client
 * unchanged.
 */
namespace Brimeto.Vce.Services.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    using Brimeto.MonSol.ClientLib.Contracts;
    using Brimeto.MonSol.ClientLib.DTO;
    using Brimeto.Vce.Services.Monitoring.Interfaces;
    using Brimeto.Vce.Data.Monitoring.DTO;
    using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
    using Brimeto.Vce.Geometry;
    /// <summary>
    /// Class for calling the Monitoring Cloud Function
    /// </summary>
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        /// <summary>
        /// Ensures a connected session: if the authenticator is not connected it attempts one
        /// login, and it throws if the session is still not connected afterwards.
        /// </summary>
        internal async Task FlushPendingAsync()
        {
            if (!authenticator.Connected())
            {
                await authenticator.LoginAsync();
                // Re-checking after the login turns a failed login into an HttpRequestException,
                // so the calling operation stops before its cloud request.
                if (!authenticator.Connected())
                    throw new HttpRequestException("Impossible to connect to the Cloud");
            }
        }

        internal async Task<IEnumerable<ReadCoordinateDto>> CreateMonitoringPointsAsync(string brimetoConnectProjectId, IEnumerable<IMonitoringPoint> monitoringPoints, DateTime epochTimestampUtc, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            // create coordinates
            await FlushPendingAsync();

            // Select is deferred, so this lambda runs only when the monitoring client enumerates
            // the coordinates, once per enumeration.
            var coordinates = monitoringPoints.Select(p =>
            {
                // A point without a parent point falls back to Point3D.Undefined; each NaN
                // component becomes null, so a position of (NaN, 5, NaN) yields Easting null,
                // Northing 5 and Elevation null.
                var position = p.ParentPoint?.Position ?? Point3D.Undefined;
                var dto = new CreateCoordinatesDto
                {
                    PointId = p.PointId,
                    Easting = double.IsNaN(position.X) ? (double?)null : position.X,
                    Northing = double.IsNaN(position.Y) ? (double?)null : position.Y,
                    Elevation = double.IsNaN(position.Z) ? (double?)null : position.Z
                };
                // Every coordinate in the batch gets the same epoch timestamp.
                dto.TimestampUtc = epochTimestampUtc;
                return dto;
            });

            return await monitoringClient.CreateOrUpdateCoordinatesAsync(coordinates, brimetoConnectProjectId,
                authenticator.GetToken(), cancellationToken, progressEvents);
        }

        internal async Task<IEnumerable<ReadPointThresholdsDto>> CreatePointThresholdsAsync(string brimetoConnectProjectId, IEnumerable<MonitoringPointThresholdDto> thresholds, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // The threshold mapping is deferred in the same way and runs while the monitoring
            // client enumerates the list.
            var dtoList = thresholds.Select(MapCreatePointThresholds);

            return await monitoringClient.CreateOrUpdateThresholds(dtoList, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        internal async Task<IEnumerable<ReadStationPointThresholdsDto>> CreateStationThresholdsAsync(
            string brimetoConnectProjectId,
            IEnumerable<StationPointThresholdsDto> thresholds,
            CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // Each station threshold is mapped lazily here, just as the point thresholds are.
            var dto = thresholds.Select(MapCreateStationPointThresholds);

            return await monitoringClient.CreateOrUpdateStationThresholds(dto, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        internal async Task DeleteMonitoringPointsAsync(string brimetoConnectProjectId, IEnumerable<int> pointCloudIdsToDelete, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // All the given point cloud ids go to the client in a single delete request.
            await monitoringClient.DeletePointAsync(pointCloudIdsToDelete, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        internal async Task DeleteMonitoringObjectAsync(string brimetoConnectProjectId, long monitoringObjectCloudId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // The monitoring object is identified only by its cloud id within the given project.
            await monitoringClient.DeleteMonitoringObject(monitoringObjectCloudId, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

    }
}
