// The crack export command (its panel, CracksExportCmdUI, names it). It shows the export panel; DoExport writes the selected
// members with the exporter chosen in the panel's format list (the crack drawing exporter) to the panel's target file, cut along
// the active view's plane, or (after SetUploadTarget) into the chosen folder of a device application.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.DeviceIo;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.Data.Converter.CrackDWG;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	[Command]
	[Guid("0C7B1E53-6A2F-4D8B-9E41-5B7A2C9D3F10")]
	public class CracksExportCmd : CrackCommandBaseJapan, ICommandIconExtension, ILicense
	{
		private CracksExportCmdUI ui;
		private Device uploadDevice;
		private string uploadRoot;

		public override string Key => "Cracks.ExportCracks";
		public override string CommandName => StrongTypedStringTable.CracksExport_CommandName;
		public override string Caption => StrongTypedStringTable.CracksExport_Caption;
		public override string Category => ToolCategoryStrings.Survey;
		public override IRasterBitmap ImageSmall => GetCommandImage(null, false);
		public override ContainerControl CommandUI => ui;
		public override string HelpTopic => "";
		protected override string NamedDestination => Key;

		/// <summary>The crack licence, as the crack drawing exporter's.</summary>
		public override Feature[] LicenseCodes => new Feature[] { Feature.LicOfflineCracks };

		public CracksExportCmd()
		{
			IsExclusive = true;
		}

		public override void Execute(params object[] parameters)
		{
			if (ui == null)
			{
				ui = new CracksExportCmdUI(this);
			}
			ShowCommand();
		}

		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
		{
			tool.SharedProps.Enabled = currentProject != null;
		}

		/// <summary>The device application the export goes to (null for a file on this computer).</summary>
		public DeviceApplication UploadApp { get; private set; }

		public bool UploadMode => UploadApp != null;

		/// <summary>Run after an export to a device (the device pane reads its folders again).</summary>
		public Action DeviceCommandRefresh { get; set; }

		/// <summary>Sends the exports to the device application, into the chosen folder of its device.</summary>
		public void SetUploadTarget(Device device, DeviceApplication application, string root)
		{
			uploadDevice = device;
			UploadApp = application;
			uploadRoot = root;
		}

		/// <summary>Writes the export the panel describes; false where it can't (the error is shown).</summary>
		public bool DoExport(IProgressBarControl progress)
		{
			FormatListItem item = ui?.FormatList.SelectedItem as FormatListItem;
			if (item == null)
			{
				return false;
			}
			IExporter exporter = item.Exporter;
			Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			string fileName = ui.DirectoryPath;
			if (UploadMode)
			{
				string folder = Path.Combine(uploadDevice?.RootFolder ?? string.Empty, uploadRoot ?? string.Empty);
				if (!Directory.Exists(folder))
				{
					VceMessageBox.ShowError(StrongTypedStringTable.CracksExport_DeviceConnectionLost);
					return false;
				}
				fileName = Path.Combine(folder, Path.GetFileName(fileName));
			}
			if (exporter.Settings is CracksDwgExporter.CracksDwgExportSettings settings)
			{
				settings.CuttingPlaneUCS = CuttingPlane(BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView);
				if (settings.CuttingPlaneUCS == null)
				{
					VceMessageBox.ShowError(StrongTypedStringTable.CracksExport_ProjectionPlaneError);
					return false;
				}
				if (settings.LabelFont == null)
				{
					settings.LabelFont = LabelFont(project);
				}
			}
			IExportInputData inputData = ui.CommandSubControl?.SubControlData ?? new ExportInputData(ui.SelectedEntities.SelectedMembers(project), fileName);
			inputData.FileName = fileName;
			ProgressEventHandler onProgress = (sender, e) => progress?.SetProgress(e.ProgressPercentage);
			exporter.Progress += onProgress;
			try
			{
				exporter.Export(project, inputData, fileName);
			}
			catch (ExporterFailureException e)
			{
				VceMessageBox.ShowError(StrongTypedStringTable.CracksExportCmd_ExportError + " " + e.Message);
				return false;
			}
			finally
			{
				exporter.Progress -= onProgress;
			}
			return true;
		}

		/// <summary>The plane the export is cut along: the active plan or limit slice view's world-to-plane matrix; null for other views.</summary>
		private static Matrix4D CuttingPlane(object activeView)
		{
			return ((activeView as Hoops2dView)?.View as HoopsPlanView)?.WorldToUCS;
		}

		/// <summary>The labels' font: the project's first text style (a "Standard" one is made where it has none).</summary>
		private static IFont LabelFont(Project project)
		{
			var styles = (TextStyleCollection)project.GetMemberContainer(MandatoryContainers.TextStyleManager);
			Brimeto.Vce.Core.Components.TextStyle style = styles.OfType<Brimeto.Vce.Core.Components.TextStyle>().FirstOrDefault();
			if (style == null)
			{
				style = (Brimeto.Vce.Core.Components.TextStyle)styles.Add(typeof(Brimeto.Vce.Core.Components.TextStyle));
				style.StyleName = "Standard";
			}
			return style;
		}

		/// <summary>The members chosen and the file they go to.</summary>
		internal class ExportInputData : IExportInputData
		{
			public ExportInputData(ICollectionOfEntities selection, string fileName)
			{
				Selection = selection;
				FileName = fileName;
			}

			public ICollectionOfEntities Selection { get; }
			public string FileName { get; set; }
		}
	}
}
