using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using System.IO;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// LMD importer.
    /// </summary>
    [Import]
    [Guid("695C64A7-4732-47C5-8083-27C1DD4DB7A9")]
    public class LmdImporter : IImporter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LmdImporter"/> class.
        /// </summary>
        public LmdImporter()
        {
            Progress += OnProgress;
        }

        private static void OnProgress(object sender, ProgressEventArgs e)
        {
        }

		/// <summary>
		/// Checks whether LmdImporter can deal with the fileName file.
		/// </summary>
		/// <returns>
		///		True: If could deal with.
		///		False: If not.
		/// </returns>
		/// <param name="FileName">File to be examined</param>		
		/// <param name="iProject">The project.</param>
		public bool CanImport(string FileName, IProject iProject)
		{
            if (Path.GetExtension(FileName).ToLower() == ".lmd")
            {
                return true;
            }

			return false;
		}

		/// <summary>
		/// Retrieve description for the file format.
		/// </summary>
		public string Description
        {
			get { return StrongTypedStringTable.LmdFileDescription; }
		}

		/// <summary>
		/// Import filename.
		/// </summary>
		/// <param name="fileName">File name to import.</param>
        /// <param name="iProject">The project.</param>
        /// <param name="importInformation">Holds the import errors and list of files that are required to calculate project.</param>
        /// <param name="iImportDlgs">Interface for importers in future to do appropriate stuff.</param>
        /// <param name="needRecomputeProject">if set to <c>true</c> then recompute project.</param>
        /// <returns> the RawDataBlock with the information imported.</returns>
        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs,
			out bool needRecomputeProject)
		{
			RawDataBlock blk;
            var LMDReader = new LmdReader(fileName, this);

			// clear progress
			OnSetProgress(0, fileName);

            blk = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            blk.FileProperties.FullName = fileName;
            LMDReader.ImportData(iProject, blk, this, importInformation);

            Progress(this, new ProgressEventArgs());

            // report all warning and error messages to UI.
            string[] strings = LMDReader.WarningMessages;
            foreach (string sMsg in strings)
            {
                importInformation.AddMessage(LogReportMessageType.Info, sMsg, 0);
            }

            strings = LMDReader.ErrorMessages;
            foreach (string sMsg in strings)
            {
                importInformation.AddMessage(LogReportMessageType.Error, sMsg, 0);
            }

            importInformation.AddFile(fileName);
            needRecomputeProject = false;
            OnSetProgress(100, fileName);

			return blk;
		}

        /// <summary>
        /// Get the import type name, both CPP and DotNet importer need to implement this method.
        /// </summary>
        /// <returns> file type string </returns>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return Description; }
        }

        private ProgressEventArgs _progressEventArgs = new ProgressEventArgs();

        /// <summary>
		/// raised when import progress changed
		/// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Using the recommended pattern")]
		public event ProgressEventHandler Progress;

        /// <summary>
        /// The rank of the importer, the bigger the number is the higher preference the file import will go with, normally the text list file importer will use 0, specific file importer will be greater than 0.
        /// </summary>
        public uint Rank
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets the percent of import that is complete.
        /// </summary>
        public void OnSetProgress(int percent)
        {
            if (percent > 100)
            {
                percent = 100;
            }

            OnSetProgress(percent, "");
        }

        private void OnSetProgress(int percent, string desc)
        {
            _progressEventArgs.ProgressPercentage = percent;
            _progressEventArgs.ProgressDescription = desc;
            if (Progress != null)
            {
                Progress(this, _progressEventArgs);
            }
        }

        /// <summary>
        /// Result message from the import.
        /// </summary>
        public string ResultSummary
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets or sets the current settings.
        /// </summary>
        public object Settings { get; set; }
    }
}
