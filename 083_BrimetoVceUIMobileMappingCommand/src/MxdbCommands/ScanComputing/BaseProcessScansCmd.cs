/*
 * Base for toolbar commands that open the scan-processing dialog for the mission of the current
 * selection. Both enabling the tool and opening the dialog use GetMissionMember, so the tool is
 * enabled exactly when the current project's selection holds a non-generic mobile mapping mission
 * member. Resource strings are looked up as Key plus ":Name" or ":Caption", so each subclass
 * supplies Key and calls ShowProcessingForm from Execute. Static helpers move job notifications
 * onto the main window's thread and run commands by name through the office command processor.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Brimeto.Sdk.MobileMapping;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.Configurations;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
	public abstract class BaseProcessScansCmd : CommandBase, ICommandIconExtension
	{
		public override string CommandName => AssemblyContext.GetResourceString(Key + ":Name");

		public override string Caption => AssemblyContext.GetResourceString(Key + ":Caption");

		public override string Category => ToolCategoryStrings.Edit;

		public override void UpdateTool(ToolBase tool, UIProject currentProject)
		{
			if (currentProject != null)
			{
				// Sets the shared Tool's state, not the passed tool.
				base.Tool.SharedProps.Enabled = GetMissionMember<IMobileMappingMissionMember>() != null;
			}
			else
			{
				base.Tool.SharedProps.Enabled = false;
			}
		}

		protected DialogResult ShowProcessingForm(IWin32Window owner, ScanGenerationType scanGenerationType)
		{
			IMobileMappingMissionMember mobileMappingMissionMember = GetMissionMember<IMobileMappingMissionMember>();
			// Returns None without showing anything when there is no qualifying member or the
			// member has no containing mission.
			if (mobileMappingMissionMember?.ContainingMission == null)
			{
				return DialogResult.None;
			}
			using ProcessDataForm processDataForm = new ProcessDataForm(mobileMappingMissionMember.ContainingMission, scanGenerationType);
			processDataForm.ShowDialog(owner);
			return processDataForm.DialogResult;
		}

		/// <summary>
		/// Keeps source order and drops an item if it is a member of a generic mission, or is
		/// itself a generic mission, run or capture device; other types pass. For example, [generic
		/// mission, non-generic run] yields [run]. The list is built eagerly.
		/// </summary>
		public static IEnumerable<T> FilterOutGenericItems<T>(IEnumerable<T> source)
		{
			List<T> list = new List<T>();
			foreach (T item in source)
			{
				if (!(item is IMobileMappingMissionMember mobileMappingMissionMember) || mobileMappingMissionMember.ContainingMission == null || !mobileMappingMissionMember.ContainingMission.IsGeneric)
				{
					if (!(item is MobileMappingMission mobileMappingMission) || !mobileMappingMission.IsGeneric)
					{
						if (!(item is MobileMappingRun2 mobileMappingRun) || !mobileMappingRun.IsGeneric)
						{
							if (!(item is MobileMappingCaptureDevice mobileMappingCaptureDevice) || !mobileMappingCaptureDevice.IsGeneric)
							{
								list.Add(item);
							}
						}
					}
				}
			}
			return list;
		}

		private static void NotifyJobStarted(IMobileMappingJob job)
		{
			// Off the UI thread, Invoke re-enters this method on the main form's thread and blocks
			// until it finishes, so UpdateUi always runs there.
			if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
			{
				BrimetoOffice.TheOffice.MainWindow.Form.Invoke((Action)delegate
				{
					NotifyJobStarted(job);
				});
			}
			else
			{
				UpdateUi();
			}
		}

		private static void NotifyJobFinished(IMobileMappingJob job, string errorMessage)
		{
			// Same marshalling as NotifyJobStarted, so the error box is shown on the UI thread.
			if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
			{
				BrimetoOffice.TheOffice.MainWindow.Form.Invoke((Action)delegate
				{
					NotifyJobFinished(job, errorMessage);
				});
			}
			else
			{
				VceMessageBox.ShowError(errorMessage);
			}
		}

		private static void OpenProcessingQueueView()
		{
			IUiCommand uiCommand = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("ProcessingQueueViewCmd");
			// The command is created either way but runs only when a core project exists.
			if (BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null)
			{
				uiCommand.Execute(true);
			}
		}

		private static void UpdateUi()
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("MobileMappingViewCmd");
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("UnrecoveredCommand1");
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("UnrecoveredCommand2");
		}

		private T GetMissionMember<T>()
		{
			// Takes the first match in selection order; yields default(T), null here, when nothing
			// qualifies.
			return FilterOutGenericItems(GlobalSelection.SelectedMembers((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<T>()).FirstOrDefault();
		}

		internal static Feature[] MtaLicenseCodes => new Feature[1] {
			Feature.DataExplorer
		};

		public override Feature[] LicenseCodes => new Feature[1] {
			Feature.ProcessScans
		};
	}
}
