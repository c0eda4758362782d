/*
 * Runs a cleanup job over the selected mobile mapping mission after the user confirms a warning.
 * Execute refuses to start while another mobile mapping job is busy. It then builds a
 * ProjectCleanupProcessor wired to this command's error and completion handlers and hands it to a
 * MobileMappingJobAdapter, which must prepare the job before starting it. When the job ends with
 * Completed status, two further commands are executed. UpdateTool enables the tool only while a
 * mission is selected.
 */
using System;
using System.Linq;
using System.Threading;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command]
	[System.Runtime.InteropServices.Guid("9F343067-BCF5-4E2C-A285-F4F224E2AB30")]
	public class ProjectCleanupCmd : CommandBase
	{
		public ProjectCleanupCmd()
		{
			IsExclusive = true;
		}

		public override string Key
		{
			get { return "I_H1"; }
		}

		public override string Caption
		{
			get { return StrongTable.MobileMappingCleanup_Caption; }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Tools; }
		}

		public override string CommandName
		{
			get { return StrongTable.MobileMappingCleanup_CommandName; }
		}

		public override void Execute(params object[] Parameters)
		{
			string msg;
			// A busy job blocks the cleanup, and msg carries the text shown to the user.
			if (MobileMappingJobAdapter.IsJobBusy(out msg))
			{
				VceMessageBox.ShowError(msg);
				return;
			}
						
			if (VceMessageBox.ShowQuestionYesNo(BrimetoOffice.TheOffice.MainWindow, StrongTable.CleanupWarningMsg, Caption) == System.Windows.Forms.DialogResult.Yes)
			{
                // This uses the same helper as UpdateTool, so it matches the selection that
                // enabled the tool.
                MobileMappingMission mission = ProjectHelper.GetSelectedMission();

			    var cleanupProcessor = new ProjectCleanupProcessor(new ProjectCleanupOptions {Mission = mission});
			    cleanupProcessor.DisplayError = Job_DisplayError;
			    cleanupProcessor.JobCompleted = Job_JobCompleted;
			    // Captures SynchronizationContext.Current from the thread running Execute.
			    cleanupProcessor.SafelyNotifyClient = new SafelyNotifyClient(SynchronizationContext.Current);
			    cleanupProcessor.RunJobInTransactionScope = true;

			    var jobAdapter = new MobileMappingJobAdapter(cleanupProcessor, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			    string errorMsg;
			    // If preparation fails, none of the steps below run and errorMsg is shown instead.
			    if (jobAdapter.PrepareJob(out errorMsg))
			    {
			        // Before the job starts, every ExplorerUI control under the main form is fully
			        // expanded. Then two commands are executed in this order.
			        WinFormsHelper.GetControlHierarchy(BrimetoOffice.TheOffice.MainForm)
			            .OfType<ExplorerUI>()
			            .ForEach(i => i.ExpandAll(true));

			        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("I_B21");
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("I_B48");

			        jobAdapter.StartJob();
			    }
			    else
			    {
			        VceMessageBox.ShowError(errorMsg);
			    }
			}
		}

	    private void Job_JobCompleted(IMobileMappingJob obj)
	    {
	        // Only a Completed status triggers the follow-up commands. Any other end state runs
	        // nothing here.
	        if (obj.Status == JobStatus.Completed)
	        {
	            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("I_A13");
	            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("I_H2");
	        }
	    }

		private void Job_DisplayError(IMobileMappingJob arg1, string arg2)
		{
			VceMessageBox.ShowError(arg2);
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// Unlike PosPacComputationCmd, this does not check the current project. Only the
			// selected mission decides whether the tool is enabled.
			var mission = ProjectHelper.GetSelectedMission();
			Tool.SharedProps.Enabled = mission != null;
		}
	}
}
