using System;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Context;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.RawData;
using Brimeto.Vce.BusinessLogicLayer;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Tools.Wrappers;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Class to handle importing of LIN files.
    /// </summary>
    [ImportAttribute]
    [Guid("1BE54F6A-935E-460B-A11F-1C330B3C41E1")]
    public class LlcImporter : IImporter
    {
        // implement events
        event ProgressEventHandler m_ProgressEventHandler;
        private object settings;
        ProgressEventArgs progressEventArgs = new ProgressEventArgs();

        /// <summary>
        /// Basic constructor
        /// </summary>
        public LlcImporter()
        {
            this.Progress += delegate(object sender, ProgressEventArgs e) { };
        }

        #region IImporter Implementation
        /// <summary>
        /// Returns true for files with the supported extension, false otherwise.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="iProject"></param>
        /// <returns></returns>
        public bool CanImport(string FileName, IProject iProject)
        {
            string ext = Path.GetExtension(FileName).ToLower();
            if (ext == ".spglasros")
            {
                return true;
            }
            else
            {
                return false;
            }            
        }

        public string Description
        {
            get { return StrongTypedStringTable.LinFileDescription; }
        }

        /// import the file by reading it and creating the LIN Data entities
        public IImportedFile Import(string fileName, IProject iProject, 
                                    Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, 
                                    ICoordinateSystemUI iImportDlgs, 
                                    out bool needRecomputeProject)
        {
            RawDataBlock lin;
            
            OnImportProgress(0, fileName);
            lin = (RawDataBlock)(
                        RawDataContainer.ProvideRawDataContainer(iProject).Add(
                                                    typeof(RawDataBlock)));
            m_ProgressEventHandler(this, new ProgressEventArgs());
            lin.FileProperties.FullName = fileName;
            importInformation.AddFile(fileName);

            LlcReader linReader = new LlcReader(fileName, this);

            //Read The file
            
            linReader.AddPointdata(iProject, lin, importInformation);
            linReader.AddLines(iProject, lin, importInformation);
			// add error and remind  messages

            String[] lines = linReader.WarningMessages;

            for (int i = 0; i < lines.Length; i++)
            {
                string text = lines[i];
                importInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Warning, text, 0);
            }
            lines = linReader.ErrorMessages;
            for (int i = 0; i < lines.Length; i++)
            {
                string text = lines[i];
                importInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Error, text, 0);
            }
            needRecomputeProject = false;
            OnImportProgress(100, fileName);
            
            // finish and return the result
            
            return lin;
        }

        /// <summary>
        /// return a summary of the import
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return Description; }
        }

        /// <summary>
        /// Progress event
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add { m_ProgressEventHandler += value; }
            remove { m_ProgressEventHandler -= value; }
        }

        /// <summary>
        /// Ranks the importer among the preferred importers.  Value between zero and one hundred. The higher the
        /// number the more likely that this translator will be favored in any selection of multiple translators
        /// where a single file could be opened.
        /// </summary>
        public uint Rank
        {
            get { return 0; }
        }

        /// <summary>
        /// Reports the progress, capped at 100 percent
        /// </summary>
        /// <param name="percent">Progress in percent</param>
        public void OnSetProgress(int percent)
        {
            if (percent > 100)
            { percent = 100; }
            OnImportProgress(percent, "");
        }

        /// <summary> 
        /// Call progress event
        /// </summary>
        /// <param name="percentage"></param>
        /// <param name="description"></param>
        private void OnImportProgress(int percentage, string description)
        {
            progressEventArgs.ProgressPercentage = percentage;
            progressEventArgs.ProgressDescription = description;
            if (m_ProgressEventHandler != null)
            {
                m_ProgressEventHandler(this, progressEventArgs);
            }
        }
        
        /// <summary>
        /// return a summary of the import
        /// </summary>
        public string ResultSummary
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Import settings. These settings should contain 
        /// all the information necessary to continue running the import process.
        /// For example: if an error message is shown to the user and the user is 
        /// given the choice to continue.
        /// </summary>
        public object Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                this.settings = value;
            }
        }

		#endregion
	}
}
