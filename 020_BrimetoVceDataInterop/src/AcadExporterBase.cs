/*
 * Exports a selection from a saved project to an Acad drawing by preparing a working copy of the
 * project, writing a command script and starting the Acad console process on it. DoExport checks
 * the install location and the saved state first, then reports progress, saves and closes the
 * working copy, and writes the script in that order. Subclasses hook in through PrepareAcadExport,
 * ReportProgress and ExportVersion. ValidateDataForExport is the separate check of the selection
 * before exporting.
 */
namespace Brimeto.Vce.Data.Interop
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using Microsoft.Win32;
	using Brimeto.DiskIO;
	using Brimeto.Vce.Core.Components;
	using static Brimeto.Vce.Core.Server;
	using Brimeto.Vce.Data.Interfaces;
	using Brimeto.Vce.Data.Interop;
	using Brimeto.Vce.Epm;
	using Brimeto.Vce.Epm.Adapter;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Export;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.License;
	/// <summary>
	/// Base class for Exporters that transfers VCE data to Acad Drawing software.
	/// </summary>
	public abstract class AcadExporterBase : ILicense
	{
		/// <summary>
		/// Starts as true and is only read or written through IsProjectSaved; DoExport checks
		/// iProject.Modified instead.
		/// </summary>
		bool isProjectSaved = true;

		/// <summary>
		///  Whether the Project is saved?
		/// </summary>
		public bool IsProjectSaved
		{
			get { return this.isProjectSaved; }
			set { this.isProjectSaved = value; }
		}

		protected void DoExport(IProject iProject, IExportInputData inputData, string FileName)
		{
			// Throws before any other work if no folder holding accoreconsole.exe can be found.
			string startupPath = FindAcadLocation();
			if (!File.Exists(Path.Combine(startupPath, "BrimetoInterop.dll")))
			{
				throw new ExporterFailureException(StrongStringTable.CouldNotFindBrimetoInteropPlugin);
			}
			// Runs after the plugin check, so a missing plugin is reported even when the project
			// is also unsaved.
			if (iProject.Modified)
			{
				throw new ExporterWarningException(StrongStringTable.SaveProjectFirst);
			}
			Project project = (Project)iProject;
            // The export then works on a copy in this work directory, and the caller's project is
            // not opened again.
            DirectoryInfo workDirectory = InteropHelper.PrepareData(project);
            ReportProgress(10);
			Project openProject = TheServer.Open(Path.Combine(workDirectory.FullName, Path.GetFileName(project.ProjectName)), true, false).ToCore();
            // The selection set is named with the opened copy's Guid; Guid.ToString() gives the
            // "D" format, which is the name a subclass's PrepareAcadExport can look up.
            InteropHelper.AddSelectionSet(openProject, inputData.Selection.OfType<ISnapIn>().Select(sn => sn.SerialNumber).ToList(), openProject.Guid.ToString());
            PrepareAcadExport(openProject, workDirectory.FullName);
            ReportProgress(98);
            // Saving and closing the copy before the script is written leaves the copy on disk for
            // the console process that reads it.
            TheServer.Save(openProject, false);
			TheServer.Close(openProject);
            ReportProgress(99);
			List<string> scriptLines = new List<string>();
            // The script starts with an empty line, and each entry is written as its own line.
            scriptLines.Add("");
            scriptLines.Add("_.vscript");
            scriptLines.Add("_.visualgc _n");
            // Paths are wrapped in quotes so that folders containing spaces still reach the
            // console as single arguments.
            scriptLines.Add("\"" + Path.Combine(startupPath, "BrimetoInterop.dll") + "\"");
            scriptLines.Add("_.-epminitprojfromvce");
            scriptLines.Add("\"" + Path.Combine(workDirectory.FullName, Path.GetFileName(project.ProjectName)) + "\"");
            scriptLines.Add("\"" + workDirectory.FullName + "\"");
            scriptLines.Add("\"" + FileName + "\"");
            scriptLines.Add("_.saveas");
            scriptLines.Add("_.vexport");
            scriptLines.Add("resetscene");
            // Subclasses choose this version text; the base one returns a fixed string.
            scriptLines.Add(this.ExportVersion());
            scriptLines.Add("\"" + FileName + "\"");
            scriptLines.Add("");
            scriptLines.Add("_.qsave");
            // The script goes into the same work directory as the project copy and is passed to
            // the console with /s.
            File.WriteAllLines(Path.Combine(workDirectory.FullName, "run-export.script"), scriptLines);
            // Records the job's status, start time, folders and, once started, the process id.
            InteropAdapter dataInterface = new InteropAdapter { InteropStatus = JobStatus.IN_PROGRESS };
			dataInterface.StartedTime = DateTime.UtcNow.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
			dataInterface.WorkingFolder = workDirectory.FullName;
			dataInterface.OutputFile = inputData.FileName;
			// Now run the accoreconsole package to export to Acad DWG format.
			Process proc = new Process();
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WorkingDirectory = startupPath;
            proc.StartInfo.FileName = Path.Combine(startupPath, "accoreconsole.exe");
            proc.StartInfo.Arguments = "/s \"" + Path.Combine(workDirectory.FullName, "run-export.script") + "\"";
			proc.Start();
			// The method returns after starting the process without waiting for it to finish.
			dataInterface.ProcessId = proc.Id;
		}

		/// <summary>
		/// Performs preliminary task before exporting VCE data to Acad
		/// </summary>
		/// <param name="project">VCE project being exported</param>
		/// <param name="targetFolder">target folder for exported Acad document(s)</param>
		protected virtual void PrepareAcadExport(Project project, string targetFolder)
		{
		}
		/// <summary>
		/// Does nothing here; DoExport calls it with 10, 98 and 99 percent as it goes.
		/// </summary>
		protected virtual void ReportProgress(int percent)
		{
		}
		/// <summary>
		/// Called once by DoExport to fill in the script's version line.
		/// </summary>
		protected virtual string ExportVersion()
		{
			return "VCE software";
		}
		/// <summary>
		/// Validates the data before exporting VCE data to Acad
		/// </summary>
		/// <param name="iProject">VCE project being exported</param>
		/// <param name="inputData">input data to exporter</param>
		/// <param name="errorList">error message</param>
		/// <param name="confirmMessage">confirmation message</param>
		/// <returns></returns>
		public virtual ValidationResult ValidateDataForExport(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
		{
			errorList = null;
			confirmMessage = null;
			string whatsWrong = null;
			// An empty selection is reported first; the exportability check only runs when
			// something is selected.
			if (inputData.Selection.Count == 0)
			{
				whatsWrong = StrongStringTable.Export_NothingSelected;
			}
			else
			{
				// One selected item implementing I3rdPartyExportSupport is enough to pass.
				if (inputData.Selection.OfType<I3rdPartyExportSupport>().FirstOrDefault() == null)
				{
					whatsWrong = StrongStringTable.Export_NoDwgExportability;
				}
			}
			if (!string.IsNullOrEmpty(whatsWrong))
			{
				// On failure the caller gets a single entry keyed "Selection"; on success
				// errorList stays null.
				errorList = new SortedList();
				errorList.Add("Selection", whatsWrong);
				return ValidationResult.DataInvalid;
			}
			else
			{
				return ValidationResult.DataIsValid;
			}
		}
		/// <summary>
		/// Find the Acad package's installation location
		/// </summary>
		/// <returns>the installation folder path of Acad</returns>
		protected string FindAcadLocation()
		{
			// An application setting takes precedence, and the registry is read only when the
			// setting is missing or empty.
			string startupPath = ConfigurationHelper.AppSettings["accoreconsole_location"];
			if (string.IsNullOrEmpty(startupPath))
			{
				startupPath = GetInstallationPathFromRegistry();
			}
			// Both sources are checked the same way, so a configured folder without
			// accoreconsole.exe also throws.
			if (string.IsNullOrEmpty(startupPath) || !File.Exists(Path.Combine(startupPath, "accoreconsole.exe")))
			{
				throw new ExporterFailureException(StrongStringTable.CouldNotFindAcadInstallation);
			}
			return startupPath;
		}
		private string GetInstallationPathFromRegistry()
		{
			// Builds the lookup path in steps, appending one value each time.
			StringBuilder sb = new StringBuilder("SOFTWARE\\Autodesk\\");
			using (var registryKey = Registry.CurrentUser.OpenSubKey(sb.ToString()))
			{
				if (registryKey == null)
				{
					return null;
				}
				// The CurVer value under the current-user key is appended to the path, followed by
				// "\\Install".
				sb.Append(registryKey.GetValue("CurVer")).Append("\\Install");
			}

			using (var registryKey = Registry.CurrentUser.OpenSubKey(sb.ToString()))
			{
				if (registryKey == null)
				{
					return null;
				}
				// The path built from the two current-user values is opened under the
				// local-machine hive.
				using (var key = Registry.LocalMachine.OpenSubKey(sb.Append(registryKey.GetValue("CurVer")).ToString()))
				{
					return key == null ? null : (string)key.GetValue("InstallationPath");
				}
			}
		}
		/// <summary>
		/// Always null here; IsLicenseValid passes it straight to the server.
		/// </summary>
		public Feature[] LicenseCodes
		{
			get
			{
				return null;
			}
		}

		public bool IsLicenseValid()
		{
			return TheServer.CanUseFeature(this.LicenseCodes);
		}
	}
}
