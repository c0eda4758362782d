// Stand-in for Brimeto.Vce.Compression.FileCompression of the host application's SDK: a plain version with only the members the parts call, zipping with the framework's zip archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Compression
{
    public static class FileCompression
    {
        /// <summary>
        /// Writes the given files into one zip file, each under its path relative to baseDirectory
        /// (under its own name without one). Empty names and missing files are skipped; progress
        /// gets the description and the share done.
        /// </summary>
        public static void CompressFilesIntoZipFile(string zipFile, IEnumerable<string> files, string baseDirectory, string description, ProgressEventHandler progress, bool overwrite)
        {
            if (File.Exists(zipFile))
            {
                if (!overwrite)
                    throw new IOException("The zip file exists already: " + zipFile);
                File.Delete(zipFile);
            }

            var existing = files.Where(f => !string.IsNullOrEmpty(f) && File.Exists(f)).ToList();
            using (var archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                for (int i = 0; i < existing.Count; i++)
                {
                    var name = string.IsNullOrEmpty(baseDirectory) ? Path.GetFileName(existing[i]) : GetRelativePath(baseDirectory, existing[i]);
                    archive.CreateEntryFromFile(existing[i], name);
                    progress?.Invoke(null, new ProgressEventArgs { ProgressDescription = description, ProgressPercentage = (i + 1) * 100 / existing.Count });
                }
            }
        }

        private static string GetRelativePath(string baseDirectory, string file)
        {
            var root = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(file);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full.Substring(root.Length).Replace('\\', '/') : Path.GetFileName(file);
        }
    }
}
