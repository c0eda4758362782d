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
    }
}
