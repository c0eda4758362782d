/*
 * Resolves and writes files under one download location given at construction. Folder lookup and
 * creation both call the shared DiskIO helper and use the second item of its result as the folder
 * path. GetOrCreateDownloadFolder tries the lookup first and only creates the folder when that
 * path is null or empty. Streams are saved by splitting a relative path into parent folders and a
 * file name beneath the location.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public class ProjectJobDownloadRepository : IProjectJobDownloadRepository
    {
        private string _downloadLocation;

        public ProjectJobDownloadRepository(string downloadLocation)
        {
            _downloadLocation = downloadLocation;
        }

        public string GetOrCreateDownloadFolder()
        {
            string downloadFolder = this.GetDownloadFolder();

            return string.IsNullOrEmpty(downloadFolder) ? this.CreateDownloadFolder() : downloadFolder;
        }

        private string CreateDownloadFolder()
        {
            string unused = string.Empty;

            return Brimeto.DiskIO.Copy.TryCreateDownloadFolder(this._downloadLocation, true, out unused, default).Item2;
        }

        public async Task<ConnectedWorkspaceResponse<string>> SaveDownloadStreamToDownloadFolder(
            Stream downloadStream,
            string relativePath,
            Action<long> progressUpdate = null,
            CancellationToken? cancellationToken = default)
        {
            // For example, "a\b\c.txt" split on a backslash separator gives file name "c.txt" and
            // folder path location\a\b. A path using any other separator stays one segment and
            // becomes the file name.
            string[] relativeFolders = relativePath.Split(Path.DirectorySeparatorChar);
            string fileName = relativeFolders.Last();
            string[] parentFolders = relativeFolders.SkipLast(1).ToArray();

            List<string> folderNames = new List<string> { this._downloadLocation };
            folderNames.AddRange(parentFolders);
            string folderPath = Path.Combine(folderNames.ToArray());

            var (result, path, error) = await Brimeto.DiskIO.Copy.CopyStreamToFolderAsync(
                true, folderPath, fileName, downloadStream, null, progressUpdate, cancellationToken.HasValue ? cancellationToken.GetValueOrDefault() : CancellationToken.None);

            if (!result)
            {
                // A failed copy returns a response constructed without a path.
                return new ConnectedWorkspaceResponse<string>();
            }

            return new ConnectedWorkspaceResponse<string>(path);
        }

        public string GetDownloadedFilePath(string fileName)
        {
            string folder = this.GetDownloadFolder();

            // Unlike GetOrCreateDownloadFolder, this never creates the folder; a null or empty
            // lookup throws instead.
            if (string.IsNullOrEmpty(folder))
            {
                throw new FileNotFoundException("Error Setting Download Location.");
            }

            return Path.Combine(folder, fileName);
        }

        private string GetDownloadFolder()
        {
            string unused = string.Empty;
            return Brimeto.DiskIO.Copy.TryCreateDownloadFolder(this._downloadLocation, false, out unused, default).Item2;
        }
    }
}
