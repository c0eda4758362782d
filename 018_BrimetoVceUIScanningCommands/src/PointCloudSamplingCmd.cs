/*
 * Opens a panel for sampling point cloud regions and builds a new, smaller region from the chosen
 * ones, either by random sampling capped at a point count or by spatial sampling at a resolution.
 * Both public creators feed one private routine, which picks the policy by whether the resolution
 * is NaN and names the result after the policy and its parameter. It runs the work inside nested
 * user-action and atomic transaction marks while the graphics cache is paused. On success, when
 * the active view has a view filter, the new region is shown and the other snappable regions are
 * hidden; a null result or an exception shows an error box instead.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using BrimetoOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command, Guid("047353F1-0A4B-4304-B22C-FDA19D891C24")]
    public class PointCloudSamplingCmd : ScanningCommand, ICommandIconExtension, ILicense
    {
        public PointCloudSamplingCmd()
        {
            IsExclusive = true;
        }

        /// <summary>
        /// Created on the first Execute and reused afterwards; until then it is null, so CommandUI
        /// returns null.
        /// </summary>
        PointCloudSamplingCmdUI _pointCloudSamplingCmdUI;
        public override ContainerControl CommandUI
        {
            get { return _pointCloudSamplingCmdUI; }
        }

        public override string Key => ToolNames.PointCloudSamplingCmd;

        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + "_Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Tools; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_CommandName", true); }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }

        public override string HelpTopic
        {
            get { return Key + "_HelpTopic"; }
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is built once with this command passed to it, then the base command shows
            // it.
            if (_pointCloudSamplingCmdUI == null)
            {
                _pointCloudSamplingCmdUI = new PointCloudSamplingCmdUI(this);
            }
            base.ShowCommand();
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Reports an empty-result error; it is used when sampling returned no region without
        /// throwing.
        /// </summary>
        private void PostMessage()
        {
            var caption = StrongTypedStringTable.PointCloudSamplingCmdUI_Error_EmptyCloud;
            var button = StrongTypedStringTable.PointCloudSamplingCmdUI_Failed;

            VceMessageBox.Show(caption, button, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Make all nonselected regions invisible; 
        /// </summary>
        /// <param name="resultRegion"></param>
        private void TurnNoneSelectedRegionsInvisible(IPointCloudRegion resultRegion)
        {
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var regionContainer = ExposedPointCloudRegionContainer.GetInstance(project);

            var worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as IWorldView;

            //get the view filter
            if (BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is IUseViewFilter activeView)
            {
                // Nothing changes unless the active view has a view filter that the world view
                // resolves to a rendering filter provider.
                if (worldView[activeView.ViewFilter] is IRenderingFilterProvider viewFilter)
                {
                    //use the filter
                    var getters = new GraphicalEntityFilterFieldGetters(viewFilter);

                    foreach (PointCloudRegion region in regionContainer)
                    {
                        // Regions the filter marks as not snappable are left as they are, whatever
                        // their visibility.
                        if (!Convert.ToBoolean(getters.Snappable(region)))
                        {
                            continue;
                        }

                        var isVisible = Convert.ToBoolean(getters.Visible(region));

                        // Only regions in the wrong state are toggled: a visible region other than
                        // the result is hidden, and a hidden result is shown. For example, a
                        // hidden result with two visible others gives three toggles.
                        if ((isVisible && region != resultRegion) || (!isVisible && region == resultRegion))
                        {
                            var cmd = new ToggleVisibilityCmd();
                            // Marked with sub-step granularity; it runs while the caller's
                            // user-action mark is still open.
                            cmd.IsSubStepCommandGranularity = true;
                            cmd.Execute(region);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Create sampled region based on randomly or spatially sampled policy
        /// </summary>
        /// <param name="selectedPointCloudRegions"></param>
        /// <param name="name">The name of the region</param>
        /// <param name="maxPoints">>The maximum point amount allowed in the result region</param>
        /// <param name="resolution">This is the resolution(in meter) if uing the spatially policy. For randomly policy this is always NaN</param>
        /// <returns>The newly calculated point cloud region</returns>
        private IExposedPointCloudRegion CreateSampledRegion_private(IEnumerable<IExposedPointCloudRegion> selectedPointCloudRegions, string name, long maxPoints,
            double resolution = double.NaN)
        {
            IExposedPointCloudRegion resultExposedPointCloudRegion = null;
            
            var proj = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            IPointCloudDatabase workflow;

            // Without a point cloud database for the project this returns null before any mark is
            // added, the cache is paused or an error is shown.
            if (!ScanningWorkflows.Try(proj, out workflow))
            {
                return resultExposedPointCloudRegion;
            }

            var worldView = proj.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

            using (new PostWaitCursor())
            {
                try
                {
                    // The process may be time consuming, so it is a bad idea to refresh
                    // GC each time a new display node is added.
                    worldView.PauseGraphicsCache(true);

                    // The user-action mark wraps the atomic one, and they are closed in reverse
                    // order below; the catch block closes whichever ones are still open.
                    proj.TransactionManager.AddBeginMark(CommandGranularity.UserAction, Caption);
                    proj.TransactionManager.AddBeginMark(CommandGranularity.AtomicTransaction, Caption);

                    // Collected changes are committed only when sampling returns without throwing,
                    // because an exception leaves this block before Commit.
                    using (var transactMethodCall = new TransactMethodCall(proj.TransactionCollector))
                    {
                        var regionContainer = ExposedPointCloudRegionContainer.GetInstance(proj);

                        using (var progressbarmanger = new CYRAREX_ProgressBarManager(StrongTypedStringTable.PointCloudSamplingCmdUI_Progress, string.Empty))
                        {
                            if (double.IsNaN(resolution)) //this is randomly policy
                            {
                                // Random policy: the ratio is the fraction of all input points
                                // kept, capped at 1. For example, maxPoints 2,000,000 over
                                // 8,000,000 points gives 0.25. Fewer points than maxPoints, or a
                                // total of zero, gives 1, which also avoids dividing by zero.
                                var totalPoints = selectedPointCloudRegions.Sum(r => r.Integration.PointCount);

                                var ratio = totalPoints < 1 ? (1.0f) : Math.Min((double)maxPoints / totalPoints, 1.0f);

                                string popount = string.Empty;

                                // If the project's numeric formatter throws, the percentage is
                                // formatted with up to two decimals instead, for example 33.333
                                // becomes 33.33.
                                try
                                {
                                    popount = proj.Units.Numeric.Format(ratio * 100);
                                }
                                catch
                                {
                                    var foramponlyString = ratio * 100;
                                    popount = foramponlyString.ToString("0.##");
                                }

                                // For example, name Scan with a ratio formatted as 25 gives
                                // Scan_randomly_25%, which is then made unique among the existing
                                // region names.
                                name = name + "_randomly_" + popount + "%";

                                name = regionContainer.MakeUniqueRegionName(name);

                                // The updater comes from the static progress bar manager, so
                                // progress appears in the bar opened by the enclosing using block.
                                resultExposedPointCloudRegion =
                                    regionContainer.PrimeIntegration.CreateRandomlySampledRegion(selectedPointCloudRegions, name, maxPoints, false, CYRAREX_ProgressBarManager.GetProgressUpdater());
                            }
                            else
                            {
                                // Spatial policy: the resolution is formatted with the project's
                                // linear units and appended after Scan_spatially_ style naming,
                                // then made unique.
                                name = name + "_spatially_" + proj.Units.Linear.Format(resolution);

                                name = regionContainer.MakeUniqueRegionName(name);

                                resultExposedPointCloudRegion =
                                    regionContainer.PrimeIntegration.CreateSpatiallySampledRegion(selectedPointCloudRegions, name, maxPoints, resolution, false, CYRAREX_ProgressBarManager.GetProgressUpdater());
                            }
                        }

                        transactMethodCall.Commit();
                    }

                    // The atomic mark is closed before the result is checked, so the visibility
                    // toggles fall only under the still-open user-action mark.
                    proj.TransactionManager.AddEndMark(CommandGranularity.AtomicTransaction);

                    if (resultExposedPointCloudRegion == null)
                    {
                        PostMessage();
                    }
                    else
                    {
                        TurnNoneSelectedRegionsInvisible(resultExposedPointCloudRegion);
                    }

                    proj.TransactionManager.AddEndMark(CommandGranularity.UserAction);
                }
                catch (Exception ex)
                {
                    // close the marks still open: the atomic one is open while no region was sampled
                    if (resultExposedPointCloudRegion == null)
                        proj.TransactionManager.AddEndMark(CommandGranularity.AtomicTransaction);
                    proj.TransactionManager.AddEndMark(CommandGranularity.UserAction);

                    var caption = StrongTypedStringTable.PointCloudSamplingCmdUI_Error_EmptyCloud;
                    // The exception text replaces the default empty-cloud message whenever it is
                    // non-empty.
                    if (ex.Message.Length > 0) caption = ex.Message;
                    var button = StrongTypedStringTable.PointCloudSamplingCmdUI_Failed;

                    VceMessageBox.Show(caption, button, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs on success and on failure alike: the global selection is cleared and
                    // the graphics caching paused above is resumed.
                    GlobalSelection.Clear();
                    worldView.PauseGraphicsCache(false);
                }
            }

            return resultExposedPointCloudRegion;
        }

        /// <summary>
        /// Spatial sampling at the given resolution, still limited to maxPoints; passing NaN as the
        /// resolution makes it take the random path instead.
        /// </summary>
        public IExposedPointCloudRegion CreateSpatiallySampledRegion(IEnumerable<IExposedPointCloudRegion> selectedPointCloudRegions, string name, long maxPoints, double resolution)
        {
            return CreateSampledRegion_private(selectedPointCloudRegions, name, maxPoints, resolution);
        }

        /// <summary>
        /// The resolution stays at its NaN default, which selects the random policy.
        /// </summary>
        public IExposedPointCloudRegion CreateRandomlySampledRegion(IEnumerable<IExposedPointCloudRegion> selectedPointCloudRegions, string name, long maxPoints)
        {
            return CreateSampledRegion_private(selectedPointCloudRegions, name, maxPoints);
        }

        public override Feature[] LicenseCodes => new[]{Feature.None};
    }
}
