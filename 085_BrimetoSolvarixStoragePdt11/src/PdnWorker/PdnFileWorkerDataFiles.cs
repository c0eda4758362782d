/*
 * Moves media file payloads between the pdn stream and the file system. Each entry holds a string
 * file name and an int32 capsule type. Unless the name is "[undefined]" (compared
 * case-insensitively) or the type is none, the entry is followed by an int64 length and that many
 * bytes. Reading stores each payload in a folder chosen from the capsule type, and writing loads
 * it back from the same folder; both refuse names that resolve outside that folder. Placeholder
 * entries are kept in the list in their original order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.IFolderProvider;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerDataFiles
    {
        private readonly IFolderProvider.IFolderProvider _folderProvider;
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        public PdnFileWorkerDataFiles(IDiagnostics.IDiagnostics diagnostics, IFolderProvider.IFolderProvider folderProvider)
        {
            _folderProvider = folderProvider;
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// ReadDataFiles - Read data files from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on pdn file.</param>
        /// <param name="token">CancellationToken.</param>
        /// <returns>List of media-file models.</returns>
        public List<MediaFileModel> ReadDataFiles(PdnBinaryReader readStream, CancellationToken token)
        {
            // The project name picks the per-project media folder.
            // Path.GetFileNameWithoutExtension returns null only for a null path, so a null
            // PdnPath throws before anything is read.
            var projectName = Path.GetFileNameWithoutExtension(readStream.PdnPath);
            if (projectName == null)
            {
                throw new ArgumentNullException();
            }

            var list = new List<MediaFileModel>();
            var count = readStream.ReadInt32();

            for (var i = 0; i < count; i++)
            {
                var model = new MediaFileModel
                {
                    FileName = readStream.ReadString(),
                    CapsuleType = (CapsuleType)readStream.ReadInt32()
                };

                list.Add(model);

                // Placeholder entries are still added to the list, but the stream holds no length
                // or payload for them, so nothing more is read.
                if (model.FileName.ToLower().Equals("[undefined]") || model.CapsuleType == CapsuleType.none)
                {
                    continue;
                }

                //write file to solvarix11
                var destDirFolder = GetMediaDestinationFolder(model.CapsuleType, projectName);
                // A length of 0 means no payload bytes follow; the writer writes 0 with an empty
                // array when a file is rejected or missing.
                var length = (int)readStream.ReadInt64();
                if (!string.IsNullOrEmpty(model.FileName) && length > 0)
                {
                    var bytes = readStream.ReadBytes(length);
                    var filePath = Path.Combine(destDirFolder, model.FileName);
                    // A name such as "..\x.bin" resolves outside the folder. Its bytes have
                    // already been consumed, so the stream stays aligned; only the file itself is
                    // not written.
                    if (IsInsideFolder(destDirFolder, filePath))
                    {
                        // Replaces any existing file with the same name.
                        File.WriteAllBytes(filePath, bytes);
                    }
                    else
                    {
                        _diagnostics.CommonDiagnostics(nameof(ReadDataFiles), "File name outside of destination folder: " + model.FileName,
                            DiagnosticsLevel.Information);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// WriteDataFiles - Write data files to pdn.
        /// </summary>
        /// <param name="writeStream">Write stream on pdn file.</param>
        /// <param name="mediaFileModelList">List of media-file models to be written.</param>
        public void WriteDataFiles(PdnBinaryWriter writeStream, List<MediaFileModel> mediaFileModelList)
        {
            if (mediaFileModelList == null)
            {
                // A null list is written as a count of 0, so the reader sees no entries.
                writeStream.Write(0);
                return;
            }

            var projectName = Path.GetFileNameWithoutExtension(writeStream.PdnPath);
            if (projectName == null)
            {
                throw new ArgumentNullException();
            }

            writeStream.Write(mediaFileModelList.Count);
            foreach (var model in mediaFileModelList)
            {
                writeStream.Write(model.FileName);
                writeStream.Write((int)model.CapsuleType);

                // Undefined or None entries carry no length or data, as the reader expects.
                if (model.FileName.ToLower().Equals("[undefined]") || model.CapsuleType == CapsuleType.none)
                {
                    continue;
                }

                // This empty default makes a rejected or missing file still emit a zero length,
                // which keeps the layout the reader expects.
                var bytes = new byte[0];
                var sourceFolder = GetMediaDestinationFolder(model.CapsuleType, projectName);
                var filePath = Path.Combine(sourceFolder, model.FileName);
                if (!IsInsideFolder(sourceFolder, filePath))
                {
                    _diagnostics.CommonDiagnostics(nameof(WriteDataFiles), "File name outside of media folder: " + model.FileName,
                        DiagnosticsLevel.Information);
                }
                else if (File.Exists(filePath))
                {
                    bytes = File.ReadAllBytes(filePath);
                }
                else
                {
                    _diagnostics.CommonDiagnostics(nameof(WriteDataFiles), "File does not exist: " + filePath,
                        DiagnosticsLevel.Information);
                }

                writeStream.Write((long)bytes.Length);
                writeStream.Write(bytes);
            }
        }

        /// <summary>
        /// GetMediaDestinationFolder - Create destination folder for this capsule type/project.
        /// </summary>
        /// <param name="capsuleType">Capsule type that is checked.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <returns>A folder to store to image file.</returns>
        private static bool IsInsideFolder(string folder, string filePath)
        {
            // Combining the folder with "." and resolving it gives a normalised absolute base. The
            // trailing separator stops "C:\media" from matching "C:\media2\a.png", and the length
            // check rejects the folder itself.
            var baseFull = Path.GetFullPath(Path.Combine(folder, "."));
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseFull += Path.DirectorySeparatorChar;
            }

            var fullPath = Path.GetFullPath(filePath);
            return fullPath.StartsWith(baseFull, StringComparison.Ordinal) && fullPath.Length > baseFull.Length;
        }

        /// <summary>
        /// The postproc and xfile types map to shared folders, while every other type, including
        /// none, maps to the project's own media folder.
        /// </summary>
        private string GetMediaDestinationFolder(CapsuleType capsuleType, string projectName)
        {
            switch (capsuleType)
            {
                case CapsuleType.postproc:
                    return _folderProvider.PostProcessPath;
                case CapsuleType.xfile:
                    return _folderProvider.XFiles;
                default:
                    return _folderProvider.GetProjectMediaFolder(projectName);
            }
        }
    }
}
