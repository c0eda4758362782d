/*
 * Imports a file into a project through a FileReader, unless the project's raw data already holds
 * a block from the same path. CanImport asks a fresh reader whether the file is readable and
 * caches the format description for ImportTypeDescriptionFoundDuringCanImport. Import runs the
 * duplicate check first, then reads with SetProgress as the reader's callback, and SetProgress
 * passes changed percentages on to subscribers of the Progress event.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using Brimeto.DiskIO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.RTXSolution
{
	[Import]
	[Guid("D1986AE6-A4FE-44E8-B828-543BCD1C79FB")]
	public class ImportCmd : IImporter
	{
		private ProgressEventArgs progressArgs = new ProgressEventArgs();

		private ProgressEventHandler m_progressHandler;

		/// <summary>
		/// Starts at -1 so that the first report, even 0 percent, differs and raises an event.
		/// </summary>
		private int _lastPercentDone = -1;

		/// <summary>
		/// Stays null until CanImport runs, and is set to an empty string when the file cannot be
		/// imported.
		/// </summary>
		private string _importTypeDescriptionFoundDuringCanImport;

		public event ProgressEventHandler Progress
		{
			add
			{
				ProgressEventHandler progressEventHandler = m_progressHandler;
				ProgressEventHandler progressEventHandler2;
				// Lock-free add: if another thread replaced the handler between the read and the
				// swap, CompareExchange returns that newer delegate and the loop retries with it.
				do
				{
					progressEventHandler2 = progressEventHandler;
					ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Combine(progressEventHandler2, value);
					progressEventHandler = Interlocked.CompareExchange(ref m_progressHandler, value2, progressEventHandler2);
				}
				while (progressEventHandler != progressEventHandler2);
			}
			remove
			{
				ProgressEventHandler progressEventHandler = m_progressHandler;
				ProgressEventHandler progressEventHandler2;
				do
				{
					progressEventHandler2 = progressEventHandler;
					ProgressEventHandler value2 = (ProgressEventHandler)Delegate.Remove(progressEventHandler2, value);
					progressEventHandler = Interlocked.CompareExchange(ref m_progressHandler, value2, progressEventHandler2);
				}
				while (progressEventHandler != progressEventHandler2);
			}
		}

		public string ResultSummary => null;

		public object Settings
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string Description => AssemblyContext.GetResourceString("RTXSoftware_Format", true);

		public uint Rank => 0u;

		/// <summary>
		/// Raises Progress only when the percentage changes; calls with 5, 5, 6 raise two events.
		/// NumberOfLoops is fixed at 1 and LoopIndex carries count.
		/// </summary>
		private void SetProgress(int count, int percentDone)
		{
			if (_lastPercentDone != percentDone)
			{
				progressArgs.ProgressPercentage = percentDone;
				progressArgs.NumberOfLoops = 1;
				progressArgs.LoopIndex = count;
				if (m_progressHandler != null)
				{
					m_progressHandler(this, progressArgs);
				}
			}
			_lastPercentDone = percentDone;
		}

		public bool CanImport(string FileName, IProject iProject)
		{
			FileReader fileReader = new FileReader(FileName, (Project)(object)iProject, null);
			bool flag = fileReader.CanImport();
			if (!flag)
			{
				_importTypeDescriptionFoundDuringCanImport = "";
			}
			else
			{
				_importTypeDescriptionFoundDuringCanImport = Description;
			}
			return flag;
		}

		public string ImportTypeDescriptionFoundDuringCanImport => _importTypeDescriptionFoundDuringCanImport;

		public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
		{
			needRecomputeProject = false;
			// A duplicate adds the file and a warning to importInformation before throwing, so the
			// report lists it; needRecomputeProject stays false.
			if (FileIsAlreadyImported(fileName, iProject))
			{
				importInformation.AddFile(fileName);
				importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString("Message_DataAlreadyExists", true), 0u);
				throw new FileIgnoredException(fileName, AssemblyContext.GetResourceString("Report_Error_DataAlreadyExists", true));
			}
			FileReader fileReader = new FileReader(fileName, (Project)(object)iProject, iImportDlgs)
			{
				Progress = SetProgress,
				ImportInformation = importInformation
			};
			fileReader.Read();
			// Set only after Read returns without throwing.
			needRecomputeProject = true;
			return fileReader.ImportedFile;
		}

		/// <summary>
		/// Both paths pass through the same SearchPath normalisation and are compared lowercased,
		/// so case differences still match; an empty container returns false.
		/// </summary>
		private bool FileIsAlreadyImported(string fileName, IProject iProject)
		{
			string newPath = SearchPath.ModifyDataFilePath(fileName, true);
			foreach (RawDataBlock item in RawDataContainer.ProvideRawDataContainer(iProject))
			{
				string importedPath = SearchPath.ModifyDataFilePath(item.FileProperties.FullName, true);
				if (newPath.ToLower() == importedPath.ToLower())
				{
					return true;
				}
			}
			return false;
		}
	}
}
