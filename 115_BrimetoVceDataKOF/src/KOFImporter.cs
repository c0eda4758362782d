/*
 * Imports a .kof file into a project's raw data. CanImport accepts a file by its extension alone.
 * Import adds a new RawDataBlock to the project's raw data container and has a KofReader fill it
 * with points and then breaklines. It then records the file in the import information, copies the
 * reader's warnings and errors there as log messages, and returns the block. Progress is reported
 * at 1 and 100 percent through one reused event args object.
 */
using System;
using System.IO;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.KOF
{
	[Import]
	[System.Runtime.InteropServices.Guid("9CBC3843-59B5-4EE7-AA1B-653033EB43F3")]
    public class KOFImporter : IImporter
    {
        #region constructor(s)
		/// <summary>
		/// Subscribing an empty handler gives Progress at least one subscriber from construction
		/// on.
		/// </summary>
		public KOFImporter()
		{
			Progress += OnProgress;
		}

		private static void OnProgress(object Sender, ProgressEventArgs e)
		{
		}
        #endregion

        public bool CanImport(string FileName, IProject iProject)
        {
	        // The extension is lowercased before comparing, so "Site.KOF" is accepted like
	        // "site.kof"; the project argument is not consulted.
	        return Path.GetExtension(FileName).ToLower().Equals(".kof") ? true : false;
        }

		#region implement ImporterProject

        public string Description => StringTable.KofFileDescription;

	    public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
		{
		    OnProgressEvent(1, fileName);
		    // The block is added to the project's container before any reading happens, and the
		    // same object is returned at the end.
		    var rawdatas = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
		    KofReader reader = new KofReader(fileName);
		    // Points are added before breaklines; both calls write into the same block.
		    reader.AddPointdata(iProject, rawdatas, importInformation);
		    reader.AddBreaklines(iProject, rawdatas, importInformation);
		    importInformation.AddFile(fileName);
		    var warnings = reader.WarningMessages;
		    for (int i = 0; i < warnings.Length; i++)
		    {
		        var warning = warnings[i];
		        importInformation.AddMessage(LogReportMessageType.Warning, warning);
		    }
		    // Errors are only logged here; they do not stop the import, and the block is still
		    // returned.
		    var error = reader.ErrorMessages;
		    for (int i = 0; i < error.Length; i++)
		    {
		        var warning = error[i];
		        importInformation.AddMessage(LogReportMessageType.Error, warning);
		    }
		    rawdatas.FileProperties.FullName = fileName;
			// This importer never asks for a project recompute.
			needRecomputeProject = false;
			OnProgressEvent(100, fileName);
			return rawdatas;
		}

		public string ImportTypeDescriptionFoundDuringCanImport => Description;

		[field: NonSerialized]
	    public event ProgressEventHandler Progress;

		public uint Rank => 3;

		/// <summary>
		/// The _progressEventArgs object provides information about the import progress
		/// </summary>
		private readonly ProgressEventArgs _progressEventArgs = new ProgressEventArgs();

	    /// <summary>
	    /// The same args object is overwritten on every call, so a handler that keeps it sees only
	    /// the latest percentage and file name.
	    /// </summary>
	    private void OnProgressEvent(int progressPercentage, string name)
		{
			_progressEventArgs.ProgressPercentage = progressPercentage;
			_progressEventArgs.ProgressDescription = name;
			if (Progress != null) Progress(this, _progressEventArgs);
		}

		public string ResultSummary => string.Empty;

        public object Settings { get; set; }
        #endregion
    }
}
