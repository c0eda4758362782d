/*
 * A command that removes every segmentation region in the current project, then updates the
 * segmentation state of each exposed point-cloud region inside a document transaction. It runs
 * only when scanning workflows are enabled for the project. The world view's graphics cache stays
 * paused during the update, and a finally block resumes it. The tool is enabled whenever a project
 * is open, and the command lists the data visualization feature as its license.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.ScanningCommands
{
    // This command deletes all the regions that were created in the scene,
    // returning to its state where all objects owned by the scene are unclipped
    [Command]
    [Guid("01C90C47-2F0D-4697-82DD-2FF1EE055949")]
    public class UnclipAllCmd : CommandBase, ICommandIconExtension, ILicense
    {
        #region ICommandExtended Members
        /// <summary>
        /// The key is also the prefix for the resource names of the caption and the title.
        /// </summary>
        public override string Key
        {
            get
            {
                return "PointCloudDataVizUnclipAllCmd";
            }
        }

        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "_Caption", true);
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Hidden;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "_Title", true);
            }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage(TheOffice.ToolsManager.IconSetName, IconSize.small);
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "Point_Cloud_Data_Visualization_Commands";
            }
        }

        public override void Execute(params object[] Parameters)
        {
            // The using declaration keeps the wait cursor until the method exits, including the
            // early return when scanning is disabled.
            using var wait = new PostWaitCursor();
            var project = TheOffice.CurrentProject.VceCoreProject;
            if (!ScanningWorkflows.Enabled(project))
                return;
            // get the worldview container from the project because we don't have an active view in this command
            var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            // The regions are removed before the graphics cache is paused and before the begin
            // mark is added.
            var regionManager = project.ResolveService<ISegmentationManager>();
            // remove all regions
            regionManager.RemoveAllSegmentations();
            try
            {
                // The finally block resumes the cache even if the transaction or the region
                // updates throw.
                worldView.PauseGraphicsCache(true);
                // The begin and end marks wrap the update at document granularity, with the
                // command caption as the name.
                project.TransactionManager.AddBeginMark(CommandGranularity.Document, Caption);
                using (TransactMethodCall call = new TransactMethodCall(project.TransactionCollector))
                {
                    // OfType keeps only the container entries that implement
                    // IExposedPointCloudRegion, and each one updates its state against the
                    // now-empty set of regions.
                    foreach (var pointCloudResource in ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>())                    
                        pointCloudResource.UpdateSegmentationState();
                    call.Commit();
                }
                project.TransactionManager.AddEndMark(CommandGranularity.Document);
                // Runs only when the transaction completed without throwing. It clears the
                // selection and then updates the views used for picking.
                ClearSelection();
            }
            finally
            {
                worldView.PauseGraphicsCache(false);
            }
        }

        /// <summary>
        /// The tool is enabled exactly when a project is open. No license or workflow check happens
        /// here.
        /// </summary>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
                return;
            }
            Tool.SharedProps.Enabled = false;
        }


        protected void ClearSelection()
        {
            // Clear the selection
            GlobalSelection.Clear();
            HoopsDisplay.UpdateViewsForSdePick(true, false);
        }
        #endregion

        /// <summary>
        /// The feature code this command reports through ILicense.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get { return new Feature[] { Feature.DataVisualization }; }
        }
    }
}
