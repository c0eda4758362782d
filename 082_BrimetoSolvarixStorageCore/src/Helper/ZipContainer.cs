/*
 * Packs a list of files into a zip, and unpacks or lists a zip, always flattening entries to bare
 * file names. The public methods wrap private workers and log any exception through the supplied
 * diagnostics at the always level. They then report failure as false or as an empty list instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Brimeto.Solvarix.Storage.Core.Helper {
    public static class ZipContainer {
        public static bool CompressFileListZip(IDiagnostics.IDiagnostics diagnostics, string[] sFiles, string sOutFile) {
            // The output is removed first because ZipFile.Open in create mode fails when the file
            // already exists.
            if (File.Exists(sOutFile)) {
                File.Delete(sOutFile);
            }
            try {
                DateTime latestFileModificationDate;
                Zip(sFiles, sOutFile, out latestFileModificationDate);
                // Stamps the archive with the newest input modification time, so its date reflects
                // its contents rather than when it was packed.
                File.SetLastWriteTime(sOutFile, latestFileModificationDate);
            } catch (Exception ex) {
                diagnostics.CommonDiagnostics(ex, "", DiagnosticsLevel.always);
                return false;
            }
            return true;
        }

        private static void Zip(string[] files, string zipFile, out DateTime youngestFile) {
            // Starts at the minimum date so the first file raises it. Zero-length files still
            // count toward the newest time even though they are not packed.
            youngestFile = new DateTime(0);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create)) {
                foreach (string file in files) {
                    FileInfo fileInf = new FileInfo(file);
                    if (fileInf.LastWriteTime > youngestFile) { youngestFile = fileInf.LastWriteTime; }
                    // Filesize 0 ignore
                    if (fileInf.Length > 0) {
                        // Entries are named by file name only, so folder structure is dropped.
                        archive.CreateEntryFromFile(fileInf.FullName, fileInf.Name);
                    }
                }
            }
        }

        public static List<string> DecompressToDirectory(IDiagnostics.IDiagnostics diagnostics, string sCompressedFile, string sDir, bool overwriteNewer) {
            List<string> res;
            try {
                string location = sDir;
                UnZip(sCompressedFile, location, overwriteNewer, out res);
                return res;
            } catch (Exception ex) {
                diagnostics.CommonDiagnostics(ex, "", DiagnosticsLevel.always);
            }
            return new List<string>();
        }

        private static void UnZip(string zipFile, string location, bool overwrite, out List<string> fileList) {
            fileList = new List<string>();

            // Null or empty arguments return an empty list without touching the disk.
            if (string.IsNullOrEmpty(zipFile) || string.IsNullOrEmpty(location)) {
                return;
            }

            if (!Directory.Exists(location)) {
                Directory.CreateDirectory(location);
            }

            using (ZipArchive archive = ZipFile.OpenRead(zipFile)) {
                foreach (ZipArchiveEntry entry in archive.Entries) {
                    // Entries with an empty name are folder entries and are skipped.
                    if (string.IsNullOrEmpty(entry.Name)) {
                        continue;
                    }
                    // Only the entry name is used, so nested entries land flat in the target
                    // folder.
                    string destination = Path.Combine(location, entry.Name);

                    var extract = true;

                    //// check existing file.
                    if (File.Exists(destination)) {
                        // An existing file is replaced whenever the flag is set, with no date
                        // comparison; otherwise the file is left untouched.
                        if (overwrite) {
                            File.Delete(destination);
                        } else {
                            extract = false;
                        }
                    }

                    if (extract) {
                        Directory.CreateDirectory(Path.GetDirectoryName(destination));
                        entry.ExtractToFile(destination);
                    }

                    // The name is listed even when extraction was skipped, so the result names
                    // every file entry, not just the files that were written.
                    fileList.Add(entry.Name);
                }
            }
        }

        public static List<string> GetFileNames(IDiagnostics.IDiagnostics diagnostics, string sCompressedFile, bool overwriteNewer) {
            List<string> res;
            try {
                GetAllFilesOfZip(sCompressedFile, out res);
                return res;
            } catch (Exception ex) {
                diagnostics.CommonDiagnostics(ex, "", DiagnosticsLevel.always);
            }
            return new List<string>();
        }

        private static void GetAllFilesOfZip(string zipFile, out List<string> fileList) {
            fileList = new List<string>();
            // Use using statement so all resources will be disposed.
            using (FileStream originalFileStream = File.Open(zipFile, FileMode.Open)) {
                using (var zipArchive = new ZipArchive(originalFileStream, ZipArchiveMode.Read)) {
                    // Read file entries
                    foreach (var file in zipArchive.Entries) {
                        // No path etc: only filename
                        if (!string.IsNullOrEmpty(file.Name)) {
                            fileList.Add(file.Name);
                        }
                    }
                }
            }
        }
    }
}
