/*
 * The factory delegate binds a download repository to one download location. The repository
 * returns or creates the download folder, saves a stream under a relative path, and resolves a
 * file name to its downloaded path.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public delegate IProjectJobDownloadRepository ProjectJobDownloadRepositoryFactory(string downloadLocation);

    public interface IProjectJobDownloadRepository
    {
        string GetOrCreateDownloadFolder();
        /// <summary>
        /// Progress callback and cancellation token are optional and default to null.
        /// </summary>
        Task<ConnectedWorkspaceResponse<string>> SaveDownloadStreamToDownloadFolder(Stream downloadStream,
            string relativePath, Action<long> progressUpdate = null, CancellationToken? cancellationToken = null);
        string GetDownloadedFilePath(string fileName);
    }
}
