/*
 * Imports a JSON epochs file by uploading its raw text to the monitoring cloud client and turning
 * the returned readings into project points and monitoring points. Import first checks version
 * compatibility and the project's cloud link, running the assign command when no link exists. It
 * then uploads the file, keeps only the readings with the latest timestamp, fetches the project's
 * cloud data and saves it after the points exist. Progress is reported at fixed steps through the
 * Progress event. CanImport only checks the extension and lets the client validate the text.
 */
using Autofac;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Streams;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.Monitoring.Importers
{
    /// <summary>
    /// Importer for Monitoring Epochs files in JSON format.
    /// This importer can only import Epochs data fetched from Monitoring Cloud, it is not able to export such Epochs.
    /// </summary>
    [Guid("5F761698-B3E3-4309-868A-7C53A6B7BF95")]
    [ImportAttribute]
    public class MonitoringEpochsImporter : IImporter
    {
        /// <summary>
        /// The constructor sets these dependencies and nothing reassigns them, so one instance uses
        /// the same services for every import.
        /// </summary>
        private readonly IMonitoringCloudClient monitoringCloudClient;
        private readonly IMonitoringService monitoringService;
        private readonly IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService;
        private readonly IMonitoringProjectService monitoringProjectService;
        private readonly IMonitoringPointsCollectionService monitoringPointsCollectionService;
        private readonly IPointWithCoordinateService pointsService;
        private readonly IRawDataService rawDataService;
        private readonly IStreamReaderFactory streamReaderFactory;
        private readonly IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator;
        private readonly IUiCommandProcessor commandProcessor;
        /// <summary>
        /// Held only for the Settings property; Import never reads it.
        /// </summary>
        private object m_settings;
        /// <summary>
        /// Backing delegate for the Progress event; it is null until a handler is added.
        /// </summary>
        private ProgressEventHandler m_progress;

        public MonitoringEpochsImporter(IMonitoringCloudClient monitoringCloudClient,
                                        IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService,
                                        IMonitoringProjectService monitoringProjectService,
                                        IMonitoringService monitoringService,
                                        IUiCommandProcessor commandProcessor,
                                        IMonitoringPointsCollectionService monitoringPointsCollectionService,
                                        IPointWithCoordinateService pointsService,
                                        IRawDataService rawDataService,
                                        IStreamReaderFactory streamReaderFactory,
                                        IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
        {
            this.monitoringCloudClient = monitoringCloudClient;
            this.monitoringCloudSynchronizationService = monitoringCloudSynchronizationService;
            this.monitoringProjectService = monitoringProjectService;
            this.monitoringService = monitoringService;
            this.commandProcessor = commandProcessor;
            this.monitoringPointsCollectionService = monitoringPointsCollectionService;
            this.pointsService = pointsService;
            this.rawDataService = rawDataService;
            this.streamReaderFactory = streamReaderFactory;
            this.monitoringVersionCompatibilityValidator = monitoringVersionCompatibilityValidator;
        }

        /// <summary>
        /// Returns null, leaving needRecomputeProject false, when the version check fails or the
        /// user does not confirm the project assignment. Failures during upload or fetch surface as
        /// ImportException with a synchronization message.
        /// </summary>
        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            needRecomputeProject = false;
            // The call is asynchronous but is forced to finish here, because every later step
            // depends on its result.
            if (!AsyncHelper.RunSync(() =>
                monitoringVersionCompatibilityValidator.ValidateCyrarexVersionCompatibility(false)))
            {
                return null;
            }

            // Copying the delegate into a local by pattern match means the null test and the call
            // use the same handler list, even if a handler is removed in between.
            if (m_progress is { } progress)
            {
                progress(this, new ProgressEventArgs { ProgressPercentage = 0 });
            }

            var monitoringProject = monitoringProjectService.FindMonitoringProject(iProject);

            // A project already linked to the cloud may only be imported into while its monitoring
            // points collection is missing or empty; otherwise the import is refused.
            if (monitoringProject?.BrimetoConnectProjectId != null)
            {
                var monitoringPonintsCollection = monitoringPointsCollectionService.Find(iProject);

                if (monitoringPonintsCollection is not null &&
                    monitoringPonintsCollection.MonitoringPoints.Any())
                {
                    throw new ImportException(StronglyTypedStringTable.MonitoringEpochsImporter_Error_ExistingMonitoringData);
                }
            }

            // With no link, the assign command must succeed before the project is read again. The
            // re-read is what picks up the newly assigned identifier used by the upload.
            if (monitoringProject?.BrimetoConnectProjectId == null)
            {
                m_progress?.Invoke(this, new ProgressEventArgs { ProgressPercentage = 1, ProgressDescription = StronglyTypedStringTable.MonitoringEpochsImporter_Progress_AssigningMonitoringProject });

                if (commandProcessor.ExecutePreProcessCommand("AssignMonitoringProjectForImporterCmd", false, null) != eCommandResult.OK)
                {
                    return null;
                }

                monitoringProject = monitoringProjectService.FindMonitoringProject(iProject);
            }

            string text;
            using (var streamReader = streamReaderFactory.GetReader(fileName))
            {
                text = streamReader.ReadToEnd();
            }

            // The decoded text is encoded again as UTF-8, so the upload is always UTF-8 whatever
            // encoding the reader detected.
            var bytes = Encoding.UTF8.GetBytes(text);

            List<ReadCoordinateDto> epochs;
            IEnumerable<ReadCoordinateDto> lastEpochs;
            FetchedMonitoringProjectDataDto fetchedMonitoringProjectDataDto;
            try
            {
                if (m_progress is { } importFilePreProgress)
                {
                    importFilePreProgress(this, new ProgressEventArgs { ProgressPercentage = 2, ProgressDescription = StronglyTypedStringTable.MonitoringEpochsImporter_Progress_SendingDataToMonitoringCloud });
                }

                epochs = AsyncHelper.RunSync(() =>
                    monitoringCloudClient.UploadEpochsFileAsync(bytes, monitoringProject.BrimetoConnectProjectId)).ToList();

                // If the upload returns no readings, Max throws InvalidOperationException, and the
                // general catch below turns it into the undefined synchronization error.
                var lastEpochTimestamp = epochs.Max(r => r.TimestampUtc);

                // This query is deferred, so it runs over the already materialized list when the
                // loop below enumerates it. For example, with readings for A and B at t1 and for A
                // at t2, only A's reading at t2 is kept.
                lastEpochs =
                    epochs.Where(a => a.TimestampUtc == lastEpochTimestamp);

                // The project's epoch timestamp is set before the cloud fetch. A fetch failure
                // therefore leaves the timestamp already updated while no points have been
                // created.
                monitoringService.SetMonitoringProjectEpochTimestamp(
                    lastEpochTimestamp,
                    iProject);

                if (m_progress is { } fetchCloudDataPreProgress)
                {
                    fetchCloudDataPreProgress(this, new ProgressEventArgs { ProgressPercentage = 3, ProgressDescription = StronglyTypedStringTable.MonitoringEpochsImporter_Progress_FetchingDataFromMonitoringCloud });
                }

                fetchedMonitoringProjectDataDto =
                    AsyncHelper.RunSync(() =>
                        monitoringCloudSynchronizationService.FetchMonitoringDataFromCloudAsync(iProject));

                if (m_progress is { } fetchProcessPreProgress)
                {
                    fetchProcessPreProgress(this, new ProgressEventArgs { ProgressPercentage = 4, ProgressDescription = StronglyTypedStringTable.MonitoringEpochsImporter_Progress_ProcessingMonitoringData });
                }
            }
            catch (ApiCallException ex)
            {
                // Status codes other than a timeout all map to the undefined error. NotFound and
                // BadRequest are listed only to make this explicit.
                switch (ex.StatusCode)
                {
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.BadRequest:
                        throw new ImportException(
                            Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError);
                    case HttpStatusCode.RequestTimeout:
                        throw new ImportException(
                            Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationTimeout);
                    default:
                        throw new ImportException(
                            Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError);
                }
            }
            catch (HttpRequestException)
            {
                throw new ImportException(
                    Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet);
            }
            catch (Exception ex)
            {
                if (ex.InnerException is HttpRequestException)
                {
                    throw new ImportException(
                        Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet);
                }
                throw new ImportException(
                    Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError);
            }

            var points = new List<IPointWithCoordinates>();

            // The snapshot is taken once before the loop, so an existing point is matched by
            // PointID against it. Points created inside the loop are not added to this list.
            var existingPoints = pointsService.GetAllPoints(iProject).ToList();

            // The raw data block stands for the imported file. The serial numbers of every point
            // and monitoring point it produces are recorded in its RelatedObjects.
            var importedFile = (IImportedFile)rawDataService.AddRawDataBlock(iProject);

            foreach (var epoch in lastEpochs)
            {
                var point = existingPoints.FirstOrDefault(a => a.PointID == epoch.PointId)
                                ?? pointsService.CreatePoint(epoch.PointId, iProject);

                // Missing components count as 0.0 only for this dimension test, which decides
                // which Imported constructor is used. Note that Point3D takes easting first, while
                // Imported takes northing first.
                var iCoordinate = new Point3D(epoch.Easting ?? 0.0, epoch.Northing ?? 0.0, epoch.Elevation ?? 0.0);

                ICoordinate coordinate;
                if (iCoordinate.Is3D)
                {
                    coordinate = new Imported(CoordSystem.COORD, (double)epoch.Northing, (double)epoch.Easting,
                                              CoordQuality.GTCUnknown, (double)epoch.Elevation, CoordQuality.GTCUnknown,
                                              CoordComponentType.ctP, EnabledStatus.Enabled);
                }
                else if (iCoordinate.Is2D)
                {
                    coordinate = new Imported(CoordSystem.COORD, (double)epoch.Northing, (double)epoch.Easting,
                                              CoordQuality.GTCUnknown, EnabledStatus.Enabled);
                }
                else if (iCoordinate.Is1D)
                {
                    coordinate = new Imported(CoordSystem.COORD, (double)epoch.Elevation, CoordQuality.GTCUnknown,
                                              CoordComponentType.ctP, EnabledStatus.Enabled);
                }
                else
                {
                    throw new ImportException(StronglyTypedStringTable.MonitoringEpochsImporter_Error_InvalidCoordinate);
                }

                // An existing point gets this coordinate added or replaced, so importing the same
                // file again updates the point rather than growing its coordinate list.
                point.AddOrReplaceCoordinate(coordinate);

                points.Add(point);

                importedFile.RelatedObjects.Add(point.SerialNumber);
            }

            // Monitoring points are built from every point touched by the last epoch and attached
            // to the project resolved above.
            var monitoringPoints = monitoringService.CreateMonitoringPoints(points, monitoringProject);

            monitoringPoints.ForEach(a => importedFile.RelatedObjects.Add(a.SerialNumber));

            // Fetched cloud data is saved only after the points and monitoring points exist.
            monitoringService.SaveFetchedCloudData(fetchedMonitoringProjectDataDto, iProject);

            // The raw data block is tied to the source path and marked read-only.
            importedFile.FileProperties.FullName = fileName;
            importedFile.FileProperties.IsReadOnly = true;

            // The monitoring panel is opened, then the view is fitted to the first monitoring
            // point's parent position, but only when that position is defined.
            commandProcessor.ExecuteCommand("NewMonitoringPanel");

            var position = monitoringPoints.FirstOrDefault()!.ParentPoint!.Position;

            if (!position.IsUndefined)
            {
                commandProcessor.ExecuteCommand(
                    "FitDataToView",
                    position);
            }

            return (IImportedFile)importedFile;
        }

        /// <summary>
        /// Any non-.json extension is rejected; the comparison ignores case, so ".JSON" passes. The
        /// whole file is read with a plain StreamReader rather than the factory used by Import, and
        /// the client decides validity. Any exception, such as a missing or locked file, yields
        /// false.
        /// </summary>
        public bool CanImport(string fileName, IProject iProject)
        {
            try
            {
                if (string.Compare(Path.GetExtension(fileName), ".json", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return false;
                }

                using var streamReader = new StreamReader(fileName);
                var text = streamReader.ReadToEnd();
                return monitoringCloudClient.IsValidEpochsJson(text);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object Settings
        {
            get
            {
                return m_settings;
            }
            set
            {
                m_settings = value;
            }
        }

        public string Description => StronglyTypedStringTable.MonitoringEpochsImporter_Description;

        /// <summary>
        /// Always empty; no summary is built from an import.
        /// </summary>
        public string ResultSummary => string.Empty;

        public uint Rank => 120u;

        /// <summary>
        /// Reports the same fixed description whatever file CanImport examined.
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport => Description;

        /// <summary>
        /// Adding and removing handlers avoids locks. Each accessor combines or removes against a
        /// snapshot of m_progress, and CompareExchange stores the result only if the field still
        /// holds that snapshot.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add
            {
                ProgressEventHandler progressEventHandler = m_progress;
                ProgressEventHandler progressEventHandler2;
                do
                {
                    progressEventHandler2 = progressEventHandler;
                    ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Combine(progressEventHandler2, value);
                    progressEventHandler = Interlocked.CompareExchange(ref m_progress, value2, progressEventHandler2);
                }
                while (progressEventHandler != progressEventHandler2);
            }
            remove
            {
                ProgressEventHandler progressEventHandler = m_progress;
                ProgressEventHandler progressEventHandler2;
                do
                {
                    progressEventHandler2 = progressEventHandler;
                    ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Remove(progressEventHandler2, value);
                    progressEventHandler = Interlocked.CompareExchange(ref m_progress, value2, progressEventHandler2);
                }
                while (progressEventHandler != progressEventHandler2);
            }
        }
    }
}
