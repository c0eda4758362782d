/*
 * Provides a scanning command that gives every selected point cloud region one solid color, passed
 * in as the single parameter. Execute first checks that scanning workflows are enabled and that a
 * world view exists. It then wraps the change in a command begin/end mark and a transacted method
 * call, while the world view's graphics cache is paused. Regions shown as segmentation previews
 * are dropped from the global selection but are still recolored. UpdateTool enables the toolbar
 * tool only when the selection holds at least one point cloud region.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.Scanning;
using Infragistics.Win.UltraWinToolbars;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command, Guid("A1230A16-B658-462E-8B63-8DFF6E7FD242")]
    public class ColorRegionCmd : CommandBase, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        public ColorRegionCmd() : base()
        {
            this.UpdateToolOnSelection = true;
        }
        public override string Key
        {
            get { return "Cmd_ScanningCommands_ColorRegion"; }
        }
        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + "_Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Hidden; }
        }
        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_APFormName", true); }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }

        public override void Execute(params object[] Parameters)
        {
            // Azure is the fallback: one parameter that is not a Color still recolors, to Azure,
            // while any other parameter count ends the command with no change.
            Color color = (System.Drawing.Color.Azure);
            if (Parameters.Length == 1)
            {
                if (Parameters[0] is Color)
                {
                    color = (Color)Parameters[0];
                }
            }
            else
            {
                return;
            }

            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            if (!Brimeto.Vce.Data.Scanning.ScanningWorkflows.Enabled(project))
            {
                return;
            }

            // The container is cast through object to WorldView, and a null container stops the
            // command before any transaction mark is written.
            WorldView world = (WorldView)(object)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView);
            if (world == null) return;

            // The begin mark and the paused cache come before the transacted call, and the end
            // mark and the resumed cache follow the commit, so the recolor is recorded under this
            // command's caption.
            project.TransactionManager.AddBeginMark(CommandGranularity.Command, this.Caption);
            world.PauseGraphicsCache(true);
            using (var method = new TransactMethodCall(project.TransactionCollector))
            {
                List<PointCloudRegion> regions = new List<PointCloudRegion>();
                ICollectionOfEntities selectedMembers = GlobalSelection.SelectedMembers(project);
                ISelectionOfEntities selection = (ISelectionOfEntities)GlobalSelection.Items(project);
                //preview被segmentation 出来的部分
                IEnumerable<uint> previewed = project.ResolveService<ISegmentationManager>().GetPreviewedRegions();

                foreach (ISnapIn entity in selectedMembers)
                {
                    if (entity is PointCloudRegion)
                    {
                        var region = entity as PointCloudRegion;
                        if (region != null)
                        {
                            // A previewed region is taken out of the global selection by serial
                            // number, yet it is still added to the list and recolored below.
                            if (previewed.Contains(entity.SerialNumber))
                            {
                                selection.Remove(entity.SerialNumber);
                            }
                            regions.Add(region);
                        }
                    }
                }
                // With no regions the loop is skipped, but the transacted call is still committed
                // and both marks are still written.
                if (regions.Count > 0)
                {
                    foreach (var region in regions)
                    {
                        region.Color = color;
                        region.ColorMode = ColorMode.MonoColor;
                    }
                }

                method.Commit();
            }
            project.TransactionManager.AddEndMark(CommandGranularity.Command);

            world.PauseGraphicsCache(false);
        }

        /// <summary>
        /// The getter reports false whatever was set, while the setter still passes the value to
        /// the base class.
        /// </summary>
        public override bool Hidden
        {
            get
            {
                return false;
            }
            set
            {
                base.Hidden = value;
            }
        }

        /// <summary>
        /// Enables the tool as soon as the first point cloud region is found in the selection and
        /// returns at once; a null project or a selection with no such region leaves it disabled.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                foreach (var member in GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject))
                {
                    if (member is PointCloudRegion)
                    {
                        Tool.SharedProps.Enabled = true;
                        return;
                    }
                }
            }
            Tool.SharedProps.Enabled = false;
        }

        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            // The command is licensed under this one feature only.
            get { return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.PlanningScanCloudProcessing }; }
        }
    }
}
