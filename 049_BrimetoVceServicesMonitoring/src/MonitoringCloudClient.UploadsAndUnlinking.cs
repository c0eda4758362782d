/*
 * Forwards report-logo uploads, epoch-file uploads and unlinking of sensor points from a
 * monitoring object to the shared monitoring client. Each method first awaits FlushPendingAsync,
 * then asks the authenticator for a token and passes it on with the caller's cancellation token
 * and progress events, so no request starts before the flush finishes.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// Wrapper class around the <see cref="MonitoringHttpClient"/> which wraps around the <see cref="System.Net.Http.HttpClient"/>.<br/>
    /// </summary>
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        public async Task UploadReportLogoFile(string fileName, byte[] bytesArray, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            // The flush is awaited before the token is read, so an exception it throws ends the
            // call before any request is made.
            await FlushPendingAsync();
            await monitoringClient.UploadReportLogoFileAsync(fileName, bytesArray, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <inheritdoc cref="IMonitoringCloudClient.UploadEpochsFile(byte[], string, CancellationToken, IProgressEvents)"/>
        /// <returns>A list of successfully uploaded FeatureId (sensor reading)</returns>
        public async Task<IEnumerable<ReadCoordinateDto>> UploadEpochsFile(byte[] jsonFile, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();
            // The client's result is returned as is, with no filtering here.
            return await monitoringClient.UploadEpochsFileAsync(jsonFile, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        public async Task UnlinkPointsFromMonitoringObject(
            IEnumerable<int> cloudSensorIds, long monitoringObjectId, string brimetoConnectProjectId,
            CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();
            // The sensor ids go through unchanged; an empty sequence is not skipped here.
            await monitoringClient.UnlinkPointsFromMonitoringObject(cloudSensorIds, monitoringObjectId, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }
    }
}
