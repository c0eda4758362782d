// Stand-in for Brimeto.DiskIO.TemporalDirectory of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.IO;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folder for temporary files.</summary>
    public static class TemporalDirectory
    {
        /// <summary>A new, empty temporary file in the given folder (the system's when null) with the given extension.</summary>
        public static string GetTempFileName(string folder, string extension)
        {
            string file = Path.Combine(folder ?? Path.GetTempPath(), Path.GetRandomFileName());
            if (!string.IsNullOrEmpty(extension)) file = Path.ChangeExtension(file, extension);
            File.WriteAllBytes(file, new byte[0]);
            return file;
        }
    }
}
