/*
 * Downloads a project job's attachments into a local download location, then imports the root job
 * file and any extra files named by the caller. The constructor passes the same location to both
 * factories, so the download repository and the download client work against one folder.
 * DownloadJobData sums attachment sizes, starts every download at once, and turns the byte counts
 * reported back into a fraction raised through DownloadProgressUpdated. Both public operations
 * catch exceptions and return a ConnectedWorkspaceResponse flag instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Interfaces.Analytics;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public class DataCollectionImportService : IDataCollectionImportService
    {
        readonly IFileDownloadClient fileDownloadClient;
        readonly IProjectJobDownloadRepository projectJobDownloadRepository;
        private IProjectJobInfoRepository projectJobInfoRepository;
        private readonly IAnalyticsReporter analyticsReporter;
        private readonly IImportFilesService _importFileService;

        // Events
        public event EventHandler<DownloadProgressUpdatedEventArgs> DownloadProgressUpdated;

        public DataCollectionImportService(string downloadLocation, IAnalyticsReporter analyticsReporter, ProjectJobDownloadRepositoryFactory projectJobDownloadRepositoryFactory, FileDownloadClientFactory fileDownloadClientFactory, IProjectJobInfoRepository projectJobInfoRepository, IImportFilesService importFilesService)
        {
            this.analyticsReporter = analyticsReporter;
            this.projectJobDownloadRepository = projectJobDownloadRepositoryFactory(downloadLocation);
            this.fileDownloadClient = fileDownloadClientFactory(downloadLocation);
            this.projectJobInfoRepository = projectJobInfoRepository;
            _importFileService = importFilesService;
        }

        /// <summary>
        /// Imports the root job file first, then each name in imports in order; a null imports
        /// imports only the root file. An exception stops at that file, leaves earlier imports in
        /// place and returns false without an analytics report.
        /// </summary>
        public ConnectedWorkspaceResponse ImportJob(IEnumerable<string> imports)
        {
            string filePath = null;
            var jobFile = projectJobInfoRepository.ProjectJobRootFileName;
            try
            {
                filePath = projectJobDownloadRepository.GetDownloadedFilePath(jobFile);
                _importFileService.ImportFile(filePath);
                if(imports != null)
                {
                    foreach (var import in imports)
                    {
                        filePath = projectJobDownloadRepository.GetDownloadedFilePath(import);
                        _importFileService.ImportFile(filePath);
                    }
                }
                return new ConnectedWorkspaceResponse(true);

            }
            catch (Exception)
            {
                return new ConnectedWorkspaceResponse(false);
            }
        }

        public async Task<ConnectedWorkspaceResponse> DownloadJobData(CancellationToken cancellationToken)
        {
            try
            {
                var attachmentsResponse = await projectJobInfoRepository.GetAttachments(cancellationToken);

                var attachments = attachmentsResponse.ResponseData;

                // Total bytes across all attachments; for example, sizes 300 and 700 give 1000.
                var totalCount = attachments.Aggregate<ProjectJobAttachmentRecord, ulong>(0, (a, c) => a + c.Size);

                long completedCount = 0;

                // Each value reported by a download is added to one running count shared by all
                // downloads. With a total of 1000, reports of 250 and 250 give 0.5, so the raised
                // value is a fraction from 0 to 1, not a percentage.
                void UpdateProgress(long totalRead)
                {
                    completedCount += totalRead;

                    var percentComplete = (double)completedCount / totalCount;
                    RaiseProgressUpdated(percentComplete);
                }

                // ToArray starts every download before any is awaited. Reading t.Result rethrows a
                // download failure, and passing the token makes the continuation cancel once the
                // token is cancelled.
                var downloadTasks = attachments.Select(attachment =>
                {
                    var localFolder = projectJobInfoRepository.GetRelativeFolderPath(attachment.JobAttachmentName);
                    return fileDownloadClient.DownloadData(attachment.DownloadPath, localFolder, UpdateProgress, cancellationToken)
                    .ContinueWith(t => t.Result, cancellationToken);
                }
                ).ToArray();

                await Task.WhenAll(downloadTasks);

                return new ConnectedWorkspaceResponse(true);
            }
            catch (TaskCanceledException)
            {
                // Cancellation returns false without reporting to analytics.
                return new ConnectedWorkspaceResponse(false);
            }
            catch (Exception ex)
            {
                // Every other failure, including a failed download surfaced by WhenAll, is
                // reported before returning false.
                analyticsReporter.ReportException(ex);
                return new ConnectedWorkspaceResponse(false);
            }
        }

        private void RaiseProgressUpdated(double percentComplete)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot make the call hit null.
            var handler = DownloadProgressUpdated;

            if (handler == null)
                return;

            handler(this, new DownloadProgressUpdatedEventArgs(percentComplete));
        }
    }

    /// <summary>
    /// Carries the completed fraction of the total attachment bytes.
    /// </summary>
    public class DownloadProgressUpdatedEventArgs : EventArgs
    {
        private readonly double _percentComplete;

        public DownloadProgressUpdatedEventArgs(double percentComplete)
        {
            _percentComplete = percentComplete;
        }

        public double PercentComplete => _percentComplete;
    }

}
