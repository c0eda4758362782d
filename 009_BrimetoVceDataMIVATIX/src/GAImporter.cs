using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.AlignmentAndProfile;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Client;
using Brimeto.Vce.Core.UI;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Utilities;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Interfaces.Messaging;
using Brimeto.Vce.Data.CrossSection;

namespace Brimeto.Vce.Data.MIVATIX
{
    [Guid("05EFA1BC-A00E-4299-904D-9D0633747DC9")]
    [Import()]
    public class GAImporter : Brimeto.Vce.Data.Interfaces.IImporter
    {
        #region Local Variables

        private string m_description = "";
        private uint m_rank = 0;
        private ProgressEventHandler m_progressEvent;
        private ProgressEventArgs m_progressEventArgs = new ProgressEventArgs();
        private object m_settings;

        #endregion
        
        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public GAImporter()
        {
            this.Progress += new ProgressEventHandler(OnProgress);
        }

        /// <summary>
        /// Method invoked when progress is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        static void OnProgress(object sender, ProgressEventArgs args)
        {
        }
        #endregion
        
        #region Implementation of IImporter
        
        /// <summary>
        /// Method to inquire whether we can understand the requested file.
        /// </summary>
        /// <param name="FileName">Name of the file</param>
        /// <param name="iProject">The project that is being created. This would be passed in as null when one is not yet created </param>
        /// <returns>
        /// True > if the file is of a type that we can read
        /// False > if file is not of a type that we can handle
        /// </returns>
        public bool CanImport(string FileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            if ((Path.GetExtension(FileName).ToLower() == ".gad")
                || (Path.GetExtension(FileName).ToLower() == ".gas"))
            {
                if (GaReader.IsThisAlignmentFile(FileName))
                {
                    m_description = StrongTypedStringTable.GAalignmentFileDescription;
                    m_rank = 100;
                    return true;
                }
                if (GaReader.IsThisCrossSectionFile(FileName))
                {
                    m_description = StrongTypedStringTable.GAcrossSectionsFileDescription;
                    m_rank = MivatixRank.GA_CROSS_SECTION_RANK;
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// String containing a description of this importer
        /// </summary>
        public string Description
        {
            get { return m_description; }
        }

        /// <summary>
        /// This is the method that actually does the import
        /// </summary>
        /// <param name="fileName">NameName of the file to import</param>
        /// <param name="iProject">The project that is being created. Used to add new raw data blocks to the project and maybe others.</param>
        /// <param name="importInformation">Used to pass error and warning messages that will eventually be logged in the Message Log file found in the File menu of the SDK files</param>
        /// <param name="iImportDlgs">Object used to implement dialogs used for importing. It is available if needed to implement any optional dialogs we may be needed.</param>
        /// <param name="needRecomputeProject">Return > True if project needs to be recomputed after this import TRUE if project needs to be recomputed after this import FALSE otherwise</param>
        /// <returns>IImportedFile object with the file's content</returns>
        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            OnProgress(0, fileName);
            RawDataBlock rawDataBlock = null;
            string fileExtension;

            // Create the raw data block
            rawDataBlock = (RawDataBlock)((RawDataContainer.ProvideRawDataContainer(iProject)).Add(typeof(RawDataBlock)));

            // Save the file name in the raw data block
            rawDataBlock.FileProperties.FullName = fileName;

            // Check file extension
            FileInfo finfo = new FileInfo(fileName);
            fileExtension = finfo.Extension;

            // Add this import to the import information in order to support the Tools / Import workflow
            importInformation.AddFile(fileName);

            // Notify user of progress if needed
            m_progressEvent(this, new Brimeto.Vce.Data.Interfaces.ProgressEventArgs());

            if ((fileExtension.ToLower() == ".gas")
                || (fileExtension.ToLower() == ".gad"))
            {
                GaReader gaReader = new GaReader(iProject, fileName, this);
 
                // Do the importing into VCE entities
                gaReader.ImportData(iProject, rawDataBlock, this, importInformation);
                // Add warnings and errors to the import information object. If the import was from the File / Import menu
                // then the Message Log would show any of these warnings and errors
                string[] messages = gaReader.WarningMessages;
                for (int i = 0; i < messages.Length; i++)
                {
                    string warningMessage = (String)messages[i];
                    importInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Warning, warningMessage, 0);
                }
                messages = gaReader.ErrorMessages;
                for (int i = 0; i < messages.Length; i++)
                {
                    string errorMessage = (String)messages[i];
                    importInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Critical, errorMessage, 0);
                }
            }

            needRecomputeProject = false;
            OnProgress(100, fileName);

            return rawDataBlock;
        }

        /// <summary>
        /// String containing a description of the data imported
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return Description; }
        }

        /// <summary>
        /// Event for progress of the import
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add
            {
                ProgressEventHandler newHandler;
                ProgressEventHandler curHandler;
                ProgressEventHandler oldHandler = m_progressEvent;
                do
                {
                    curHandler = oldHandler;
                    newHandler = (ProgressEventHandler)Delegate.Combine(curHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(
                                             ref m_progressEvent,
                                             newHandler,
                                             curHandler);

                } while (oldHandler != curHandler);
            }

            remove
            {
                ProgressEventHandler newHandler;
                ProgressEventHandler curHandler;
                ProgressEventHandler oldHandler = m_progressEvent;
                do
                {
                    curHandler = oldHandler;
                    newHandler = (ProgressEventHandler)Delegate.Remove(curHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(
                                             ref m_progressEvent,
                                             newHandler,
                                             curHandler);

                } while (oldHandler != curHandler);
            }
        }

        /// <summary>
        /// Method to update the progress
        /// </summary>
        /// <param name="percent"> Description="Progressbar percentage, from 0 to 100">Type="Int32"</param>
        public void OnSetProgress(int percent)
        {
            // Check that percent is not over 100
            if (percent > 100)
            {
                percent = 100;
            }

            // Notify user
            OnProgress(percent, "");
        }

        // Raise the progress event
        private void OnProgress(int percent, string progressMessage)
        {
            m_progressEventArgs.ProgressPercentage = percent;
            m_progressEventArgs.ProgressDescription = progressMessage;
            if (m_progressEvent != null)
                m_progressEvent(this, m_progressEventArgs);
        }

        /// <summary>
        /// Rank of this importer: used to decide what importer to use when an incoming file can be managed by several importers.
        /// </summary>
        public uint Rank
        {
            get { return m_rank; }
        }

        /// <summary>
        /// Gets a string containing a small summary of what was imported in terms of the important data in the incoming file
        /// </summary>
        public string ResultSummary
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Object conatining any custom settings. Most of the time it will be null
        /// </summary>
        public object Settings
        {
            get { return m_settings; }
            set { m_settings = value; }
        }
  
            #endregion
    }
}
