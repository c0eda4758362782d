/*
 * Keeps the process-wide list of imported images for the current project, together with the
 * folders on disk that hold them. The cache folder is derived from the current project's file path
 * on first request and remembered until Close, with the thumbnail folder beneath it. Importing
 * copies each source file into the cache folder, writes a thumbnail through
 * CBitmapUtils.ResizeImage and saves the image's CImageInfo before adding it to the in-memory
 * list. LoadImagesFromCache rebuilds that list from files already in the folder, and delete and
 * update match entries by m_nImageID.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.PdfCommands
{
    public class CImageCache
    {
        #region Singleton
        /// <summary>
        /// Created when the type is first used; the constructor is protected, so Get is the way to
        /// reach it.
        /// </summary>
        protected static CImageCache m_oInstance = new CImageCache();
        protected CImageCache() { }
        public static CImageCache Get() { return m_oInstance; }
        #endregion
        #region Protected Vars
        /// <summary>
        /// Shared in-memory list of loaded or imported images, matched by m_nImageID on delete and
        /// update.
        /// </summary>
        protected List<CImageInfo> m_oImages        = new List<CImageInfo>();
        protected string           m_sCacheFolder;
        protected string           m_sThumbnailCacheFolder;
        #endregion
        #region Public Access
        /// <summary>
        /// Returns null when there is no current project, when it is new, or when any step throws.
        /// Otherwise the path is the project file's directory, plus a subfolder named after the
        /// file without extension when UsingProjectFolder is false, plus PdfImageCache. The folder
        /// is created if missing.
        /// </summary>
        public virtual String GetCacheFolder()
        {
            try
            {
                lock (this)
                {
                    if (m_sCacheFolder != null)
                        return m_sCacheFolder;

                    UIProject oProject = BrimetoOffice.TheOffice.CurrentProject;
                    if (oProject == null)
                        return null;
                    if (oProject.IsNew)
                        return null;

                    string sCacheFolder = Path.GetDirectoryName(oProject.FileName);
                    if (!oProject.UsingProjectFolder)
                        sCacheFolder = Path.Combine(sCacheFolder, Path.GetFileNameWithoutExtension(oProject.FileName));

                    sCacheFolder = Path.Combine(sCacheFolder, "PdfImageCache");
                    if (!Directory.Exists(sCacheFolder))
                        Directory.CreateDirectory(sCacheFolder);
                    
                    m_sCacheFolder = sCacheFolder;
                    return m_sCacheFolder;
                }
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Appends Thumbnails to the cache folder and remembers the result until Close. If
        /// GetCacheFolder returns null, Path.Combine throws and this returns null.
        /// </summary>
        public virtual String GetThumbnailFolder()
        {
            try
            {
                lock (this)
                {
                    if (m_sThumbnailCacheFolder != null)
                        return m_sThumbnailCacheFolder;

                    string sThumbnailCacheFolder = Path.Combine(GetCacheFolder(), "Thumbnails");
                    if (!Directory.Exists(sThumbnailCacheFolder))
                        Directory.CreateDirectory(sThumbnailCacheFolder);

                    m_sThumbnailCacheFolder = sThumbnailCacheFolder;
                    return m_sThumbnailCacheFolder;
                }
            }
            catch (Exception) { return null; }
        }

        public virtual CResult LoadImagesFromCache()
        {
            try
            {
                // Close empties the list and forgets both folders, so paths are recomputed for the
                // current project and reloading does not duplicate entries.
                Close();

                // Three kinds of files are read, each through CImageInfo.LoadFromDisk. A file that
                // fails to load is skipped without stopping the rest.
                String[] ImageInfoFileNames = Directory.GetFiles(GetCacheFolder(), "*.cid", SearchOption.TopDirectoryOnly);
                String[] VectorDataFileNames = Directory.GetFiles(GetCacheFolder(), "*.cvd");
                String[] RenderedImageFileNames = Directory.GetFiles(GetCacheFolder(), "*.rim");

                //Load the CImageInfo first
                foreach (var oFilename in ImageInfoFileNames)
                {
                    CImageInfo oInfo = new CImageInfo();
                    if (oInfo.LoadFromDisk(oFilename).Failed() == false)
                        m_oImages.Add(oInfo);
                }

                //Load the VectorData
                foreach (var oFilename in VectorDataFileNames)
                {
                    CImageInfo oInfo = new CImageInfo();
                    if (oInfo.LoadFromDisk(oFilename).Failed() == false)
                        m_oImages.Add(oInfo);
                }

                //Load the RenderedImages
                foreach (var oFilename in RenderedImageFileNames)
                {
                    CImageInfo oInfo = new CImageInfo();
                    if (oInfo.LoadFromDisk(oFilename).Failed() == false)
                        m_oImages.Add(oInfo);
                }

                return CResult.Success;
            }
            catch (Exception e) { return CResult.FromException(e); }
        }

        public virtual void Close()
        {
            m_oImages.Clear();
            m_sCacheFolder = null;
            m_sThumbnailCacheFolder = null;
        }

        /// <summary>
        /// Imports files in order and stops at the first failure, returning its result, so
        /// oNewImages holds only the images imported before it. Progress advances one step per
        /// successful file, and the progress text shows the 1-based file number.
        /// </summary>
        public virtual CResult ImportImages(List<string> oFilenames, IProgress oProgress, out List<CImageInfo> oNewImages)
        {
            try
            {
                oNewImages = new List<CImageInfo>();
                oProgress.SetProgressRange(oFilenames.Count);
                for (int i = 0; i < oFilenames.Count; ++i)
                {
                    oProgress.SetProgressText(String.Format(String.Format(StrongTypedStringTable.CImageCache_ImportImageProgress, i + 1)));

                    CImageInfo oImageInfo = null;
                    CResult oResult = ImportSingleImage(oFilenames[i], out oImageInfo);
                    if (oResult.Failed() == false)
                    {
                        oNewImages.Add(oImageInfo);
                        oProgress.UpdateProgress(1);
                    }
                    else
                    {
                        return oResult;
                    }
                }

                return CResult.Success;
            }
            catch (Exception e)
            {
                oNewImages = null;
                return CResult.FromException(e);
            }
        }

        public virtual CResult ImportSingleImage(string sFilename, out CImageInfo oImageInfo)
        {
            try
            {
                oImageInfo = new CImageInfo();
                
                // Both paths use the same short file name from the new CImageInfo, one in the
                // cache folder and one in the thumbnail folder.
                String sDestionationImagePath = Path.Combine(GetCacheFolder(), oImageInfo.GetShortFilename());
                String sDestinationThumbnailPath = Path.Combine(GetThumbnailFolder(), oImageInfo.GetShortFilename());

                // The thumbnail is written first, 51 pixels on its shorter side, and the source
                // size is written straight into the info's width and height fields. If this fails,
                // nothing is copied or saved.
                CResult oResult = CBitmapUtils.ResizeImage(sFilename, sDestinationThumbnailPath, 51, out oImageInfo.m_nImageWidth, out oImageInfo.m_nImageHeight);
                if (oResult.Failed() == false)
                {
                    oImageInfo.m_nImageID = Guid.NewGuid();
                    // File.Copy without overwrite throws if the destination exists, which the
                    // catch turns into a failed result.
                    File.Copy(sFilename, sDestionationImagePath);
                    
                    oImageInfo.m_sOriginalFilename = sFilename;
                    oResult = oImageInfo.SaveToDisk();
                    if (oResult.Failed() == false)
                    {
                        // The image is added to the list only after its info file has been saved.
                        m_oImages.Add(oImageInfo);
                    }
                    else
                    {
                        return oResult;
                    }
                }
                else
                {
                    return oResult;
                }

                return CResult.Success;
            }
            catch (Exception e)
            {
                oImageInfo = null;
                return CResult.FromException(e);
            }
        }
        
        /// <summary>
        /// Returns a new list sorted by display name, ignoring case in the current culture.
        /// Changing the list leaves the cache alone, though the CImageInfo objects are shared.
        /// </summary>
        public virtual List<CImageInfo> GetAllImages()
        {
            List<CImageInfo> oImages = new List<CImageInfo>();
            foreach (var Image in m_oImages)
                oImages.Add(Image);

            return oImages.OrderBy(o => o.GetDisplayName(), StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        public virtual CResult DeleteImage(CImageInfo oImageInfo)
        {
            try
            {
                // Files are deleted before the list entry is removed. File.Delete does not fail on
                // a missing file, but any exception leaves the entry in the list.
                File.Delete(oImageInfo.GetImagePath());
                File.Delete(oImageInfo.GetImageInfoPath());
                File.Delete(oImageInfo.GetVectorDataPath());
                File.Delete(oImageInfo.GetThumbnailPath());

                m_oImages.RemoveAll((a) => { return a.m_nImageID == oImageInfo.m_nImageID; });
                return CResult.Success;
            }
            catch (Exception e) { return CResult.FromException(e); }
        }

        /// <summary>
        /// Drops every entry with the clone's ID and appends the clone at the end, so an unknown ID
        /// simply adds it. Nothing is written to disk here.
        /// </summary>
        public virtual CResult UpdateCachedImage(CImageInfo oClone)
        {
            try
            {
                m_oImages.RemoveAll((a) => { return a.m_nImageID == oClone.m_nImageID; });
                m_oImages.Add(oClone);
                
                return CResult.Success;
            }
            catch (Exception e) { return CResult.FromException(e); }
        }
        #endregion
    }
}
