/*
 * Contract for downloading data at a relative path into a download path, with long progress
 * updates and optional cancellation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.ConnectedWorkspace.Clients
{
    public interface IFileDownloadClient
    {
        Task<DataCollectionWorkspaceResponse<string>> DownloadData( string downloadPath, string relativePath, Action<long> progressUpdate, CancellationToken? cancellationToken = null);
    }
}
