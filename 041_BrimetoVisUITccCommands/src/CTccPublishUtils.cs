// The publish steps that the publish dialog (CDlgPublishToTcc) calls. Publishing uploads the project file and the chosen
// snapshot, 3D snapshot and panorama files to the destination folder of the file space through CTccConnection, creating
// the folders it needs. The KML export of layers is not written here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.TccCommands
{
    public static class CTccPublishUtils
    {
        /// <summary>The folders beside the project file that hold each category's files, by category.</summary>
        public static readonly string[] CategoryFolders = { "Snapshots", "Snapshots3D", "GePanoramas" };

        /// <summary>
        /// Parallel to CategoryFolders by index, and abPublish in Publish uses the same order, so
        /// all three must be reordered together.
        /// </summary>
        private static readonly FILE_TYPE[] s_aCategoryTypes = { FILE_TYPE.Snapshot, FILE_TYPE.GeoSnapshot, FILE_TYPE.GePanorama };

        /// <summary>
        /// Collects the files of each category from the project's folder, marking all for upload.
        /// </summary>
        public static CResult Initialize(CPublishSettings oPublishSettings, out CFileUploadCollection[] aoUploads)
        {
            aoUploads = new CFileUploadCollection[CategoryFolders.Length];
            try
            {
                string sProjectFolder = _ProjectFolder();
                for (int i = 0; i < CategoryFolders.Length; i++)
                {
                    aoUploads[i] = new CFileUploadCollection();
                    // Without a saved project every category still gets an empty collection, so
                    // callers never meet null entries on success.
                    if (sProjectFolder == null)
                    {
                        continue;
                    }
                    aoUploads[i].m_sBaseFolder = Path.Combine(sProjectFolder, CategoryFolders[i]);
                    if (!Directory.Exists(aoUploads[i].m_sBaseFolder))
                    {
                        continue;
                    }
                    // Subfolders are included, and the case-insensitive sort keeps the upload
                    // order the same from run to run.
                    foreach (string sFile in Directory.GetFiles(aoUploads[i].m_sBaseFolder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    {
                        // The file's subfolder under the category folder is kept, so the layout is
                        // mirrored. For example, Snapshots\Site1\a.jpg goes to the category folder
                        // combined with "Site1".
                        string sRelativeFolder = Path.GetDirectoryName(CPath.MakeRelativePath(aoUploads[i].m_sBaseFolder, sFile));
                        aoUploads[i].AddFile(CTccPath.Combine(CategoryFolders[i], sRelativeFolder), sFile, s_aCategoryTypes[i], true);
                    }
                }
                return CResult.Success;
            }
            catch (Exception oException)
            {
                // Entries after the one that threw stay null in aoUploads.
                return CResult.FromException(oException);
            }
        }

        /// <summary>
        /// Uploads the project file (when asked) and the files marked for upload of each category asked for.
        /// </summary>
        public static CResult Publish(ILoggerFactory oLoggerFactory, IProgress oProgress, CPublishSettings oPublishSettings, CFileUploadCollection[] aoUploads)
        {
            ILogger oLogger = oLoggerFactory?.CreateLogger(typeof(CTccPublishUtils).FullName);
            CTccConnection oConnection = CTccConnection.Get();
            CTccFolderCache oFolderCache = new CTccFolderCache();
            string sFilespace = oPublishSettings.FilespaceID;

            var aoFiles = new List<CFileUploadData>();
            if (oPublishSettings.PublishProjectFile)
            {
                UIProject oProject = BrimetoOffice.TheOffice?.CurrentProject;
                // Checked before anything is sent, so a missing project file uploads nothing.
                if (oProject == null || string.IsNullOrEmpty(oProject.FileName) || !File.Exists(oProject.FileName))
                {
                    return new CResult(WINERROR.FILE_NOT_FOUND, "The project file is not saved.");
                }
                aoFiles.Add(new CFileUploadData { m_sFilename = oProject.FileName, m_sTccDestinationFolder = CTccPath.Clean(oPublishSettings.DestinationFolder, true), m_nFileType = FILE_TYPE.CyrarexProject });
            }

            // Same order as CategoryFolders; a null or shorter aoUploads just skips the categories
            // it lacks.
            bool[] abPublish = { oPublishSettings.PublishSnapshotsFolder, oPublishSettings.PublishSnapshots3dFolder, oPublishSettings.PublishGePanoramaFolder };
            for (int i = 0; i < abPublish.Length && aoUploads != null && i < aoUploads.Length; i++)
            {
                if (abPublish[i])
                {
                    aoFiles.AddRange(aoUploads[i].m_oFiles.Where(f => f.m_bUpload));
                }
            }

            foreach (CFileUploadData oFile in aoFiles)
            {
                // Cancellation is only seen between files; files already sent stay uploaded.
                if (oProgress != null && oProgress.IsCancelled())
                {
                    return new CResult(CProgress.kCancelledError, "Cancelled");
                }
                // The same forward-slash path is used both to create the folder and to send the
                // file.
                string sFolder = CTccPath.Clean(oFile.m_sTccDestinationFolder, true).Replace('\\', '/');
                // One cache is shared by every file in this publish.
                CResult oResult = oConnection.CreateTccFolderIfNecessary(sFilespace, sFolder, oFolderCache);
                // The first failure stops the run; earlier uploads are not undone.
                if (oResult.Failed())
                {
                    return oResult;
                }
                oLogger?.LogInformation("Uploading {0} to {1}", oFile.m_sFilename, sFolder);
                oResult = oConnection.SendFile(oFile.m_sFilename, sFilespace, sFolder, oProgress);
                if (oResult.Failed())
                {
                    return oResult;
                }
            }
            return CResult.Success;
        }

        /// <summary>
        /// The serial numbers and names of the project's layers.
        /// </summary>
        public static void GetCyrarexLayers(out List<uint> ulLayers, out List<string> sLayers)
        {
            var aoLayers = _Layers();
            ulLayers = aoLayers.Select(l => l.SerialNumber).ToList();
            sLayers = aoLayers.Select(l => l.Name).ToList();
        }

        /// <summary>
        /// The serial numbers of the layers named in a list separated by the "|" character ("*" for all).
        /// </summary>
        public static void GetLayerSerialNumbers(string sLayerNames, out List<uint> ulLayers)
        {
            var aoLayers = _Layers();
            // Only the exact ALL_LAYERS value means all layers.
            if (sLayerNames == CPublishSettings.ALL_LAYERS)
            {
                ulLayers = aoLayers.Select(l => l.SerialNumber).ToList();
                return;
            }
            // A null list matches nothing, and duplicate names collapse.
            var oNames = new HashSet<string>((sLayerNames ?? "").Split('|'), StringComparer.OrdinalIgnoreCase);
            // The result follows the project's layer order, not the order of the names.
            ulLayers = aoLayers.Where(l => oNames.Contains(l.Name)).Select(l => l.SerialNumber).ToList();
        }

        public static int GetNumberOfLayers() => _Layers().Count;

        private static List<Layer> _Layers()
        {
            Project oProject = BrimetoOffice.TheOffice?.CurrentProject;
            if (oProject == null)
            {
                return new List<Layer>();
            }
            return oProject.GetMemberContainer(MandatoryContainers.Layers).OfType<Layer>().ToList();
        }

        private static string _ProjectFolder()
        {
            string sFileName = BrimetoOffice.TheOffice?.CurrentProject?.FileName;
            // A relative file name is resolved against the current directory.
            return string.IsNullOrEmpty(sFileName) ? null : Path.GetDirectoryName(Path.GetFullPath(sFileName));
        }
    }
}
