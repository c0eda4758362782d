// Stand-in for Brimeto.DiskIO.TemporalDirectory of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.IO;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folder for temporary files.</summary>
    public static class TemporalDirectory
    {
        /// <summary>The host's folder for temporary files.</summary>
        public static string Path => System.IO.Path.GetTempPath();

        /// <summary>A new, empty temporary file in the given folder (the system's when null) with the given extension.</summary>
        public static string GetTempFileName(string folder, string extension)
        {
            string file = System.IO.Path.Combine(folder ?? System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            if (!string.IsNullOrEmpty(extension)) file = System.IO.Path.ChangeExtension(file, extension);
            File.WriteAllBytes(file, new byte[0]);
            return file;
        }
    }
}
