/*
 * The factory delegate builds an import service from a job info repository and a download
 * location. The service downloads job data asynchronously with cancellation, raises progress
 * events while downloading, and imports the job synchronously with additional imports.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public delegate IDataCollectionImportService
        DataCollectionImportServiceFactory(IProjectJobInfoRepository projectJobInfoRepository, string downloadLocation);

    public interface IDataCollectionImportService
    {
        Task<ConnectedWorkspaceResponse> DownloadJobData(CancellationToken cancellationToken);
        event EventHandler<DownloadProgressUpdatedEventArgs> DownloadProgressUpdated;
        ConnectedWorkspaceResponse ImportJob(IEnumerable<string> additionalImports);
    }
}
