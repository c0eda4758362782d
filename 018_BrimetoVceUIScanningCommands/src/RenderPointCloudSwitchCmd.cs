/*
 * Applies a point-cloud color mode to scan regions and keeps this switch tool's icons, tooltip and
 * caption in step with the mode stored under the "UIManagerOpts:SdeRenderMode" option. The
 * per-mode commands in this document run this command with an integer mode, which Execute stores,
 * shows and applies; a single true argument only refreshes the button. Applying pauses the
 * graphics cache and runs one transaction between a begin mark and an end mark. Selected regions
 * that are not previewed are dropped from the selection, then the mode is set on the selected
 * regions, or on every exposed region when none are selected, and the views are redrawn.
 * UpdateTool reads the stored option back on each refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command]
    [Guid("1FDDBA82-38F0-4273-8B61-30E7A99FB8FB")]
    public class RenderPointCloudSwitchCmd : CommandBase, ICommandIconExtension, ILicense
    {
        public override string Key
        {
            get { return "RenderPointCloudSwitchCmd"; }
        }

        public override string Caption
        {
            // Besides naming the command, this caption is the label that Execute passes to
            // AddBeginMark.
            get { return AssemblyContext.GetResourceString(Key + ".Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Hidden; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + ".CommandName", true); }
        }

        /// <summary>
        /// Because this is a sizable icon, we need to handle the getting of the images
        /// in our implementation.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                // The icon set name is read from the tools manager on every get, so the small
                // image follows the icon set in use at that moment.
                return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
            }
        }

        public override string HelpTopic
        {
            get { return "Commands.Tools.Scanning.RenderPointCloudSwitchCmd"; }
        }

        /// <summary>
        /// Creates a new instance of the command for the given mode only to borrow its large and
        /// small icons, tooltip title, formatted tooltip text and short caption. These are copied
        /// onto this command's Tool, so the switch button looks like the mode now in effect.
        /// </summary>
        void UpdateCommandAppearance(ColorMode mode)
        {
            CommandBase command = null;
            switch (mode)
            {
                case ColorMode.RegionColors:
                    command = new RenderPointCloudsByRegionCmd();
                    break;
                case ColorMode.ScanColors:
                    command = new RenderPointCloudsByScanCmd();
                    break;
                case ColorMode.Intensity:
                    command = new RenderPointCloudsByIntensityCmd();
                    break;
                case ColorMode.ColorCodedIntensity:
                    command = new RenderPointCloudsByColorCodedIntensityCmd();
                    break;
                // TrueColor and UnifiedColor share one command, so both modes show the same icon
                // and texts.
                case ColorMode.TrueColor:
                case ColorMode.UnifiedColor:
                    command = new RenderPointCloudsByTrueColor();
                    break;
                case ColorMode.Elevation:
                    command = new RenderPointCloudsByElevationCmd();
                    break;
                // Any other mode throws before Tool is changed, and the exception passes out of
                // Execute or UpdateTool, whichever called this method.
                default:
                    throw new InvalidOperationException("Invalid color mode");
            }

            if (command != null)
            {
                Tool.SharedProps.AppearancesLarge.Appearance.Image =
                    command.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.large).ToBitmap(false);
                Tool.SharedProps.AppearancesSmall.Appearance.Image =
                    command.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small).ToBitmap(false);
                Tool.SharedProps.ToolTipTitle = command.ToolTipTitle;
                Tool.SharedProps.ToolTipTextFormatted = command.ToolTipTextFormatted;
                Tool.SharedProps.Caption = command.ShortCaption;
            }
        }

        public override void Execute(params object[] Parameters)
        {
            // When no value has been stored yet, the mode falls back to RegionColors.
            ColorMode renderMode = (ColorMode)OptionsManager.GetInt("UIManagerOpts:SdeRenderMode", (int)ColorMode.RegionColors);
            
            // A single true bool refreshes the button and returns without touching regions or the
            // option. A single false bool, a null or empty array, or any other argument matches
            // neither branch and reapplies the stored mode.
            if (Parameters != null && Parameters.Length == 1 && Parameters[0] is bool && (bool)Parameters[0] == true)
            {
                this.UpdateCommandAppearance(renderMode);
                return;
            }
            else if (Parameters != null && Parameters.Length == 1 && Parameters[0] is int)
            {
                // The int is cast to ColorMode without a range check and is saved before
                // UpdateCommandAppearance runs. A value that method rejects is therefore already
                // stored when it throws, and later UpdateTool calls read it back.
                renderMode = (ColorMode)(int)Parameters[0];
                OptionsManager.SetValue("UIManagerOpts:SdeRenderMode", (int)Parameters[0]);
                this.UpdateCommandAppearance(renderMode);
            }

            // The option and the icon have already changed by this point, so with scanning
            // workflows disabled the new mode is kept but no region is recolored.
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (!ScanningWorkflows.Enabled(project))
                return;

            WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var segMgr = project.ResolveService<ISegmentationManager>();
            try
            {
                // The pause covers all the region changes below; the finally block resumes the
                // cache even when a step throws.
                worldView.PauseGraphicsCache(true);
                // This begin mark, labelled with Caption, and the end mark after the using block
                // bracket the transaction. The end mark is reached only if the block finishes
                // without throwing.
                project.TransactionManager.AddBeginMark(CommandGranularity.ExecutionPhase, Caption);
                using (var transaction = new TransactMethodCall(project.TransactionCollector))
                {
                    // regions is a deferred LINQ query. The foreach, Count() and ToList() below
                    // each enumerate GlobalSelection.SelectedMembers again, and the later ones do
                    // so after the removals.
                    var regions = GlobalSelection.SelectedMembers(project).OfType<IPointCloudRegion>();
                    ISelectionSetAlgebra regionSelection = GlobalSelection.Items(project);

                    // Previewed regions are matched by serial number; Contains scans this sequence
                    // once for each selected region.
                    IEnumerable<uint> previewedRegions = segMgr.GetPreviewedRegions();
                    foreach (IPointCloudRegion region in regions)
                    {
                        // A selected region whose serial number is not previewed is removed from
                        // the global selection; previewed regions stay selected.
                        if (!previewedRegions.Contains(region.SerialNumber))
                            regionSelection.Remove(region.SerialNumber);
                    }

                    // When any region is selected, only the selection is recolored; with none
                    // selected, the else branch recolors every exposed region in the project's
                    // container.
                    if (regions.Count() > 0)
                    {
                        regions.ToList().ForEach(region =>
                        {
                            region.ColorMode = renderMode;
                        });
                    }
                    else
                    {
                        var exposedRegions = ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>();
                        exposedRegions.ToList().ForEach(region => { region.ColorMode = renderMode; });
                    }

                    // All the color changes above are committed together, here and only here.
                    transaction.Commit();
                }

                project.TransactionManager.AddEndMark(CommandGranularity.ExecutionPhase);

                // The views are refreshed after the end mark so that the new colors are drawn.
                HoopsDisplay.UpdateViewsForSdeRenderingChange();

            }
            finally
            {
                worldView.PauseGraphicsCache(false);
            }
        }

        /// <summary>
        /// Recomputes the button's look from the stored option on every refresh.
        /// UpdateCommandAppearance writes to this command's Tool member, while the enabled flag
        /// below is set on the Tool parameter and is true only while a project is open.
        /// </summary>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            ColorMode renderMode = (ColorMode)OptionsManager.GetInt("UIManagerOpts:SdeRenderMode", (int)ColorMode.RegionColors);
            UpdateCommandAppearance(renderMode);
            if (CurrentProject != null)
                Tool.SharedProps.Enabled = true;
            else
                Tool.SharedProps.Enabled = false;
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // The command is tied to the ScanTools license feature.
                return new Feature[] { Feature.ScanTools };
            }
        }
    }
}
