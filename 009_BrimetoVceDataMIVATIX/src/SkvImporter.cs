using System;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Trans;
using Brimeto.Sdk.Computation;
using Brimeto.Sdk.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Sdk.UserInterfaces;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Interfaces.Computing;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Common;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;


namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Imports *.skv files into a project.
    /// </summary>
	[Import]
	[Guid("6ED0486C-3319-406C-B1AC-160F5F82846D")]
    public class SkvImporter : IImporter
    {

        #region Class members
        /// <summary>
        /// style member of Progress Event member
        /// </summary>
        ProgressEventHandler progressHandler;

        /// <summary>
        /// style member of settings
        /// </summary>
        object _Settings;
        ProgressEventArgs pe = new ProgressEventArgs();
        #endregion



        #region Constructor
        /// <summary>
        /// Constructor, which sets the event for progress indicator
        /// </summary>
        public SkvImporter()
        {
            this.Progress += new ProgressEventHandler(Importer_Progress);
        }
        /// <summary>
        /// Default progress event handler; does nothing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event arguments</param>
        static void Importer_Progress(object sender, ProgressEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Determines whether a given file can be imported or not.
        /// </summary>
        /// <param name="FileName">Name of file to check</param>
        /// <param name="iProject">Project to which file is to be imported</param>
        /// <returns>true if file can be imported, otherwise false</returns>
        public bool CanImport(string FileName, IProject iProject)
        {
            if (Path.GetExtension(FileName).ToLower() == ".skv")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Text describing filetype
        /// </summary>
        public string Description
        {
            get
            { return StrongTypedStringTable.SkvFileDescription; }
        }

        /// <summary>
        /// Imports a given file into the given project.
        /// </summary>
        /// <param name="fileName">Name of file</param>
        /// <param name="iProject">Project to import to</param>
        /// <param name="importInformation">Interface object to fill information for importen</param>
        /// <param name="iImportDlgs">Coordinate system user interface</param>
        /// <param name="needRecomputeProject">Set to whether the project needs recomputing</param>
        /// <returns>Raw data block holding data</returns>
		public IImportedFile Import(string fileName, IProject iProject,
			IImportInformation importInformation,
			ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
		    OnSetProgress(0, fileName);

		    var rawDataBlock = default(RawDataBlock);
		    var rawDataContainer = (EntityContainerBase)RawDataContainer.ProvideRawDataContainer(iProject);
		    rawDataBlock = (RawDataBlock)rawDataContainer.Add(typeof(RawDataBlock));

		    progressHandler(this, new ProgressEventArgs());

		    var skvReader = new SkvReader(fileName, this);

		    skvReader.ImportData(iProject, rawDataBlock, this, importInformation);
		    importInformation.AddFile(fileName);

		    var ParsingWarningMessages = skvReader.WarningMessages;


		    rawDataBlock.FileProperties.FullName = fileName;


		    for (var index = 0; index < ParsingWarningMessages.Length; index ++)
		    {
		        var warning = ParsingWarningMessages[index];
		        importInformation.AddMessage(LogReportMessageType.Information, warning, 0);
		    }

		    var parsingErrorMessges = skvReader.ErrorMessages;
		    for (var index = 0; index < parsingErrorMessges.Length; index ++)
		    {
		        var err = parsingErrorMessges[index];
		        importInformation.AddMessage(LogReportMessageType.Warning, err, 0);
		    }

		    needRecomputeProject = false;
		    OnSetProgress(100, fileName);

        return rawDataBlock;
            }

        /// <summary>
        /// Gets the description string for the type that was used to import the file. For error messages during import.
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
            add
            {
                ProgressEventHandler handler = progressHandler;
                ProgressEventHandler handler2;
                do
                {

                    handler2 = handler;
                    ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref progressHandler, value2, handler2);
                    

                }
                while (handler != handler2);
            }
            remove
            {
               ProgressEventHandler handler = progressHandler;
                ProgressEventHandler handler2;
                do
                {
                    handler2 = handler;
                    ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Remove(handler2, value);
                        handler = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref progressHandler, value2, handler2);
                }
                while (handler != handler2);
            }
        }
		/// <summary>
		/// Import rank
		/// </summary>
		public uint Rank
		{
			get
			{
				return 0;
			}
		}
		public string ResultSummary => string.Empty;
		#region IImporter Members
		#region Updating progress during import
		/// <summary>
		/// Call-back delegate fro asking progress of importing
		/// </summary>
		/// <param name="percent">Current percentage</param>
		public void OnSetProgress(int percent)
		{
			if(percent > 100)
			{
				percent = 100;
			}
			this.OnSetProgress(percent,"");
		}

		/// <summary>
		/// Update status bar
		/// </summary>
		/// <param name="percent">Current percentage</param>
		/// <param name="description">Progress description</param>
		private void OnSetProgress(int percent, string description)
		{
			pe.ProgressPercentage = percent;
			pe.ProgressDescription = description;			
			if (progressHandler != null)
				progressHandler(this, pe);
		}
		#endregion
		/// <summary>
		/// Settings
		/// </summary>
	    public object Settings
		{
			get
			{
				return this._Settings;
			}
			set
			{
				_Settings = value;
			}
		}
    }
	#endregion
	
	
}
