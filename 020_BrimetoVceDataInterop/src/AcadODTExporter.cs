/*
 * Exports to the ODT drawing format, supplying the hooks that AcadExporterBase calls during
 * DoExport. Before the console script runs, PrepareAcadExport writes a DWG of the selection set
 * that DoExport added, using the same Settings that ExportVersion reads to choose the script's
 * version text. Progress reports are raised as the Progress event.
 */
namespace Brimeto.Vce.Data.Interop
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Linq;
	using Brimeto.Vce.Core.Components;
	using Brimeto.Vce.Data.DWG;
	using Brimeto.Vce.Data.Interfaces;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Export;
	using Brimeto.Vce.Interfaces.SnapIn;
	/// <summary>
	/// Provides exporting from VCE to Acad Object Data Transport (ODT) format
	/// </summary>
	[ExportAtttribute]
	[Guid("31DE5A4F-727A-4C13-A1AD-15C8F3080BEC")]
	public class AcadODTExporter : AcadExporterBase, IExporter
	{
		IExporterSettings settings;
		string problemDescription;

		public string DefaultFileExtension
		{
			get { return "dwg"; }
		}

		public string Description
		{
			get { return StrongStringTable.AcFeatureOptions_ODT; }
		}

		public FileType ExportType
		{
			get { return FileType.File; }
		}
		public ExporterGroup Group
		{
			get { return ExporterGroup.Direct; }
		}

		public string ProblemDescription
		{
			get { return this.problemDescription; }
			set { this.problemDescription = value; }
		}

		public IExporterSettings Settings
		{
			get
			{
				if (this.settings == null)
				{
					// Created on first read, so Settings never returns null unless null is
					// assigned.
					this.settings = new DwgExporter.DwgExportSettings();
				}
				return this.settings;
			}
			set { this.settings = value; }
		}
		public event ProgressEventHandler Progress;
		protected override void ReportProgress(int percent)
		{
			// Nothing is raised when no handler is attached.
			this.Progress?.Invoke(this, new ProgressEventArgs() { ProgressPercentage = percent });
		}

		public void Export(IProject iProject, IExportInputData inputData, string FileName)
		{
			// Validation is not repeated here, so callers are expected to call ValidateData first.
			this.DoExport(iProject, inputData, FileName);
		}
		protected override void PrepareAcadExport(Project project, string targetFolder)
		{
			IMemberManagement managed = project.GetMemberContainer(MandatoryContainers.StaticSelections);
			// The "D" format matches the name DoExport gives the selection set through
			// Guid.ToString().
			var ssName = project.Guid.ToString("D");
			var existingSelection = managed.OfType<StaticSelection>().FirstOrDefault(a => a.Name == ssName);
			if (existingSelection != null)
			{
				// A folder named after the project file sits beside it; for a ProjectName of
				// D:\w\Plant.prj this is D:\w\Plant.
				var selectionFolder = Path.Combine(Path.GetDirectoryName(project.ProjectName), Path.GetFileNameWithoutExtension(project.ProjectName));
				if (!Directory.Exists(selectionFolder))
				{
					Directory.CreateDirectory(selectionFolder);
				}
				DwgExporter dwgExporter = new DwgExporter();
				dwgExporter.Settings = this.Settings;
                // The DWG file is named after the project Guid inside that folder.
                dwgExporter.Export(project, existingSelection.OfType<ISnapIn>().ToArray(), Path.Combine(selectionFolder, ssName), false);
            }
            else
			{
				// Thrown when DoExport's selection set cannot be found, which stops the export
				// before the script is written.
				throw new ExporterFailureException("No selection set found in project");
			}
			base.PrepareAcadExport(project, targetFolder);
		}

		protected override string ExportVersion()
		{
			// The cast requires Settings to be a DwgExportSettings; any other type assigned
			// through the setter throws here.
			Brimeto.Vce.Data.DWG.DwgWriter.DwgVersions desiredVersion = ((DwgExporter.DwgExportSettings)this.Settings).Version;
			switch (desiredVersion)
			{
				case DwgWriter.DwgVersions.ACAD13_14:
					return "AutoCAD 2005";
				case DwgWriter.DwgVersions.ACAD15:
					return "AutoCAD 2007";
				case DwgWriter.DwgVersions.ACAD18:
					return "AutoCAD 2010";
				case DwgWriter.DwgVersions.ACAD21:
					return "AutoCAD 2013";
				case DwgWriter.DwgVersions.ACAD24:
					return "AutoCAD 2015";
				// Any version not listed gets the same text as ACAD24.
				default:
					return "AutoCAD 2015";
			}
		}

		public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out System.Collections.IDictionary errorList, out string confirmMessage)
		{
			// Clears the description left over from an earlier run before validating again.
			this.ProblemDescription = null;
			return base.ValidateDataForExport(iProject, inputData, out errorList, out confirmMessage);
		}
	}
}
