/*
 * Opens a POSPac computation panel for the mobile mapping mission found in the current selection
 * and reacts to job callbacks. Execute builds a fresh panel from GetMission and shows it, and
 * UpdateTool enables the tool only while a project is open and a mission can be found.
 * JobCompleted and JobFinished first move themselves onto the main window's UI thread, then work
 * on the shared commandUI field. A completed PosPacProcessor job gets its results loaded into the
 * panel, which is recreated and shown again if needed. A failed, cancelled or aborted job
 * re-enables the panel's controls if the panel still holds that job.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.MobileMapping.Jobs.POSPac;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command]
	[System.Runtime.InteropServices.Guid("7B1EE991-FBCB-412B-BE95-E7DE6A456DBF")]
	public class PosPacComputationCmd : CommandBase, ICommandIconExtension
	{
		#region Private Members
		private PosPacComputationCmdUI commandUI;

		/// <summary>
		/// Prefers a selected mission. Otherwise it falls back to the mission containing the first
		/// selected run, and it returns null when neither is selected.
		/// </summary>
		private MobileMappingMission GetMission()
		{
			var selection = GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			var mission = selection.OfType<MobileMappingMission>().FirstOrDefault();
			if (mission == null)
			{
				var run = selection.OfType<MobileMappingRun2>().FirstOrDefault();
				if (run == null) return null;
				mission = run.ContainingMission;
			}
			return mission;
		}
		#endregion

		public override ContainerControl CommandUI
		{
			get { return commandUI; }
		}

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + StrongTable.CommandCaption); }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Tools; }
		}

		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(Key + StrongTable.CommandNameSuffix); }
		}

		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get { return GetCommandImage(); }
		}

		public override string HelpTopic
		{
			get { return "Mobile_Mapping_POSPac_Computation"; }
		}

		public override string Key
		{
			get { return "I_F3"; }
		}

		public override void Execute(params object[] Parameters)
		{
			// A new panel is built on every run and replaces any earlier one held in commandUI.
			commandUI = new PosPacComputationCmdUI(this, GetMission());
			ShowCommand();
		}

		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
		{
			var enabled = currentProject != null && GetMission() != null;
			// Enabled is written only when its value changes.
			if (Tool.SharedProps.Enabled != enabled) Tool.SharedProps.Enabled = enabled;
		}

		internal void JobCompleted(IMobileMappingJob job)
		{
			// Job callbacks can arrive off the UI thread. Re-invoking through the main form runs
			// the body on that thread, and the early return ends the off-thread call.
			if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
			{
				BrimetoOffice.TheOffice.MainWindow.Form.Invoke(new Action(() => JobCompleted(job)));
				return;
			}

			// Jobs that are not a PosPacProcessor are ignored.
			var posPcqJob = job as PosPacProcessor;
			if (posPcqJob != null)
			{
				if (commandUI == null || commandUI.IsDisposed)
				{
					commandUI = new PosPacComputationCmdUI(this, posPcqJob.Options.Mission);
				}

				// When the panel is hidden or shows a different job, the user is asked first.
				// Answering No discards this job's results instead of loading them.
				if (!commandUI.Visible || commandUI.Job != posPcqJob)
				{
					if (VceMessageBox.ShowQuestionYesNo(BrimetoOffice.TheOffice.MainWindow, StrongTable.PosPacProcessing_JobHasFinished, StrongTable.MobileMapping_JobFinished) == DialogResult.No)
					{
						posPcqJob.DiscardResults();
						return;
					}

					ShowCommand();
				}
				commandUI.LoadJobResults(posPcqJob);
			}
		}

		internal void JobFinished(IMobileMappingJob job)
		{
			if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
			{
				BrimetoOffice.TheOffice.MainWindow.Form.Invoke(new Action(() => JobFinished(job)));
				return;
			}

			// Only the Failed, Cancelled and Aborted statuses act here. The nested checks skip a
			// panel that is absent, disposed or bound to another job.
			if (job.Status == JobStatus.Failed
				|| job.Status == JobStatus.Cancelled
				|| job.Status == JobStatus.Aborted)
			{
				if (commandUI != null)
					if (!commandUI.IsDisposed)
						if (commandUI.Job == job)
							commandUI.EnableControlsAfterFailure();
			}
		}
	}
}
