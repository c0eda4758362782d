/*
 * Exports each selected image station as its own panorama. Export keeps only the RDImageStation
 * items from the selection and builds one ImageStationPanoramaProcessing per station, all sharing
 * one random work folder. It starts them together, then polls them and raises the Progress event
 * with an averaged percentage and a text report from GenerateProgressReport. Polling stops when
 * the work completes, fails or is canceled. Settings supplies the station JSON flag and output
 * width, and ValidateData only checks that the selection is not empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ImageProcessing.PanoramaProcesses;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable FieldCanBeMadeReadOnly.Local

namespace Brimeto.Vce.Data.ImageProcessing
{
    [ExportAtttribute]
    [Guid("68712226-B0F3-4037-A659-D9437C50F8D8")]
    public class StationPanoramaExporter : IExporter, ILicense, IExporterExtendedData
    {
        private readonly ILogger<StationPanoramaExporter> _logger;

        /// <summary>
        /// Output paths of the most recent Export call, exposed through FileNames; it is replaced
        /// at the start of each export and holds no list before the first one.
        /// </summary>
        private List<string> Filenames;

        public StationPanoramaExporter()
        {
            // The logger comes from the server's global service provider at construction rather
            // than through a constructor parameter.
            _logger = Server.TheServer.ServiceProvider.GetService(typeof(ILogger<StationPanoramaExporter>)) as ILogger<StationPanoramaExporter>;
        }

        public string DefaultFileExtension => "";

        public string Description => StrongTypedStringTable.JpgExporter_ExporterDescription;

        public IEnumerable<string> FileNames => Filenames;

        

        private IClientSupport UI
        {
            get => Server.TheServer.ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport;            
        }

        /// <summary>
        /// Processes the given images as it should be one panorama file per image
        /// </summary>
        public void Export(IProject iProject, IExportInputData inputData, string filePath)
        {
            _logger.LogInformation("Exporter started");

            //  automatically created direcory every time an export is started
            //  if there is path to a file with extension, then remove the file name and keep the path as
            //  that is the directory where all output will be written
            string outputPath = filePath.Trim();
            // A path with an extension is reduced to its directory, so "C:\out\pano.jpg" becomes
            // "C:\out", while "C:\out" stays as it is.
            outputPath =
                Path.GetExtension(outputPath) != string.Empty ? Path.GetDirectoryName(outputPath) : outputPath;

            if (!Directory.Exists(outputPath))
            { Directory.CreateDirectory(outputPath); }

            // use Brimeto.DiskIO.TemporalDirectory.Path for workspace
            string workFolder = Path.Combine(DiskIO.TemporalDirectory.Path, "pano_export_temp", Path.GetRandomFileName());            
            
            //  items to export
            ICollectionOfEntities images = inputData.Selection;


            // get all image stations
            var allProcesses = new List<ImageStationPanoramaProcessing>();

            // If Settings is not a StationPanoramaExporterSettings, the export falls back to no
            // station JSON and the embedded default width.
            var exporterSettings = Settings as StationPanoramaExporterSettings;
            var createStationJson = false;
            int resolution = EmbeddedConstants.GetInt(3);

            if (exporterSettings != null)
            { 
                createStationJson = exporterSettings.CreateStationJson;
                resolution = exporterSettings.OutputWidth; 
            }

            Filenames = new List<string>();

            //  create image processing job, push into the worker stream,
            //  output to temporary folder location

            //  VCE client uses the entire selection from an image project, but we need only RDImageStations
            List<RDImageStation> images_selected = images.OfType<RDImageStation>().ToList();
            _logger.LogInformation("Selected entries: {NumImages}", images.Count);

            foreach (RDImageStation image in images_selected)
            {
                // Every process receives the same work folder and the untrimmed filePath. Its
                // FilePath is recorded before processing starts, so FileNames lists the expected
                // outputs even if a process later fails.
                var process = new ImageStationPanoramaProcessing(
                    (Project) iProject,
                    image,
                    workFolder,
                    filePath,
                    createStationJson,
                    resolution);

                allProcesses.Add(process);
                Filenames.Add(process.FilePath);
            }

            // Calling Process on each item inside WhenAll starts all stations at once; this thread
            // then polls instead of awaiting.
            Task processingTasks = Task.WhenAll(allProcesses.Select(proc => proc.Process()));

            try
            {
                // The loop ends as soon as the combined task completes, every process reports
                // Finished, or any one reports Failed. The reported percentage is the plain mean,
                // e.g. three stations at 100, 50 and 0 give 150 / 3 = 50.
                while (!processingTasks.IsCompleted && !allProcesses.All(t => t.Finished) && !allProcesses.Any(t => t.Failed))
                {
                    OnProgress((int)((double)allProcesses.Sum(t => t.ProgressPercent) / allProcesses.Count), GenerateProgressReport(allProcesses));
                    Thread.Sleep(EmbeddedConstants.GetInt(4));
                }
                // On failure, cleanup is requested through the first process, then the message of
                // the first failed process is thrown as ExporterFailureException.
                if (allProcesses.Any(t => t.Failed))
                { 
                    var first = allProcesses.FirstOrDefault();
                    first?.DeleteTemporaryFilesAndFolders();
                    throw new ExporterFailureException(allProcesses.First(t => t.Failed).FailMessage);
                }

                // Cancellation also cleans up through the first process but returns normally,
                // without the "finished" log entry.
                if (allProcesses.Any(t => t.Canceled))
                {
                    var first = allProcesses.FirstOrDefault();
                    first?.DeleteTemporaryFilesAndFolders();
                    return;
                }


            }
            catch (Exception ex)
            {
                // Every exception, including the ExporterFailureException thrown above, is logged
                // as critical and rethrown unchanged.
                _logger.LogCritical("Exception {Msg}", ex.Message);
                throw;
            }
            
            _logger.LogInformation("Exporter finished");
        }

        public FileType ExportType => FileType.Files;

        public ExporterGroup Group => ExporterGroup.Imagery;

        public string ProblemDescription => null;


        /// <summary>
        /// Subscribers are stored in the private ProgressDelegate that OnProgress invokes.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add { ProgressDelegate += value; }
            remove { ProgressDelegate -= value; }
        }

        public IExporterSettings Settings { get; set; } = new StationPanoramaExporterSettings();

        /// <summary>
        /// Occurs when progress is made during export.
        /// </summary>
        private  ProgressEventHandler ProgressDelegate;

        /// <summary>
        /// Builds one ProgressEventArgs per call and raises it only when at least one handler is
        /// attached.
        /// </summary>
        private void OnProgress(int percentProgress, string summary = null)
        {
            var status = new ProgressEventArgs { ProgressPercentage = percentProgress, ProgressDescription = summary };
            if (ProgressDelegate != null)
            {
                ProgressDelegate.Invoke(this, status);
            }
        }

        /// <summary>
        /// A GUID identifying the manager class for the custom data control. 
        /// </summary>
        public Guid CustomDataControl => new Guid("468f9ccb-9e4e-4f40-be68-f483c3ab08bc");

        public const string SelectionErrorKey = "selection";
        public int NumberOfPanoProgressReportLines = EmbeddedConstants.GetInt(0);

        /// <summary>
        /// Only the size of the whole selection is checked. A selection that holds no image
        /// stations still passes, and Export then processes nothing.
        /// </summary>
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {            
            // clear all error and confirmation parameters
            errorList = null;
            confirmMessage = string.Empty;

            //  ensures selection list is not empty
            if (inputData.Selection.Count == 0 )
            {
                // The error list is a SortedList keyed by SelectionErrorKey, so the caller can
                // match the message to the selection.
                errorList = new SortedList();
                _logger.LogInformation("Export selection appeared to be empty.");

                errorList?.Add(SelectionErrorKey, StrongTypedStringTable.JpgExporter_Error_NothingSelected);
                
                return ValidationResult.Error; ;
            }

            _logger.LogInformation("Exporter initial validation check passed.");

            return ValidationResult.Ok;
        }

        public Feature[] LicenseCodes => new[] { Feature.Panoramic, Feature.ProViewer_Workspace };

        public bool IsLicenseValid()
        {
            // Both feature codes are passed together to the server's license check.
            return Server.TheServer.CanUseFeature(LicenseCodes);
        }

        /// <summary>
        /// Generate a progress report from individual image processing progress information.
        /// </summary>
        /// <param name="processes">List of image processing objects</param>
        /// <returns>String containing progress report message</returns>
        private string GenerateProgressReport(List<ImageStationPanoramaProcessing> processes)
        {
            var progressList = new List<string>();

            var stationsInProgress = processes.Where(t => !t.Finished).OrderByDescending(t => t.ProgressPercent)
                .ToList();
            for (int i = 0; i < stationsInProgress.Count && i < NumberOfPanoProgressReportLines; i++)
            {
                progressList.Add(
                    $"- Exporting image panorama {stationsInProgress[i].Name} ({stationsInProgress[i].ProgressPercent}%)");
            }

            var report = new StringBuilder();

            // The status line is filled with the finished count and the total count of processes.
            report.AppendLine(string.Format(StrongTypedStringTable.JpgExporter_ProcessingStatus,
                processes.Count(t => t.Finished), processes.Count));

            foreach (var progress in progressList)
            {
                report.AppendLine(progress);
            }

            if (progressList.Count < processes.Where(t => !t.Finished).Count())
            {
                report.AppendLine("...");
            }

            return report.ToString();           
        }
    }

}
