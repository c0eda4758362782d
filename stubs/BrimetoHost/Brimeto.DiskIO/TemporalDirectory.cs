// Stand-in for Brimeto.DiskIO.TemporalDirectory of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.IO;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folder for temporary files.</summary>
    public static class TemporalDirectory
    {
        /// <summary>The host's folder for temporary files.</summary>
        public static string Path => System.IO.Path.GetTempPath();

        /// <summary>A new, empty temporary file in the system's temporary folder, its name starting with the given prefix, with the given extension.</summary>
        public static string GetTempFileName(string folder, string extension)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), (folder ?? string.Empty) + System.IO.Path.GetRandomFileName());
            if (!string.IsNullOrEmpty(extension)) file = System.IO.Path.ChangeExtension(file, extension);
            File.WriteAllBytes(file, new byte[0]);
            return file;
        }
    }
}
