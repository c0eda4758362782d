using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Enumerations;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using System.IO;

namespace Brimeto.Vce.Data.KOF
{
	[Import]
	[System.Runtime.InteropServices.Guid( "36141DDB-C50A-41A7-BF71-675ED3B19080" )]
	public class ApdImporter : IImporter, ILicense
    {
		private ProgressEventArgs myProgresse = new ProgressEventArgs();
        private object m_Settings;

        public ApdImporter()
        {
        	Progress += ShowProgress;
        }

        private static void ShowProgress( object Sender, ProgressEventArgs e )
        {
            
        }

        /// <summary>
        /// Determine if the file can be imported by this importer
        /// </summary>
        /// <param name="FileName">The filename to test.</param>
        /// <param name="iProject"></param>
        /// <returns>True if it can import the file. False otherwise.</returns>
        public bool CanImport(string FileName, IProject iProject)
        {
			return Path.GetExtension(FileName).ToLower() == ".apd";
        }

        /// <summary>
        /// Shows the Description that appears in the Import dialog Files of type.
        /// </summary>
        public string Description
        {
            get { return StringTable.Tunnel_ShapeImporterApd; }
        }

        /// <summary>
        /// Read the file in fileName and import the entities found in the file to iProject.
        /// </summary>
        /// <param name="fileName">Filename for the file.</param>
        /// <param name="iProject">Target project.</param>
        /// <param name="importInformation">Log file handling and other information.</param>
        /// <param name="iImportDlgs">­Dialogs for import function.</param>
        /// <param name="needRecomputeProject">Out parameter. Set to true if project is to be recomputed after importer is done.</param>
        /// <returns></returns>
        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            Helper(0, fileName);

            RawDataBlock iImportedData = null;

			using ( TransactMethodCall transactCall = new TransactMethodCall( ( (Project) iProject ).TransactionCollector ) )
            {
                iImportedData = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
                iImportedData.FileProperties.FullName = fileName;

				Progress(this, new ProgressEventArgs());

				importInformation.AddFile(fileName);
                // Call this method to stack up the import under the Import transaction name in the Edit Undo context menu
                try
                {
                    new ApdReader(fileName, iProject, importInformation, iImportedData).Run();
                    transactCall.Commit();
                }
                catch
                {
                    importInformation.AddMessage(LogReportMessageType.Error, StringTable.Tunnel_ErrorFatal, 0);
                }
            }

            needRecomputeProject = false;

            Helper(100, fileName);

            return iImportedData;
        }

        /// <summary>
        /// Show the description given to the importer when calling CanImport
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return Description; }
        }

        /// <summary>
        /// The 'Importer' needs to raise an event with
        /// an update of progress. The relevant data is passed in the event
        /// argument.
        /// </summary>
        public event ProgressEventHandler Progress;

        /// <summary>
        /// The importer must return a rank to the core application. 
        /// If more than one importer recognizes an import file, 
        /// the importer with the highest rank is allowed to handle the file.
        /// Only in cases where we have wrapping importers for special cases, 
        /// the value should be higher.
        /// </summary>
        public uint Rank
        {
            get { return 0; }
        }

        /// <summary>
        /// A helper for updating the progress.
        /// </summary>
        /// <param name="progress">The progress in percent.</param>
        /// <param name="description">The description for the progress.</param>
        private void Helper(int progress, string description)
        {
            myProgresse.ProgressPercentage = progress;
            myProgresse.ProgressDescription = description;
            ProgressEventHandler _progress = Progress;
            if (_progress != null)
                _progress(this, myProgresse);
        }

        /// <summary>
        /// The importer must return a result summary to the core application.
        /// If the core application only uses one importer, this information is discarded.
        /// But in some cases where more than one importer is used to import a file, 
        /// the importers with results is displayed in the user interface as result.
        /// </summary>
        public string ResultSummary
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The settings object passed to the importer. If null, the importer is executed directly
        /// without showing a dialog to the user.
        /// </summary>
        public object Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

		/// <summary>
		/// The license features required to use this importer.
		/// </summary>
		public Feature[] LicenseCodes
		{
			get
			{
				Feature[] feature = new Feature[ 1 ];
				feature[ 0 ] = Feature.License_Civil;
				return feature;
			}
		}

		/// <summary>
		/// Verify that it is possible to use the current functionality.
		/// </summary>
		/// <returns>True if the feature is available.</returns>
		public bool IsLicenseValid()
		{
			return ( (ILicenseServer)Server.TheServer ).CanUseFeature( LicenseCodes );
		}
    }
}
