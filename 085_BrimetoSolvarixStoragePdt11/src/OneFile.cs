/*
 * Packs a list of files into one container file and unpacks such a container again. Many2One has
 * Many2OneTemp write the container to a ".temp" sibling, with at most one retry, then swaps it in
 * over the destination through a ".bak" copy of the old file, which is deleted once the swap
 * succeeds. Many2OneTemp GZip-compresses each source with CompressGz and writes a header of four
 * ushorts. Each entry then carries a name length, a UTF-16 name, an Int64 size and the raw bytes;
 * afterwards it deletes the originals and leftover ".gz" files. One2Many reads that layout, also a
 * header-less form, filters and renames entries, drops names that leave the target folder, and
 * expands ".gz" entries with Decompress. Progress and errors go to the injected diagnostics
 * object, the only state the class keeps.
 */
namespace Brimeto.Solvarix.Storage.Pdt11
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Threading;
    using IDiagnostics.Types;
    using Newtonsoft.Json;

    /// <summary>
    ///     Manages combining/extracting multiple files into the PDT format and back
    /// </summary>
    public class OneFile
    {
        /// <summary>
        ///     The maximum retry count.
        /// </summary>
        private const int MaximumRetryCount = 1;

        /// <summary>
        ///     The save file extension for temporary files.
        /// </summary>
        private const string TemporaryFileExtension = ".temp";

        /// <summary>
        ///     The save file extension for backup files.
        /// </summary>
        private const string BackupFileExtension = ".bak";

        /// <summary>
        ///     The save file extension for files that are in PDT format but still .tmp.
        /// </summary>
        private const string PdtTempDiagnosticsText = ".pdt.temp";

        /// <summary>
        ///     The diagnostics.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        ///     Initializes a new instance of the <see cref="OneFile" /> class.
        /// </summary>
        /// <param name="diagnostics">
        ///     The application Diagnostics.
        /// </param>
        public OneFile(IDiagnostics.IDiagnostics diagnostics)
        {
            // Every method logs through this instance many times, so it has to be non-null before
            // any of them is called.
            this._diagnostics = diagnostics;
        }

        /// <summary>
        ///     Saves many files to one single file.
        /// </summary>
        /// <param name="destinationFilePath">
        ///     The destination path.
        /// </param>
        /// <param name="sourceFilePathList">
        ///     The source path list.
        /// </param>
        /// <param name="deleteOriginals">
        ///     if set to <c>true</c> [delete originals].
        /// </param>
        /// <returns>
        ///     The results
        /// </returns>
        public Many2OneResult Many2One(string destinationFilePath, List<string> sourceFilePathList, bool deleteOriginals)
        {
            // Both side files sit next to the destination: for "proj.pdt" they are "proj.pdt.temp"
            // and "proj.pdt.bak".
            var destinationTempFilePath = destinationFilePath + OneFile.TemporaryFileExtension;
            var destinationBackupFilePath = destinationFilePath + OneFile.BackupFileExtension;

            // cleanup from earlier save
            if (File.Exists(destinationBackupFilePath))
            {
                // A backup left by an earlier save is removed first, so the later rename of the
                // destination to the backup path does not run into an existing file.
                File.Delete(destinationBackupFilePath);
            }

            // Stays null only if every attempt threw; if a later attempt throws, the result of an
            // earlier attempt is kept.
            Many2OneResult m2OneResult = null;
            // With MaximumRetryCount at 1 the loop makes at most two attempts, with indexes 0 and
            // 1, and stops after the first one whose result reports SavedOk.
            for (var retryCount = 0; retryCount <= OneFile.MaximumRetryCount; retryCount++)
            {
                if (retryCount > 0)
                {
                    // Only attempts after the first are logged as retries, each carrying its
                    // attempt index.
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "retry writing project file",
                                ["Status"] = "running",
                                ["RetryCount"] = retryCount.ToString()
                            });
                }

                try
                {
                    // Each attempt should start without a temp file; a failed delete is only
                    // logged, and the write that follows opens the path with FileMode.Create,
                    // which truncates it.
                    if (File.Exists(destinationTempFilePath))
                    {
                        File.Delete(destinationTempFilePath);
                    }
                }
                catch (Exception exc)
                {
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "removing previous temp file",
                                ["Status"] = "error",
                                ["Exception"] = JsonConvert.SerializeObject(exc)
                            });
                }

                try
                {
                    // Many2OneTemp reports its own write errors through SavedOk, so this catch
                    // only sees exceptions that escape it, such as from diagnostics calls outside
                    // its main try.
                    m2OneResult = this.Many2OneTemp(destinationFilePath, destinationTempFilePath, sourceFilePathList, deleteOriginals);
                }
                catch (Exception exc)
                {
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "writing project file",
                                ["Status"] = "error",
                                ["Exception"] = JsonConvert.SerializeObject(exc)
                            });
                }

                if ((m2OneResult != null) && m2OneResult.SavedOk)
                {
                    break;
                }
            }
            // A null result goes back to the caller as null, before any file has been moved.
            if (m2OneResult == null)
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                            ["FileType"] = ".pdt",
                            ["Action"] = "verify many2OneResult",
                            ["Status"] = "error",
                            ["Exception"] = "many2OneResult is null"
                        });
                return null;
            }

            // A failed save leaves the destination untouched, so a partly written temp file is
            // never moved over it.
            if (!m2OneResult.SavedOk || !File.Exists(destinationTempFilePath))
            {
                // The result goes back with SavedOk as reported; a leftover temp file stays on
                // disk and is deleted at the start of the next save.
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                            ["FileType"] = ".pdt",
                            ["Action"] = "verify .pdt.bak",
                            ["Status"] = "error",
                            ["Exception"] = "temporaryDestinationFilePath does not exist " + destinationTempFilePath
                        });
                return m2OneResult;
            }

            // The swap takes two renames, first the current destination to ".bak", then ".temp" to
            // the destination; between them nothing sits at the destination path, and the backup
            // keeps the old contents.
            if (File.Exists(destinationFilePath))
            {
                try
                {
                    File.Move(destinationFilePath, destinationBackupFilePath);
                }
                catch (Exception exc)
                {
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                                ["FileType"] = ".pdt",
                                ["Action"] = "moving .pdt to .pdt.bak",
                                ["Status"] = "error",
                                ["Exception"] = JsonConvert.SerializeObject(exc)
                            });
                    // If the old file cannot be moved aside, the new container stays in ".temp",
                    // the destination keeps its old contents, and the caller sees SavedOk false.
                    m2OneResult.SavedOk = false;
                    return m2OneResult;
                }
            }

            try
            {
                File.Move(destinationTempFilePath, destinationFilePath);
            }
            catch (Exception exc)
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                            ["FileType"] = ".pdt",
                            ["Action"] = "moving .pdt.temp to .pdt",
                            ["Status"] = "error",
                            ["Exception"] = JsonConvert.SerializeObject(exc)
                        });
                // At this point the old contents sit in ".bak" and the destination path is empty;
                // the backup is not moved back, and the next save deletes it during its opening
                // cleanup.
                m2OneResult.SavedOk = false;
                return m2OneResult;
            }

            // No backup means no destination existed before this save, so there is nothing to
            // remove; the entry is still logged with an error status and the result returns with
            // SavedOk true.
            if (!File.Exists(destinationBackupFilePath))
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                            ["FileType"] = ".pdt",
                            ["Action"] = "remove .pdt.bak",
                            ["Status"] = "error",
                            ["Exception"] = "temporaryDestinationFilePath does not exist " + destinationTempFilePath
                        });
                return m2OneResult;
            }

            try
            {
                // A failure to delete the backup leaves SavedOk unchanged, because the new
                // container is already in place; the next save removes the leftover.
                File.Delete(destinationBackupFilePath);
            }
            catch (Exception exc)
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                            ["FileType"] = ".pdt",
                            ["Action"] = "removing .pdt.bak",
                            ["Status"] = "error",
                            ["Exception"] = JsonConvert.SerializeObject(exc)
                        });
            }

            // Reaching this line means the new container now sits at the destination path.
            return m2OneResult;
        }

        /// <summary>
        /// Writes the whole container to destinationTempFilePath and then cleans up the sources;
        /// destinationFilePath is only stored as the result's PdtName. Failures inside the main try
        /// set SavedOk to false instead of throwing, and Many2One then leaves the temp file where
        /// it is.
        /// </summary>
        private Many2OneResult Many2OneTemp(string destinationFilePath, string destinationTempFilePath, List<string> sourceFilePathList, bool deleteOriginals)
        {
            // The log line names the temp path, not the final destination.
            var param = "Many2One start with Parameter: DestinationPath=" + destinationTempFilePath + "; "
                    + "DeleteOriginals=" + deleteOriginals;

            if ((sourceFilePathList != null) && sourceFilePathList.Any())
                param += "; Extensions: " + string.Join(" | ", sourceFilePathList);

            this._diagnostics.CommonDiagnostics(param, DiagnosticsLevel.Verbose);

            // A null list yields a container with a count of zero that holds only the eight header
            // bytes.
            if (sourceFilePathList == null)
                sourceFilePathList = new List<string>();
            var m2OneResult = new Many2OneResult(destinationFilePath);

            // Receives the ".gz" name of every source, whether or not compression was used or even
            // tried, so that all possible CompressGz output is removed at the end; names with no
            // file behind them are skipped by the existence check.
            var compressedFiles = new List<string>();

            try
            {
                var files = new List<string>();
                var anythingCompressed = false;
                foreach (var sourceFileName in sourceFilePathList)
                {
                    var fileName = sourceFileName;

                    // The compressed copy is stored only when CompressGz reports it as smaller;
                    // otherwise the original is stored and any ".gz" sibling is just deleted
                    // later. Example: "a.dat" that compresses to a smaller size is stored as the
                    // entry "a.dat.gz".
                    if (this.CompressGz(sourceFileName))
                    {
                        fileName += ".gz";
                        anythingCompressed = true;
                    }

                    files.Add(fileName);
                    // Sources ending in INFO.xml or .png, ignoring case, never enter ToDeleteList,
                    // so they are neither deleted here nor returned for later deletion.
                    if (!(sourceFileName.EndsWith("INFO.xml", StringComparison.InvariantCultureIgnoreCase) ||
                          sourceFileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase)))
                        m2OneResult.ToDeleteList.Add(sourceFileName);

                    compressedFiles.Add(sourceFileName + ".gz");
                }

                // BinaryWriter writes the header as four little-endian ushorts, eight bytes in
                // all: the marker 0x7FFF, the version 0x4D50, the minor version and the entry
                // count. One2Many rejects any file whose first two fields differ from these.
                ushort headerModiStart = 0x7FFF;
                ushort headerVersion = 0x4D50; // PM
                // One2Many treats only a minor version of exactly 1001 as uncompressed; any other
                // value, including 1000 for header-less files, makes it expand entries whose names
                // end in ".gz".
                ushort headerVersionMinor = (ushort)(anythingCompressed ? 1002 : 1001); // Backward compatible to 1001. 1001 not compressed Gz, 1002 compressed Gz
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                {
                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                    ["Action"] = "preparing",
                    ["Status"] = "running",
                    ["DestinationPath"] = destinationTempFilePath,
                    ["DeleteOriginals"] = deleteOriginals.ToString(),
                });
                // FileMode.Create truncates a leftover temp file. The writer is closed before any
                // original is deleted, so deletions start only after every entry has been written
                // and checked.
                using (var sw = new BinaryWriter(File.Open(destinationTempFilePath, FileMode.Create)))
                {
                    sw.Write(headerModiStart);
                    sw.Write(headerVersion);
                    sw.Write(headerVersionMinor);
                    // The count comes before any entry, and one entry follows for each item in
                    // files, in list order.
                    var fileCount = (ushort)files.Count;
                    sw.Write(fileCount);

                    foreach (var t in files)
                    {
                        var sourcePath = t;
                        var destinationFileName = string.Empty;
                        // Only the file name without its folder goes into the entry, so the
                        // extracting side chooses the folder; two sources with the same name in
                        // different folders produce entries with the same name.
                        if (!string.IsNullOrEmpty(sourcePath))
                        {
                            destinationFileName = Path.GetFileName(sourcePath);
                        }
                        this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                        {
                            ["FileType"] = OneFile.PdtTempDiagnosticsText,
                            ["Action"] = "writing files to pdt",
                            ["Status"] = "running",
                            ["DestinationPath"] = destinationTempFilePath,
                            ["DeleteOriginals"] = deleteOriginals.ToString(),
                        });

                        this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                        {
                            ["FileType"] = OneFile.PdtTempDiagnosticsText,
                            ["Action"] = "writing file name size",
                            ["Status"] = "running",
                            ["SourcePath"] = sourcePath,
                            ["FileSize"] = destinationFileName.Length.ToString(),
                        });
                        // Each entry holds a ushort name length in chars, that many ushort UTF-16
                        // code units, an Int64 data length and then the data. Example: "a.dat.gz"
                        // takes 2 + 16 bytes for its name and 8 for its length before the data.
                        sw.Write((ushort)destinationFileName.Length);

                        this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                        {
                            ["FileType"] = OneFile.PdtTempDiagnosticsText,
                            ["Action"] = "writing file name size",
                            ["Status"] = "finished",
                            ["SourcePath"] = sourcePath,
                            ["FileSize"] = destinationFileName.Length.ToString(),
                        });

                        this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                        {
                            ["FileType"] = OneFile.PdtTempDiagnosticsText,
                            ["Action"] = "writing file name",
                            ["Status"] = "running",
                            ["SourcePath"] = sourcePath,
                            ["FileSize"] = destinationFileName.Length.ToString(),
                        });
                        // Each char is written as its 16-bit code unit, the form One2Many reads
                        // back with ReadUInt16.
                        foreach (var c in destinationFileName)
                        {
                            sw.Write((ushort)c);
                        }
                        this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                        {
                            ["FileType"] = OneFile.PdtTempDiagnosticsText,
                            ["Action"] = "writing file name",
                            ["Status"] = "finished",
                            ["SourcePath"] = sourcePath,
                            ["FileSize"] = destinationFileName.Length.ToString(),
                        });

                        // finalPos is where the stream must stand after this entry: the position
                        // after the name, plus 8 bytes for the Int64 length, plus the file size
                        // from FileInfo. Example: after the 8 header bytes and the 18 name bytes
                        // for "a.dat.gz", startPos is 26, and a 1000-byte file gives 1034.
                        var startPos = sw.BaseStream.Position;
                        var fi = new FileInfo(sourcePath);
                        var finalPos = startPos + 8 + fi.Length;

                        try
                        {
                            if (!sw.BaseStream.CanWrite)
                            {
                                throw new IOException("Not possible to write to PDT.");
                            }

                            // The source is opened read-only with FileShare.Read, so other readers
                            // may keep it open during the copy.
                            using (var sr = new BinaryReader(File.Open(sourcePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                if (!sr.BaseStream.CanRead)
                                {
                                    throw new IOException("Not possible to read from file. File:" + sourcePath);
                                }
                                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                {
                                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                    ["Action"] = "writing file size",
                                    ["Status"] = "running",
                                    ["SourcePath"] = sourcePath,
                                    ["FileSize"] = destinationFileName.Length.ToString(),
                                    ["WriterPosition"] = sw.BaseStream.Position.ToString(),
                                });
                                // The stored length comes from the open stream, while finalPos
                                // used FileInfo; if the file changed size in between, the position
                                // checks below fail for this entry.
                                sw.Write(sr.BaseStream.Length);
                                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                {
                                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                    ["Action"] = "writing file size",
                                    ["Status"] = "finished",
                                    ["SourcePath"] = sourcePath,
                                    ["FileSize"] = destinationFileName.Length.ToString(),
                                    ["WriterPosition"] = sw.BaseStream.Position.ToString(),
                                });

                                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                {
                                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                    ["Action"] = "writing file data",
                                    ["Status"] = "running",
                                    ["SourcePath"] = sourcePath,
                                    ["FileSize"] = destinationFileName.Length.ToString(),
                                    ["WriterPosition"] = sw.BaseStream.Position.ToString(),
                                    ["ReaderPosition"] = sr.BaseStream.Position.ToString(),
                                });
                                byte[] buffer;
                                do
                                {
                                    // Copies in 1 MiB chunks; ReadBytes returns an empty array at
                                    // end of stream, which ends the loop after the last chunk.
                                    buffer = sr.ReadBytes(1048576);
                                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                    {
                                        ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                        ["Action"] = "writing file data",
                                        ["Status"] = "running",
                                        ["SourcePath"] = sourcePath,
                                        ["FileSize"] = destinationFileName.Length.ToString(),
                                        ["WriterPosition"] = sw.BaseStream.Position.ToString(),
                                        ["ReaderPosition"] = sr.BaseStream.Position.ToString(),
                                    });
                                    if (buffer.Length != 0)
                                        sw.Write(buffer);
                                } while (buffer.Length != 0);
                                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                {
                                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                    ["Action"] = "writing file data",
                                    ["Status"] = "finished",
                                    ["SourcePath"] = sourcePath,
                                    ["FileSize"] = destinationFileName.Length.ToString(),
                                    ["WriterPosition"] = sw.BaseStream.Position.ToString(),
                                    ["ReaderPosition"] = sr.BaseStream.Position.ToString(),
                                });
                            }

                            // Both checks compare against finalPos, so the bytes written must
                            // exactly match the size measured earlier; either mismatch throws and
                            // fails the whole container.
                            if (sw.BaseStream.Position < finalPos)
                            {
                                throw new IOException($"Writing file to pdt stopped before end has reached. File:{sourcePath} CurrentPosition:{sw.BaseStream.Position} ExpectedPosition:{finalPos}");
                            }

                            if (sw.BaseStream.Position > finalPos)
                            {
                                throw new IOException($"Writing file to pdt took more bytes then expected. File:{sourcePath} CurrentPosition:{sw.BaseStream.Position} ExpectedPosition:{finalPos}");
                            }

                            this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                            {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "writing files to pdt",
                                ["Status"] = "finished",
                                ["DestinationPath"] = destinationTempFilePath,
                                ["DeleteOriginals"] = deleteOriginals.ToString(),
                            });
                        }
                        catch (Exception ex)
                        {
                            this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                            {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "writing files to pdt",
                                ["Status"] = "error",
                                ["DestinationPath"] = destinationTempFilePath,
                                ["DeleteOriginals"] = deleteOriginals.ToString(),
                                ["Exception"] = JsonConvert.SerializeObject(ex),
                            });
                            this._diagnostics.CommonDiagnostics(ex, "Error generating pdt file");
                            // Rethrowing passes the error to the outer catch, which sets SavedOk
                            // false; the writer is disposed on the way out, leaving a partial temp
                            // file that Many2One does not move into place.
                            throw;
                        }
                    }
                }

                // Originals are deleted as soon as the temp container is complete, which is before
                // Many2One renames it to the destination.
                if (deleteOriginals)
                {
                    var i = 0;
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                    {
                        ["FileType"] = OneFile.PdtTempDiagnosticsText,
                        ["Action"] = "deleting original files",
                        ["Status"] = "running",
                        ["DestinationPath"] = destinationTempFilePath,
                    });
                    // A file that is gone after the attempt, deleted now or already missing, is
                    // removed from the list and the index stays put; a file that still exists
                    // stays and the index advances. Afterwards the list holds only the files that
                    // could not be deleted.
                    while (i < m2OneResult.ToDeleteList.Count)
                    {
                        var file = m2OneResult.ToDeleteList[i];
                        if (File.Exists(file))
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                                {
                                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                    ["Action"] = "deleting original files",
                                    ["Status"] = "error",
                                    ["DestinationPath"] = destinationTempFilePath,
                                    ["Exception"] = JsonConvert.SerializeObject(ex),
                                });
                                this._diagnostics.CommonDiagnostics(ex);
                            }
                        }
                        if (File.Exists(file))
                            i++;
                        else
                            m2OneResult.ToDeleteList.RemoveAt(i);
                    }
                    this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                    {
                        ["FileType"] = OneFile.PdtTempDiagnosticsText,
                        ["Action"] = "deleting original files",
                        ["Status"] = "finished",
                        ["DestinationPath"] = destinationTempFilePath,
                    });
                }
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                {
                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                    ["Action"] = "deleting compressed files",
                    ["Status"] = "running",
                    ["DestinationPath"] = destinationTempFilePath,
                });
                // Runs whether or not originals were deleted and removes every ".gz" written by
                // CompressGz, both the ones stored in the container and the ones skipped because
                // they were not smaller.
                foreach (var file in compressedFiles)
                {
                    if (File.Exists(file))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                            {
                                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                                ["Action"] = "deleting compressed files",
                                ["Status"] = "error",
                                ["DestinationPath"] = destinationTempFilePath,
                                ["Exception"] = JsonConvert.SerializeObject(ex),
                            });
                            this._diagnostics.CommonDiagnostics(ex);
                        }
                    }
                }
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                {
                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                    ["Action"] = "deleting compressed files",
                    ["Status"] = "finished",
                    ["DestinationPath"] = destinationTempFilePath,
                });

                // SavedOk becomes true only after the write and both cleanup passes; failures to
                // delete single files are logged and leave it unchanged.
                m2OneResult.SavedOk = true;
            }
            catch (Exception e)
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
                {
                    ["FileType"] = OneFile.PdtTempDiagnosticsText,
                    ["Action"] = "writing",
                    ["Status"] = "error",
                    ["DestinationPath"] = destinationTempFilePath,
                    ["DeleteOriginals"] = deleteOriginals.ToString(),
                    ["Exception"] = JsonConvert.SerializeObject(e),
                });
                this._diagnostics.CommonDiagnostics(e, "Many2One");
                // The result returns with whatever ToDeleteList holds at this point; Many2One
                // reads SavedOk false and may retry.
                m2OneResult.SavedOk = false;
            }
            this._diagnostics.CommonDiagnostics("Many2One finished");

            this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
            {
                ["FileType"] = OneFile.PdtTempDiagnosticsText,
                ["Action"] = "writing",
                ["Status"] = "finished",
                ["DestinationPath"] = destinationTempFilePath,
                ["DeleteOriginals"] = deleteOriginals.ToString(),
            });
            return m2OneResult;
        }

        /// <summary>
        /// Compresses a file with GZip
        /// </summary>
        /// <param name="inputFileName"></param>
        /// <returns>true if the compressed file is smaller than the original</returns>
        public bool CompressGz(string inputFileName)
        {
            // do not compress pngs since they already have a lossless compression algorithm
            // do not compress info and ini files since they are very small
            if (inputFileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase)) return false;
            // These three suffixes, compared ignoring case, skip compression; no ".gz" is written
            // for them and the call returns false.
            if (inputFileName.EndsWith("_info.xml", StringComparison.InvariantCultureIgnoreCase)) return false;
            if (inputFileName.EndsWith("_mapconfig.ini", StringComparison.InvariantCultureIgnoreCase)) return false;

            var fileInfo = new FileInfo(inputFileName);
            // The output always goes to the input path plus ".gz", and Create overwrites an
            // existing file of that name.
            var destFileName = new FileInfo(inputFileName + ".gz");

            this._diagnostics.CommonDiagnostics(
                $"Compressing \"{fileInfo.Name}\" => \"{destFileName.Name}\"");

            this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                ["FileType"] = destFileName.Extension,
                ["Action"] = "compressing",
                ["Status"] = "running",
                ["SourcePath"] = fileInfo.FullName,
                ["DestinationPath"] = destFileName.FullName
            });
            try
            {
                // The streams close innermost first, so the GZip footer is flushed into the output
                // file before its length is compared below.
                using (var inFile = fileInfo.OpenRead())
                {
                    using (var outFile = destFileName.Create())
                    {
                        using (var inStream = new GZipStream(outFile, CompressionMode.Compress))
                        {
                            var bufferSize = 4096;
                            var buffer = new byte[bufferSize];
                            int n;
                            while ((n = inFile.Read(buffer, 0, bufferSize)) != 0)
                            {
                                inStream.Write(buffer, 0, n);
                            }
                        }
                    }
                }
                // True only when the compressed file is strictly smaller; an equal or larger one
                // gives false but stays on disk, and Many2OneTemp deletes it during its cleanup.
                var compressRatio = destFileName.Length < fileInfo.Length;
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                    ["FileType"] = destFileName.Extension,
                    ["Action"] = "compressing",
                    ["Status"] = "finished",
                    ["SourcePath"] = fileInfo.FullName,
                    ["DestinationPath"] = destFileName.FullName
                });
                return compressRatio;
            }
            catch (Exception e)
            {
                this._diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> {
                    ["FileType"] = destFileName.Extension,
                    ["Action"] = "compressing",
                    ["Status"] = "error",
                    ["SourcePath"] = fileInfo.FullName,
                    ["DestinationPath"] = destFileName.FullName,
                    ["Exception"] = JsonConvert.SerializeObject(e)
                });
                this._diagnostics.CommonDiagnostics(e, "Compress Error");
                // Any failure inside the try, such as a missing input file, gives false and may
                // leave a partial ".gz" for the caller's cleanup.
                return false;
            }
        }

        /// <summary>
        ///     Extracts multiple files from a PDT (the other way around from Save)
        /// </summary>
        /// <param name="sourceFilePath">
        ///     path of the PDT file to extract
        /// </param>
        /// <param name="extensions"></param>
        /// <param name="destinationPath">
        ///     If empty, destination path is sourcePath
        /// </param>
        /// <returns>
        ///     list of names of extracted files
        /// </returns>
        public List<string> One2Many(string sourceFilePath, List<string> extensions, string destinationPath = null, List<string> requiredExtensions = null, CancellationToken token = new CancellationToken())
        {
            var param = "One2Many start with Parameter: SourcePath=" + sourceFilePath;

            // A missing container yields an empty list, not null; null comes back only when a
            // ".gz" entry cannot be decompressed.
            if (!File.Exists(sourceFilePath))
            {
                this._diagnostics.CommonDiagnostics("File \"" + sourceFilePath + "\" does not exist!");
                return new List<string>();
            }

            if ((extensions != null) && extensions.Any())
                param += "; Extensions: " + string.Join(" | ", extensions);

            if ((requiredExtensions != null) && requiredExtensions.Any())
                param += "; RequiredExtensions: " + string.Join(" | ", requiredExtensions);

            this._diagnostics.CommonDiagnostics(param, DiagnosticsLevel.Verbose);

            if (extensions == null)
                extensions = new List<string>();

            // With no destination given, entries go next to the container; for "dir/proj.pdt" that
            // is "dir".
            if (string.IsNullOrEmpty(destinationPath))
            {
                destinationPath = string.Empty;
                if (!string.IsNullOrEmpty(sourceFilePath))
                    destinationPath = Path.GetDirectoryName(sourceFilePath);
            }

            // Set once a ".pdn" entry has been decompressed; if a later read fails, it decides
            // whether the partial list is still returned.
            var addGz = false;
            var outputFileNames = new List<string>();
            try
            {
                using (var br = new BinaryReader(File.Open(sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    ushort headerMod;
                    ushort headerVersion;
                    // 1000 remains only for header-less containers, and since it is not 1001 their
                    // ".gz" entries are expanded too.
                    ushort headerMinorVersion = 1000;
                    ushort header = br.ReadUInt16();
                    ushort filesCount = 0;
                    // A first ushort from 1 to 6 is taken as a container without header;
                    // that value is then the file count.
                    if ((header != 0x7FFF) && (header < 7) && (header > 0))
                    {
                        // Case 1 => No header, backward compatible
                        filesCount = header;
                        // In the header-less form the first ushort is the count, and the expected
                        // marker and version are filled in so the check below passes. Example: a
                        // file starting with 3 is read as three entries with minor version 1000.
                        headerMod = 0x7FFF;
                        headerVersion = 0x4D50;
                    }
                    else
                    {
                        // Case 2 => header present
                        headerMod = header;
                        // Otherwise the first ushort must be the 0x7FFF marker; 0, or any value
                        // from 7 upward other than 0x7FFF, fails the check below.
                        headerVersion = br.ReadUInt16();
                        headerMinorVersion = br.ReadUInt16();
                        filesCount = br.ReadUInt16();
                    }
                    if ((headerMod != 0x7FFF) || (headerVersion != 0x4D50))
                    {
                        this._diagnostics.CommonDiagnostics("Incorrect header => not a valid PDT file", DiagnosticsLevel.Verbose);
                        // An invalid header returns an empty list without reading further.
                        return outputFileNames;
                    }
                    var read1002 = !(headerMinorVersion == 1001);
                    // The container's name without its extension, used when renaming entries
                    // below.
                    var sourceName = Path.GetFileNameWithoutExtension(sourceFilePath);
                    for (var nFile = 0; nFile < filesCount; nFile++)
                    {
                        // On cancellation every file extracted so far is deleted and an empty list
                        // is returned; the check runs before each entry, so an entry already being
                        // copied finishes first.
                        if (token.IsCancellationRequested)
                        {
                            foreach (var extractedFileName in outputFileNames)
                            {
                                if (File.Exists(extractedFileName))
                                    File.Delete(extractedFileName);
                            }
                            outputFileNames.Clear();
                            return outputFileNames;
                        }
                        // Matched extensions are removed from requiredExtensions as files are
                        // taken, so an empty list means all were found and reading stops. An empty
                        // list passed in stops before the first entry and nothing is extracted.
                        if ((requiredExtensions != null) && !requiredExtensions.Any())
                            break;

                        // Reads the entry header in the order Many2OneTemp writes it: name length,
                        // UTF-16 code units, then the Int64 data length.
                        var nameSize = br.ReadUInt16();
                        var destinationFileName = "";
                        for (var i = 0; i < nameSize; i++)
                        {
                            destinationFileName += ((char)br.ReadUInt16()).ToString();
                        }

                        var fsLength = br.ReadInt64();

                        if (requiredExtensions != null)
                        {
                            // The match is a case-insensitive suffix test on the stored name,
                            // which still includes any ".gz"; the first matching extension wins.
                            var extensionAccepted = requiredExtensions.FirstOrDefault(e => destinationFileName.ToLower().EndsWith(e.ToLower()));
                            if (string.IsNullOrEmpty(extensionAccepted))
                            {
                                this._diagnostics.CommonDiagnostics("Dropping file, not required.", DiagnosticsLevel.Verbose);
                                // Seeking past exactly the entry's data puts the reader at the
                                // next entry's header.
                                br.BaseStream.Seek(fsLength, SeekOrigin.Current);
                                continue;
                            }
                            // Because the match is removed, each required extension admits a
                            // single entry and later entries with the same ending are dropped; the
                            // caller's list is changed by the call.
                            requiredExtensions.Remove(extensionAccepted);
                        }

                        foreach (var ext in extensions)
                        {
                            // Renames the entry to carry the container's name: the part from the
                            // last occurrence of the extension onward is kept and prefixed with
                            // sourceName. Example: container "ProjB.pdt", entry "ProjA.pdn.gz" and
                            // extension ".pdn" give "ProjB.pdn.gz".
                            var idx = destinationFileName.LastIndexOf(ext, StringComparison.InvariantCulture);
                            // No rename happens when the extension is missing or starts the name,
                            // or when the name already begins with the container's name; only the
                            // first extension that renames is applied.
                            if (idx <= 0) continue;
                            if (destinationFileName.IndexOf(sourceName, StringComparison.InvariantCulture) == 0) continue;
                            destinationFileName = sourceName + destinationFileName.Substring(idx);
                            break;
                        }

                        var outputFileName = Path.Combine(destinationPath, destinationFileName);
                        // An entry whose resolved path is not directly inside the destination
                        // folder, such as a name with ".." or folder parts, is skipped by seeking
                        // over its data.
                        if (!IsDirectlyInFolder(destinationPath, outputFileName))
                        {
                            this._diagnostics.CommonDiagnostics("Dropping file, name does not point into the destination folder: " + destinationFileName, DiagnosticsLevel.Verbose);
                            br.BaseStream.Seek(fsLength, SeekOrigin.Current);
                            continue;
                        }

                        // FileMode.Create overwrites a file of the same name already in the
                        // folder.
                        using (var sw = new BinaryWriter(File.Open(outputFileName, FileMode.Create)))
                        {
                            try
                            {
                                var bufferSize = 1048576;
                                byte[] buffer;
                                // The buffer shrinks to the remaining count for the last chunk, so
                                // no bytes of the next entry are read. Example: 2.5 MiB is read as
                                // 1 MiB, 1 MiB and 0.5 MiB; a zero-length entry does one zero-byte
                                // read and creates an empty file.
                                long remainBytes = fsLength;
                                do
                                {
                                    if (remainBytes < bufferSize)
                                        bufferSize = (int)remainBytes;
                                    buffer = br.ReadBytes(bufferSize);
                                    sw.Write(buffer);
                                    remainBytes -= buffer.Length;
                                } while ((buffer.Length != 0) && (remainBytes > 0));
                            }
                            catch (Exception ex)
                            {
                                this._diagnostics.CommonDiagnostics(ex, "Error writing from pdt to file: " + destinationFileName);
                                // A copy error ends the whole extraction: this break leaves the
                                // entry loop, the failed file is not listed, and the names
                                // collected so far are returned.
                                break;
                            }
                        }
                        // Entries from a 1001 container are listed as they are, even if their
                        // names end in ".gz".
                        if (!read1002)
                        {
                            // Files saved as .pdt. No need to decompress here
                            outputFileNames.Add(outputFileName);
                        }
                        else if (!outputFileName.ToLower().EndsWith(".gz"))
                        {
                            outputFileNames.Add(outputFileName);
                        }
                        else
                        {
                            // Force an execution delay between decompression tasks
                            Thread.Sleep(200);
                            // A failed decompression returns null at once; the ".gz" file and
                            // earlier outputs stay on disk.
                            if (!Decompress(outputFileName))
                            {
                                this._diagnostics.CommonDiagnostics($"FAILED => can not decompress file: {destinationFileName}");
                                return null;
                            }
                            // The ".pdn" test is a case-insensitive substring check on the full
                            // output path.
                            if (outputFileName.ToLower().Contains(".pdn"))
                            {
                                addGz = true;
                            }
                            // Delete the Gz file
                            File.Delete(outputFileName);
                            // The listed name drops the last three characters, ".gz", matching the
                            // file Decompress wrote.
                            outputFileNames.Add(outputFileName.Substring(0, outputFileName.Length - 3));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A read failure, such as a truncated container, clears the list unless a ".pdn"
                // entry was already decompressed, in which case the partial list is returned;
                // files already written stay on disk either way.
                this._diagnostics.CommonDiagnostics(e, "Error reading from pdt");
                if (!addGz)
                {
                    this._diagnostics.CommonDiagnostics("No pdn file available -> clearing output list");
                    outputFileNames.Clear();
                }
            }
            return outputFileNames;
        }

        /// <summary>
        /// Compares the full path of the file's parent folder with the full path of the folder,
        /// both without trailing separators, ordinally and with case. An empty folder stands for
        /// the current directory, the same folder Path.Combine resolves an empty first part to.
        /// Example: folder "out" and name "../x" give the parent of "out", so false.
        /// </summary>
        private static bool IsDirectlyInFolder(string folderPath, string filePath)
        {
            var folder = Path.GetFullPath(string.IsNullOrEmpty(folderPath) ? "." : folderPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var parent = Path.GetDirectoryName(Path.GetFullPath(filePath));
            return parent != null
                && string.Equals(parent.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), folder, StringComparison.Ordinal);
        }

        /// <summary>
        /// Decompresses a GZip file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true if OK</returns>
        public bool Decompress(string filename)
        {
            var fileToDecompress = new FileInfo(filename);
            var destPath = fileToDecompress.FullName;
            // The output name is the input's full path minus its last three characters, so the
            // input is expected to end in ".gz"; File.Create overwrites an existing file of that
            // name.
            var destFileName = destPath.Substring(0, destPath.Length - 3); // remove .gz
            this._diagnostics.CommonDiagnostics(
                $"Decompressing \"{destPath}\" => \"{destFileName}\"");
            try
            {
                using (var originalFileStream = fileToDecompress.OpenRead())
                {
                    using (var decompressedFileStream = File.Create(destFileName))
                    {
                        using (var decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                            var bufferSize = 4096;
                            var buffer = new byte[bufferSize];
                            int n;
                            while ((n = decompressionStream.Read(buffer, 0, bufferSize)) != 0)
                            {
                                decompressedFileStream.Write(buffer, 0, n);
                            }
                            // Returning from inside the using blocks disposes all three streams
                            // first, so the output file is complete when true reaches the caller.
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this._diagnostics.CommonDiagnostics(e, "Decompress Error");
            }
            // Any exception, such as corrupt GZip data, is logged and gives false; a partly
            // written output file may remain.
            return false;
        }
    }
}
