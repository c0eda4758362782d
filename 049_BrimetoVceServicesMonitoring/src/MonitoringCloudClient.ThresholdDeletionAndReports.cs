/*
 * Wraps the monitoring client's delete, read and report calls for one project. Each method first
 * awaits FlushPendingAsync and only then makes the remote call. Every call carries a fresh token
 * from authenticator.GetToken(), along with the caller's cancellation token and progress events.
 * Deletions and coordinate reads pass their inputs through with little or no change. The
 * displacement report method maps its parameter DTO onto report arguments and may upload a logo
 * before it requests the PDF.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Model;
using Brimeto.MonSol.HttpApiClient;
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.MonSol.ClientLib.Contracts;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        /// <summary>
        /// Passes the point cloud ids unchanged to DeletePointAsync, which returns nothing to the
        /// caller.
        /// </summary>
        public async Task DeleteReportThresholdsAsync(
            IEnumerable<int> pointCloudIdsToDelete,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();
            await monitoringClient.DeletePointAsync(
                pointCloudIdsToDelete,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents
            );
        }

        public async Task DeleteTargetsAsync(
            IEnumerable<string> pointIdsToDelete,
            DateTime epochTimeUtc,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();
            // Select is lazy, so these DTOs are only built when the client enumerates the
            // sequence. Every id gets the same epochTimeUtc. For example, ids "A" and "B" at time
            // T become two DTOs, both stamped T.
            IEnumerable<DeleteCoordinatesDto> idsToDelete =
                pointIdsToDelete.Select(id => new DeleteCoordinatesDto
                {
                    PointId = id,
                    TimeStampUTC = epochTimeUtc,
                });

            await monitoringClient.DeleteCoordinatesAsync(
                idsToDelete,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents
            );
        }

        /// <summary>
        /// Passes the station point threshold DTOs through to the client unchanged.
        /// </summary>
        public async Task DeleteStationPointThresholdsAsync(
            IEnumerable<DeleteStationPointThresholdsDto> thresholdsToDelete,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();
            await monitoringClient.DeleteStationPointThresholds(
                thresholdsToDelete,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents
            );
        }

        /// <summary>
        /// Passes the point threshold DTOs through to the client unchanged.
        /// </summary>
        public async Task DeleteThresholdsAsync(
            IEnumerable<DeletePointThresholdsDto> thresholdsToDelete,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();
            await monitoringClient.DeleteThresholds(
                thresholdsToDelete,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents
            );
        }

        /// <summary>
        /// Either bound may be null. Both are passed as they are, so any handling of an open range
        /// is left to the client.
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> GetCoordinateObservationsAsync(
            string brimetoConnectProjectId,
            DateTime? fromUtc,
            DateTime? toUtc,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();
            return await monitoringClient.GetCoordinateObservations(
                brimetoConnectProjectId,
                authenticator.GetToken(),
                fromUtc,
                toUtc,
                cancellationToken,
                progressEvents
            );
        }

        public async Task<byte[]> GetDisplacementReportAsync(
            MonitoringDisplacementReportParametersDto parameters,
            string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            IProgressEvents progressEvents
        )
        {
            await FlushPendingAsync();

            // Section names are added in a fixed order, one per enabled flag. For example,
            // scatterplots and readings enabled gives ["Plots", "Station"]. If every flag is
            // false, the list is sent empty.
            List<String> includedReportSections = new List<string>();

            if (parameters.IncludeScatterplots)
            {
                includedReportSections.Add("Plots");
            }

            if (parameters.IncludeComponentCharts)
            {
                includedReportSections.Add("ComponentCharts");
            }

            if (parameters.IncludeSensorCharts)
            {
                includedReportSections.Add("SensorCharts");
            }

            // Enabling the threshold flag adds the "RawData" section name.
            if (parameters.IncludeThreshold)
            {
                includedReportSections.Add("RawData");
            }

            // Enabling the readings flag adds the "Station" section name.
            if (parameters.IncludeReadings)
            {
                includedReportSections.Add("Station");
            }

            // ReportPeriod is Custom only when both FromUtc and ToUtc are set; otherwise it is
            // LastCenturyUpToNow. The bounds are copied either way. For example, FromUtc set with
            // ToUtc null still sends FromUtc, but under LastCenturyUpToNow.
            CreateDisplacementReportArgs reportArguments = new CreateDisplacementReportArgs
            {
                DatumTransformation = parameters.CoordinatesDatumTransformation,
                Zone = parameters.CoordinatesZone,
                GeoidModel = parameters.CoordinatesGeoidModel,
                Group = parameters.CoordinatesGroup,
                Culture = parameters.CultureName,
                LinearUnit = parameters.Unit,
                SensorNames = parameters.PointIds,
                TimeZoneName = parameters.TimezoneId,
                ReportPeriod = parameters.FromUtc == null || parameters.ToUtc == null ? ReportPeriodType.LastCenturyUpToNow : ReportPeriodType.Custom,
                ReportPeriod_FromUtc = parameters.FromUtc,
                ReportPeriod_ToUtc = parameters.ToUtc,
                ReportSections = includedReportSections,
                DecimalPrecision = parameters.DecimalPrecision,
                CoordinateDimension = parameters.CoordinateDimension
            };

            // The logo upload is awaited before the PDF is requested, so the upload always
            // finishes first. It is uploaded under the name "Custom" and is skipped entirely when
            // Image is null.
            if (parameters.Image != null)
            {
                await monitoringClient.UploadReportLogoFileAsync(
                    "Custom",
                    parameters.Image,
                    brimetoConnectProjectId,
                    authenticator.GetToken(),
                    cancellationToken,
                    progressEvents
                );
            }

            // Create displacement report .
            byte[] result = await monitoringClient.GetDisplacementPdfReport(
                reportArguments,
                brimetoConnectProjectId,
                authenticator.GetToken(),
                cancellationToken,
                progressEvents
            );

            // Returns the PDF bytes exactly as the client produced them, with no further checks.
            return result;
        }
    }
}
