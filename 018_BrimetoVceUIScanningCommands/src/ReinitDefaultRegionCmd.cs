/*
 * Rebuilds the default point cloud region of the current project by adding all scans to it again.
 * Execute stops silently unless the project, the scanning workflows, the region container, the
 * default region and a point cloud database with at least one scan are all present. It then pauses
 * the world view's graphics cache, shows a wait cursor and runs the change inside a major
 * transaction labelled with the caption. Cleanup of selection, segmentation preview and graphics
 * cache runs in a finally block. The tool is enabled only when scanning workflows are enabled for
 * the project.
 */
using System;
using System.Linq;

using Infragistics.Win.UltraWinToolbars;
using System.Drawing;

using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Cmd;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.SymbolManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command for Recompute Default Region
    /// </summary>
    [Command]
    [System.Runtime.InteropServices.Guid("960AD2A7-EAE7-44B1-A6AF-8D687C897BCC")]
	public class ReinitDefaultRegionCmd : Brimeto.Vce.UI.BaseCommands.ScanningCommandDisplay, Brimeto.Sdk.UI.ICommandIconExtension, Brimeto.Vce.License.ILicense
	{
        #region ILicense Members
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // A new one-entry array is built on every read, so no caller shares an array with
                // another.
                Brimeto.Vce.License.Feature[] Codes =  new Feature[1];
                Codes[0]= Feature.License_UI;
                return Codes;
            }
        }
        #endregion
        #region Constructor
        public  ReinitDefaultRegionCmd()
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
                // The icon is looked up by the image name "Contents_Recompute" rather than from
                // the tools manager icon set used by other commands.
                return base.GetCommandImage("Contents_Recompute", false);
            }
        }
        public override string HelpTopic
        {
			get
			{
				return "VCE_F1_POINTCLOUD_DEFAULT_REGION_RECOMPUTE";
			}
        }

        /// <summary>
        /// Each guard below returns without any message, so a user sees nothing happen when a
        /// precondition is missing.
        /// </summary>
        public override void Execute(params object[] Parameters)
		{
            if (null == TheOffice.CurrentProject.VceCoreProject)
                return;

            if (!ScanningWorkflows.Enabled(TheOffice.CurrentProject.VceCoreProject))
                return;

            Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegionContainer instance = Brimeto.Vce.Data.Scanning.ExposedPointCloudRegionContainer.GetInstance(TheOffice.CurrentProject.VceCoreProject);
            if(null == instance)
                return;

            Brimeto.Vce.Interfaces.PointCloud.IDefaultExposedPointCloudRegion aDefaultRegion = instance.DefaultExposedPointCloudRegion;
            if(null == aDefaultRegion)
                return;

            Brimeto.Vce.Interfaces.PointCloud.IPointCloudDatabase aDB;
            // Both a failed database lookup and a database with zero scans end the command,
            // because there would be nothing to add to the region.
            if (!ScanningWorkflows.Try(TheOffice.CurrentProject.VceCoreProject, out aDB) || aDB.Scans.Count() < 1)
                return;

            // If the world view container is missing, the whole update is skipped, not only the
            // graphics cache pause.
            var aWorldContrainer = (WorldView)TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.EWorldView);
            if (null != aWorldContrainer)
            {
                // The cache is paused before the region changes and is resumed in the finally
                // block below, so an exception cannot leave it paused.
                aWorldContrainer.PauseGraphicsCache(true);

                using (PostWaitCursor cursor = new PostWaitCursor())
                {
                    try
                    {
                        // The begin and end marks bracket the change as one major step named by
                        // the caption. If AddAllScans throws, the end mark is not added.
                        TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.EMajor, this.Caption);
                        using (TransactMethodCall aTransactionMethodCall = new TransactMethodCall(TheOffice.CurrentProject.VceCoreProject.TransactionCollector))
                        {
                            aDefaultRegion.Integration.AddAllScans();
                            // Commit is reached only when AddAllScans returns normally.
                            aTransactionMethodCall.Commit();
                        }
                        TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.EMajor);
                    }
                    finally
                    {
                        // These steps run even when the transaction throws. They clear the global
                        // selection and drop the segmentation preview, which may refer to the
                        // region as it was before.
                        GlobalSelection.Clear();
                        TheOffice.CurrentProject.VceCoreProject.ResolveService<Brimeto.Vce.Interfaces.PointCloudIntegration.ISegmentationManager>().RemovePreview();
                        aWorldContrainer.PauseGraphicsCache(false);
                    }
                }
            }
        }
		#endregion
		
		#region ITBCTool implementation
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// only visible when there is a current project
            if (CurrentProject != null)
            {
                // The enabled state is read from TheOffice.CurrentProject, while the null check
                // above uses the CurrentProject argument.
                Tool.SharedProps.Enabled = ScanningWorkflows.Enabled(TheOffice.CurrentProject.VceCoreProject); 
            }
            else
                Tool.SharedProps.Enabled =  false;
			
			
		}
		
		#endregion
		
	}

}
