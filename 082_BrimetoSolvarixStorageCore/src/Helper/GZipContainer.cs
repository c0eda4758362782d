/*
 * Packs files into one gzip stream as a flat run of entries and unpacks them again. Each entry is
 * a 4-byte name length in chars, each name char as 2 bytes, a 4-byte data length, the 8-byte tick
 * count of the last write time, and then the raw file bytes, with no separator before the next
 * entry. CompressDirectory and CompressFileList open the output, wrap it in a GZipStream, call
 * CompressFile for each file and then stamp the output with the newest input's write time.
 * DecompressToDirectory calls DecompressFile repeatedly until it returns false and collects the
 * names it gets back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Brimeto.Solvarix.Storage.Core.Helper
{
    public class GZipContainer
    {
        /// <summary>
        /// Called by CompressDirectory with each file's relative path just before that file is
        /// written.
        /// </summary>
        public delegate void ProgressDelegate(string sMessage);

        /// <summary>
        /// Compresses a file
        /// </summary>
        /// <param name="sDir">File base dir</param>
        /// <param name="sRelativePath">Relative name of the file</param>
        /// <param name="zipStream">Zip Stream to write to</param>
        public static void CompressFile(string sDir, string sRelativePath, GZipStream zipStream)
        {
            // The name is length-prefixed by its char count, not its byte count; for "a.txt" this
            // writes the int 5 and then 10 bytes of chars, which DecompressFile reads back in the
            // same order.
            char[] nameChars = sRelativePath.ToCharArray();
            int length = nameChars.Length;
            zipStream.Write(BitConverter.GetBytes(length), 0, sizeof(int));
            foreach (char c in nameChars)
            {
                zipStream.Write(BitConverter.GetBytes(c), 0, sizeof(char));
            }
            FileInfo fi = new FileInfo(Path.Combine(sDir, sRelativePath));
            using (FileStream fis = fi.OpenRead())
            {
                // The length is written ahead of the data because nothing in the stream marks
                // where an entry ends; DecompressFile reads exactly this many bytes before
                // expecting the next header.
                int iFileLength = (int)fi.Length;
                zipStream.Write(BitConverter.GetBytes(iFileLength), 0, sizeof(int));
                // The local last write time is stored as raw ticks, and DecompressFile rebuilds a
                // DateTime directly from them.
                long lLastWriteTicks = fi.LastWriteTime.Ticks;
                zipStream.Write(BitConverter.GetBytes(lLastWriteTicks), 0, sizeof(long));

                // The data is copied in 4096-byte chunks until Read returns 0.
                byte[] bytes = new byte[4096];
                int byteStreamed;
                while ((byteStreamed = fis.Read(bytes, 0, bytes.Length)) != 0)
                {
                    zipStream.Write(bytes, 0, byteStreamed);
                }
            }
        }

        /// <summary>
        /// Inflates a file located within a compressed file
        /// </summary>
        /// <param name="diagnostics">Diagnostics system used to write uncaught exceptions to</param>
        /// <param name="sDir">The directory to decompress the file to</param>
        /// <param name="zipStream">The zip stream to decompress</param>
        /// <param name="fileName">The decompressed file name</param>
        /// <param name="lastWriteTime">The decompressed file's last write time</param>
        /// <returns>True if there is another file in the zip stream, False otherwise</returns>
        public static bool DecompressFile(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics, string sDir, GZipStream zipStream, bool overwriteNewer, out string fileName, out DateTime lastWriteTime)
        {
            // Both out values are set before any read, so the caller still gets them when the
            // method returns false early.
            fileName = string.Empty;
            lastWriteTime = DateTime.Now;

            byte[] buffer = new byte[sizeof(int)];
            // Fewer than 4 header bytes marks the end of the archive, and the false result stops
            // the loop in DecompressToDirectory.
            if (zipStream.Read(buffer, 0, sizeof(int)) < sizeof(int))
            {
                return false;
            }
            int iNameLength = BitConverter.ToInt32(buffer, 0);
            buffer = new byte[sizeof(char)];
            StringBuilder sb = new StringBuilder();
            // Reads as many 2-byte chars as the prefix says, which mirrors how CompressFile wrote
            // the name.
            for (int i = 0; i < iNameLength; ++i)
            {
                zipStream.Read(buffer, 0, sizeof(char));
                char c = BitConverter.ToChar(buffer, 0);
                sb.Append(c);
            }
            string sFileName = sb.ToString();
            fileName = sFileName;
            // If reading the length fails, the exception is logged, iRemaining stays 0 and no data
            // is copied for this entry.
            int iRemaining = 0;
            try
            {
                buffer = new byte[sizeof(int)];
                zipStream.Read(buffer, 0, sizeof(int));
                iRemaining = BitConverter.ToInt32(buffer, 0);
            }
            catch (Exception ex)
            {
                diagnostics.CommonDiagnostics(ex, string.Empty, default(Brimeto.Solvarix.IDiagnostics.Types.DiagnosticsLevel));
            }

            // The DateTime constructor rejects tick values outside its range; in that case the
            // current time is used as the entry's time instead.
            try
            {
                buffer = new byte[sizeof(long)];
                zipStream.Read(buffer, 0, sizeof(long));
                long lTicks = BitConverter.ToInt64(buffer, 0);
                lastWriteTime = new DateTime(lTicks);
            }
            catch
            {
                lastWriteTime = DateTime.Now;
            }

            string sFile = Path.Combine(sDir, sFileName);
            // Names that resolve outside sDir, such as "..\x.txt", are rejected with an
            // InvalidDataException, which is not caught here or in DecompressToDirectory.
            if (!IsInsideDirectory(sDir, sFile))
            {
                throw new InvalidDataException("Archive entry '" + sFileName + "' lies outside the target directory.");
            }
            // Creates missing parent folders so that names with subfolder parts can be written.
            string sParentDir = Path.GetDirectoryName(sFile);
            if (!Directory.Exists(sParentDir))
            {
                Directory.CreateDirectory(sParentDir);
            }

            bool bShouldWrite = true;
            // Without overwriteNewer, an existing file that is as new as or newer than the entry
            // is kept, but the entry's data is still read below so the stream stays at the next
            // header.
            if (!overwriteNewer && File.Exists(sFile) && new FileInfo(sFile).LastWriteTime >= lastWriteTime)
            {
                bShouldWrite = false;
            }
            FileStream fos = null;
            if (bShouldWrite)
            {
                // FileMode.Create truncates any existing file before it is rewritten.
                fos = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
            }

            int iRded = iRemaining;
            int iToRead;
            int iReded;

            buffer = new byte[4096];
            // Each pass reads the smaller of the bytes left and 4096; 10000 bytes are read as
            // 4096, 4096 and 1808.
            while (iRded > 0)
            {
                if (iRded < 4096)
                {
                    iToRead = iRded;
                }
                else
                {
                    iToRead = 4096;
                }
                iReded = zipStream.Read(buffer, 0, iToRead);
                // A short read is treated as a truncated archive: the output is closed, any partly
                // written file stays on disk, and false ends the caller's loop without adding this
                // name.
                if (iReded != iToRead)
                {
                    if (fos != null)
                    {
                        fos.Close();
                    }
                    return false;
                }
                // fos is non-null exactly when bShouldWrite is true, so either test alone decides
                // whether the data is written.
                if (bShouldWrite && fos != null)
                {
                    fos.Write(buffer, 0, iReded);
                }
                iRded = iRded - iReded;
            }

            if (fos != null)
            {
                fos.Close();
            }
            // True means this entry was fully consumed, and the caller then tries to read another
            // header.
            return true;
        }

        /// <summary>
        /// Both paths are made absolute, and the base gets a trailing separator; with base
        /// "C:\data\", "C:\data\a.txt" passes, while "C:\database\x" fails on the separator and
        /// "C:\data" fails on length. An empty sDir means the current directory, and the comparison
        /// is case-sensitive.
        /// </summary>
        private static bool IsInsideDirectory(string sDir, string sFile)
        {
            string sBase = Path.GetFullPath(string.IsNullOrEmpty(sDir) ? "." : sDir);
            if (sBase[sBase.Length - 1] != Path.DirectorySeparatorChar && sBase[sBase.Length - 1] != Path.AltDirectorySeparatorChar)
            {
                sBase += Path.DirectorySeparatorChar;
            }
            string sFull = Path.GetFullPath(sFile);
            return sFull.StartsWith(sBase, StringComparison.Ordinal) && sFull.Length > sBase.Length;
        }

        /// <summary>
        /// Compresses a directory into a compressed file
        /// </summary>
        /// <param name="sInDir">Directory to compress</param>
        /// <param name="sOutFile">File to write to</param>
        /// <param name="progress">Optional progress notifier</param>
        public static void CompressDirectory(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics, string sInDir, string sOutFile, ProgressDelegate progress)
        {
            // get all file names
            string[] files = Directory.GetFiles(sInDir, "*.*");

            // calculate start position
            int iStart = sInDir[sInDir.Length - 1] == Path.DirectorySeparatorChar ? sInDir.Length : sInDir.Length + 1;

            // Starts at tick 0 so any file's time is later; with no files, the output is stamped
            // with that value.
            DateTime dLatestModified = new DateTime(0);

            using (FileStream fos = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // The gzip stream is disposed before the file stream so its trailer is flushed;
                // the timestamp is set only after both are closed, so the final writes cannot
                // overwrite it.
                using (GZipStream gout = new GZipStream(fos, CompressionMode.Compress))
                {
                    foreach (string s in files)
                    {
                        FileInfo fi = new FileInfo(s);
                        if (fi.LastWriteTime > dLatestModified)
                        {
                            dLatestModified = fi.LastWriteTime;
                        }
                        // Strips the input folder from the path; for sInDir "C:\in", iStart is 6,
                        // so "C:\in\a.txt" becomes "a.txt". GetFiles without a search option lists
                        // only top-level files.
                        string sRelative = s.Substring(iStart);
                        if (progress != null)
                        {
                            progress(sRelative);
                        }
                        // All files share one gzip stream, so entries follow one another in the
                        // order GetFiles returned them.
                        CompressFile(sInDir, sRelative, gout);
                    }
                }
            }

            // Set the output file's last write time to the most recently modified date.
            try
            {
                // A failure here is logged through diagnostics and is not rethrown, so the archive
                // is kept either way.
                File.SetLastWriteTime(sOutFile, dLatestModified);
            }
            catch (Exception ex)
            {
                diagnostics.CommonDiagnostics(ex.Message, ex.StackTrace, default(Brimeto.Solvarix.IDiagnostics.Types.DiagnosticsLevel));
            }
        }

        /// <summary>
        /// Compresses a list of files
        /// </summary>
        /// <param name="diagnostics">Diagnostics system used to write uncaught exceptions to</param>
        /// <param name="sFiles">Files to compress</param>
        /// <param name="sOutFile">The file to write the results to</param>
        public static void CompressFileList(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics, string[] sFiles, string sOutFile)
        {
            DateTime dLatestModified = new DateTime(0);

            using (FileStream fos = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (GZipStream gout = new GZipStream(fos, CompressionMode.Compress))
                {
                    foreach (string s in sFiles)
                    {
                        FileInfo fi = new FileInfo(s);
                        if (fi.LastWriteTime > dLatestModified)
                        {
                            dLatestModified = fi.LastWriteTime;
                        }
                        // Only the bare file name is stored, so entries from different folders
                        // land flat in one target directory on decompression.
                        string sDir = Path.GetDirectoryName(s);
                        string sFile = Path.GetFileName(s);
                        CompressFile(sDir, sFile, gout);
                    }
                }
            }

            // Set the output file's last write time to the most recently modified date.
            try
            {
                File.SetLastWriteTime(sOutFile, dLatestModified);
            }
            catch (Exception ex)
            {
                diagnostics.CommonDiagnostics(ex.Message, ex.StackTrace, default(Brimeto.Solvarix.IDiagnostics.Types.DiagnosticsLevel));
            }
        }

        /// <summary>
        /// Decompresses a compressed file into a directory
        /// </summary>
        /// <param name="diagnostics">Diagnostics system used to write uncaught exceptions to</param>
        /// <param name="sCompressedFile">The compressed file to decompress</param>
        /// <param name="sDir">The directory to decompress to</param>
        /// <param name="overwriteNewer">If true, newer files will be overwritten</param>
        /// <returns>A list of decompressed file names</returns>
        public static List<string> DecompressToDirectory(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics,
                                                         string sCompressedFile,
                                                         string sDir,
                                                         bool overwriteNewer)
        {
            string sUnzippedFileName = string.Empty;
            DateTime dLatestModified = new DateTime();

            List<string> result = new List<string>();
            using (FileStream fis = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // leaveOpen is true, but the outer using still disposes the file stream.
                using (GZipStream gzis = new GZipStream(fis, CompressionMode.Decompress, true))
                {
                    // The list holds the name of each fully read entry, including entries that
                    // were skipped because the existing file was newer.
                    while (DecompressFile(diagnostics, sDir, gzis, overwriteNewer, out sUnzippedFileName, out dLatestModified))
                    {
                        result.Add(sUnzippedFileName);
                    }
                }
            }
            return result;
        }
    }
}
