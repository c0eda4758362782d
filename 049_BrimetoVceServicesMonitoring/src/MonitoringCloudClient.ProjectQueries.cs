/*
 * Project-level read queries on the monitoring cloud, each a thin async pass-through to
 * monitoringClient. Every method first awaits FlushPendingAsync and only then issues its query, so
 * no query starts until that call completes. The project id, cancellation token and progress sink
 * are passed through unchanged, and results come back as returned by monitoringClient. A token
 * from authenticator is fetched fresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        public async Task<IEnumerable<ReadDisplacementDto>> GetDisplacements(DateTime timestamp, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // GetToken is evaluated after the flush, so the token used is the one current at query
            // time rather than at method entry.
            return await monitoringClient.GetDisplacementsAsync(timestamp, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        public async Task<string> GetEpochsManagerWebUrl(string culture, string timezoneName, string linearUnit, int decimalPrecission, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            // The int precision is narrowed to short for the client call, so only values within
            // short's range (up to 32767) carry over as given.
            return await monitoringClient.GetEpochsManagerWebUrlAsync(culture, timezoneName, linearUnit, (short)decimalPrecission, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <summary>
        /// The requested point ids go through unchanged; this method does no filtering or
        /// de-duplication of them.
        /// </summary>
        public async Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholds(IEnumerable<string> requestedPointsIds, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            return await monitoringClient.GetLatestThresholdsAsync(requestedPointsIds, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <summary>
        /// Returns the children of one monitoring object, identified by its cloud id within the
        /// given project.
        /// </summary>
        public async Task<IEnumerable<ReadMonitoringObjectLinkDto>> GetMonitoringObjectChildren(long monitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            return await monitoringClient.GetMonitoringObjectChildren(monitoringObjectCloudId, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        public async Task<IEnumerable<ReadMonitoringObjectDto>> GetMonitoringObjects(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            return await monitoringClient.GetMonitoringObjects(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <summary>
        /// Follows the same flush-then-query order as the other queries.
        /// </summary>
        public async Task<CYRAREXMonitoringProjectSettingsDto> GetMonitoringProjectCYRAREXSettings(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
        {
            await FlushPendingAsync();

            return await monitoringClient.GetMonitoringProjectCYRAREXSettings(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }
    }
}
