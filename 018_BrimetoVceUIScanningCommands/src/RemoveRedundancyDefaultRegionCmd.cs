/*
 * Recomputes the default point cloud region of the current project and shows a progress bar while
 * it runs. Execute gets or creates the default region and then opens a progress manager with a
 * resource text. It runs Recompute inside a major transaction named by the caption and commits it.
 * There are no early-return guards here, so the tool's enabled state, tied to the scanning
 * workflows, is what keeps the command from running in a project where scanning is off.
 */
using System;

using Infragistics.Win.UltraWinToolbars;
using System.Drawing;

using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Cmd;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.SymbolManager;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command for Remove Redundancy  from Default Region
    /// </summary>
    [Command]
    [System.Runtime.InteropServices.Guid("2C415D55-7766-4B02-92DF-01DB32F922F2")]
    public class RemoveRedundancyDefaultRegionCmd : Brimeto.Vce.UI.BaseCommands.ScanningCommandDisplay, Brimeto.Sdk.UI.ICommandIconExtension, Brimeto.Vce.License.ILicense
	{

        #region Constructor
        public  RemoveRedundancyDefaultRegionCmd()
		{
		}
		#endregion

		#region ICommand implementation 
		
		public override string Key
		{
			get
			{
				return Brimeto.Vce.UI.AssemblyInfo.LocalCommandLookUpKey;
            }
		}


		public override string Caption
		{
			get
			{
				return AssemblyContext.GetResourceString(this.GetType().FullName+".Caption");
			}
		}


		public override string Category
		{
			get
			{
				return Sdk.UI.ToolCategoryStrings.Hidden;
			}
		}


		public override string CommandName
		{
			get
			{
                return AssemblyContext.GetResourceString(this.GetType().FullName + ".Name");
			}
		}


		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get
			{
                // The icon is looked up by the image name "Analysis_RemoveScans".
                return base.GetCommandImage("Analysis_RemoveScans", false);
            }
        }
        public override string HelpTopic
        {
			get
			{
				return "VCE_F1_POINTCLOUD_DEFAULT_REGION_REMOVE_REDUNDANCY";
			}
        }
		/// <summary>
		/// Execute does not check for a null current project or core project; it relies on
		/// UpdateTool having disabled the tool.
		/// </summary>
		public override void Execute(params object[] Parameters)
		{
            var project = TheOffice.CurrentProject.VceCoreProject;

            // GetOrAddDefaultExposedPointCloudRegion creates the default region when none exists,
            // so running this command can itself add a region to the project.
            var defaultRegion = Brimeto.Vce.Data.Scanning.ExposedPointCloudRegionContainer.GetInstance(project).GetOrAddDefaultExposedPointCloudRegion();

            // The progress text key is the full type name plus ".ProgressForm.RecomputeText", and
            // the second text is empty. Disposing the manager at the end of the using block ends
            // the progress display, even when Recompute throws.
            using (var cursor = new CYRAREX_ProgressBarManager(AssemblyContext.GetResourceString(this.GetType().FullName + ".ProgressForm.RecomputeText"), string.Empty))
            {
                project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.EMajor, this.Caption);
                using (var aMethodCall = new TransactMethodCall(project.TransactionCollector))
                {
                    // Recompute reports progress through the updater taken from the progress
                    // manager while that manager is open. Commit runs only if Recompute returns
                    // normally.
                    defaultRegion.Recompute(CYRAREX_ProgressBarManager.GetProgressUpdater());
                    aMethodCall.Commit();
                }
                // When Recompute throws, this end mark is skipped.
                project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.EMajor);
            }
		}
		#endregion
		

        #region BaseCommandsDisplay implementation

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // only visible when there is a current project
            if (CurrentProject != null)
            {
                // Unlike ReinitDefaultRegionCmd, the workflow check reads the core project from
                // the CurrentProject argument.
                Tool.SharedProps.Enabled = ScanningWorkflows.Enabled(CurrentProject.VceCoreProject);
            }
            else
                Tool.SharedProps.Enabled = false;

        }
        #endregion
        #region ILicense Members
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // A new one-entry array is built on every read, so no caller shares an array with
                // another.
                Brimeto.Vce.License.Feature[] Codes = new Feature[1];
                Codes[0]= Feature.License_UI;
                return Codes;
            }
        }
        #endregion


    }
}
