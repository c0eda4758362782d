/*
 * Runs a scanner calibration quality check on the mobile mapping runs selected in the current
 * project. UpdateTool caches the project and the selected runs and decides whether the tool is
 * enabled, while Execute creates the command UI once and shows it. StartCheck builds options from
 * the cached runs, hands a processor to a job adapter and starts it. The processor's completion
 * callback sends its result back to the UI, so UpdateTool must have run before StartCheck.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command, Guid("695FC29F-314F-4379-809B-FDE977809013")]
	public class ScannerCalibrationQualityCheckCmd : CommandBase, ICommandIconExtension
	{
		private ScannerCalibrationQualityCheckCmdUI commandUi;
		private List<MobileMappingRun2> checkRuns;

		public ScannerCalibrationQualityCheckProcessor CheckProcessor { get; internal set; }

		internal UIProject CurrentUIProject;

	    public ScannerCalibrationQualityCheckCmd()
	    {
	        IsExclusive = true;
	    }

        public override string Key => "ScannerCalibrationQualityCheckCmd";

		public override string Caption => StrongTable.MobileMappingScannerCalibrationQualityCheck_Caption;

		public override string Category => ToolCategoryStrings.Tools;

		public override string CommandName => StrongTable.MobileMappingScannerCalibrationQualityCheck_CommandName;

		public override string HelpTopic => "MobileMappingScannerCalibrationQualityCheck";

	    public override ContainerControl CommandUI => commandUi;

	    public override void Execute(params object[] Parameters)
		{
			if (commandUi == null)
			{
				commandUi = new ScannerCalibrationQualityCheckCmdUI(this);
			}

			ShowCommand();
        }

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// Keeps the enabled state from before this update; the checks below compare against
			// it.
			var toolEnabled = Tool.SharedProps.Enabled;
			if (CurrentProject == null)
			{
				Tool.SharedProps.Enabled = false;
				return;
			}

			CurrentUIProject = CurrentProject;
			// The selection is re-read on each update, and the parameterless StartCheck uses this
			// list.
			checkRuns = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).OfType<MobileMappingRun2>().ToList();

			if (!checkRuns.Any())
			{
				Tool.SharedProps.Enabled = false;
				return;
			}

			// Counts distinct missions, so runs from two missions give 2 and an enabled tool is
			// turned off.
			if (checkRuns.Select(i => i.ContainingMission).Distinct().Count() > 1 && toolEnabled)
			{
				Tool.SharedProps.Enabled = false;
				return;
			}

			// Enabled is written only when it actually changes.
			if (!toolEnabled)
			{
				Tool.SharedProps.Enabled = true;
			}
		}

		internal bool StartCheck()
		{
			var options = new ScannerCalibrationQualityCheckOptions(checkRuns);
			return StartCheck(options);
		}

        internal bool StartCheck(ScannerCalibrationQualityCheckOptions options)
        {
	        // The callbacks are attached before the adapter prepares or starts the job, so
	        // completion and errors reach this command.
	        CheckProcessor = new ScannerCalibrationQualityCheckProcessor(options)
	        {
		        JobCompleted = Job_Completed,
		        DisplayError = OnDisplayError
	        };
            var adapter = new MobileMappingJobAdapter(CheckProcessor, options.Project);
            string errormessage;
	        // If preparation fails, the message is shown and the job is not started, and the wait
	        // cursor is set only on success.
	        if (!adapter.PrepareJob(out errormessage))
	        {
		        VceMessageBox.ShowError(errormessage);
                return false;
            }

	        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("WaitCursorCmd");
	        adapter.StartJob();
            return true;
        }

        private void OnDisplayError(IMobileMappingJob job, string message)
        {
            VceMessageBox.ShowError(message);
        }

        private void Job_Completed(IMobileMappingJob job)
	    {
	        // The job must be this processor type, because only that type carries a Result; any
	        // other type throws.
	        var jb = job as ScannerCalibrationQualityCheckProcessor;
	        if (jb == null)
	            throw new Exception("Callback executed for an unexpected type");

	        // commandUi was created by Execute before the check could be started.
	        commandUi.ShowResults(jb.Result);
	    }
	}
}
