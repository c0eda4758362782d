using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Brimeto.Vis.UI.TccCommands
{
    public class CFileUploadCollection
    {
        public List<CFileUploadData> m_oFiles = new List<CFileUploadData>();
        /// <summary>
        /// Base part of the tcc destination folder that has been removed from all other paths
        /// </summary>
        public string m_sBaseFolder = "";

        /// <summary>
        /// Adds a new file to the list
        /// </summary>
        public virtual void AddFile(string sTccDestinationFolder, string sFilename, FILE_TYPE nFileType, 
            bool bUpload)
        {
            CFileUploadData oFile = new CFileUploadData();

            oFile.m_sTccDestinationFolder = sTccDestinationFolder;
            oFile.m_sFilename = sFilename;
            oFile.m_nFileType = nFileType;
            oFile.m_bUpload = bUpload;
            m_oFiles.Add(oFile);
        }

        /// <summary>
        /// Removes the given file from the list of files
        /// </summary>
        public virtual void Remove(CFileUploadData oFile)
        {
            m_oFiles.Remove(oFile);
        }

        public void PrependTccDestinationFolder(string sTccDestinationFolder)
        {
            foreach (CFileUploadData oFile in m_oFiles)
            {
                oFile.m_sTccDestinationFolder = CTccPath.Clean(Path.Combine(sTccDestinationFolder, 
                    oFile.m_sTccDestinationFolder), true);
            }
        }
    }

    public class CFileUploadData
    {
        public string m_sTccDestinationFolder;
        /// <summary>
        /// Filename with extension and path on the local file system
        /// </summary>
        public string m_sFilename;
        /// <summary>
        /// Type of the file to be uploaded used for the FileType column
        /// </summary>
        public FILE_TYPE m_nFileType;
        /// <summary>
        /// Upload the file or just add it to the list of links to upload?
        /// If so, then the m_sTccDestinationFolder is used as base folder
        /// and the name is not changed.
        /// </summary>
        public bool m_bUpload;

        public CFileUploadData()
        {
            m_bUpload = true;
        }
    }
}
