// Stand-in for Brimeto.DiskIO.Copy of the host application's SDK: copies an imported file into the download folder
// (the option "DownloadFolder", else a folder in the temporary directory).
using System.IO;

namespace Brimeto.DiskIO
{
    public static class Copy
    {
        public static bool CopyFileToDownloadFolder(bool overwrite, string source, ref string destination)
        {
            var folder = (string)OptionsManager.GetObject("DownloadFolder", Path.Combine(Path.GetTempPath(), "BrimetoDownload"));
            Directory.CreateDirectory(folder);
            destination = Path.Combine(folder, Path.GetFileName(source));
            if (File.Exists(destination) && !overwrite)
                return false;
            File.Copy(source, destination, overwrite);
            return true;
        }

        /// <summary>The download folder under the location (made when asked): whether it is there, and its path (empty when it is not).</summary>
        public static (bool, string) TryCreateDownloadFolder(string downloadLocation, bool create, out string errorMessage, bool showErrors = false)
        {
            errorMessage = string.Empty;
            try
            {
                if (!Directory.Exists(downloadLocation))
                {
                    if (!create)
                        return (false, string.Empty);
                    Directory.CreateDirectory(downloadLocation);
                }
                return (true, downloadLocation);
            }
            catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException || ex is System.ArgumentException)
            {
                errorMessage = ex.Message;
                return (false, string.Empty);
            }
        }

        /// <summary>Saves a stream as a file in the folder (made when missing), reporting the bytes written so far: success, the file's path, the error.</summary>
        public static async System.Threading.Tasks.Task<(bool, string, string)> CopyStreamToFolderAsync(bool overwrite, string folderPath, string fileName,
            Stream source, System.Action<string> reportError, System.Action<long> progressUpdate, System.Threading.CancellationToken cancellationToken)
        {
            var path = Path.Combine(folderPath, fileName);
            try
            {
                Directory.CreateDirectory(folderPath);
                if (File.Exists(path) && !overwrite)
                    return (false, path, "The file exists: " + path);
                using (var target = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    var buffer = new byte[81920];
                    long total = 0;
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, read, cancellationToken);
                        total += read;
                        progressUpdate?.Invoke(total);
                    }
                }
                return (true, path, string.Empty);
            }
            catch (IOException ex)
            {
                reportError?.Invoke(ex.Message);
                return (false, path, ex.Message);
            }
        }
}
}
