/*
 * Turns the current point cloud selection into a new named region. Execute gathers selected
 * regions that have points, adds regions the segmentation manager is previewing, and picks a
 * unique default name; unless the parameters contain "BATCH", the user can change that name or
 * cancel. It then pauses the world view graphics cache, creates the region inside a transaction,
 * and afterwards clears the selection and resumes the cache. UpdateTool enables the command only
 * while scanning workflows are enabled and a point cloud region is selected.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command]
    [Guid("DE79FB34-F8E5-4363-A44A-F4E09997D46C")]
    public class CreateRegionCmd : ScanningCommand, Brimeto.Sdk.UI.ICommandIconExtension, ILicense
    {
        public CreateRegionCmd()
        {
            // Set because UpdateTool's result depends on what is currently selected.
            UpdateToolOnSelection = true;
        }

        public override string Key
        {
            get { return "{09B38A69-IDC8-49FD-BCA9-B30C007553E6}"; }
        }

        public override string Caption
        {
            get
            {
                // Caption and CommandName are resource strings looked up with Key plus a suffix,
                // here Key followed by " Caption".
                return AssemblyContext.GetResourceString(Key + " Caption", true);
            }
        }

        public override string Category
        {
            get { return Brimeto.Sdk.UI.ToolCategoryStrings.Hidden; }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + " CommandName", true);
            }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, Brimeto.Sdk.UI.IconSize.small);
            }
        }

        public override string HelpTopic
        {
            get { return "Brimeto Business Center:Extract Point Cloud Subset"; }
        }

        /// <summary>
        /// batchMode becomes true if any string parameter equals "BATCH" exactly, compared
        /// ordinally and so case-sensitive. Non-string parameters are ignored, and a null array
        /// leaves batchMode false.
        /// </summary>
        private void ProcessParameters(object[] parameters, out bool batchMode)
        {
            batchMode = false;

            if (parameters == null)
                return;

            foreach (object param in parameters)
            {
                if (!(param is String))
                    continue;

                if ((string.CompareOrdinal((string)param, "BATCH") == 0))
                    batchMode = true;
            }
        }

        public override void Execute(params object[] Parameters)
        {
            ProcessParameters(Parameters, out bool batchMode);
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // When scanning workflows are not enabled, the command returns without any message.
            if (!Brimeto.Vce.Data.Scanning.ScanningWorkflows.Enabled(project))
                return;

            ISegmentationManager sm = project.ResolveService<ISegmentationManager>();
            // Only exposed regions with a nonzero point count are kept, so empty regions never
            // reach TryCreateRegion.
            var selectedItems = Brimeto.Vce.Core.GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<IExposedPointCloudRegion>()
                .Where(pcr => ((IPointCloudRegion)pcr).Integration.PointCount > 0)
                .ToList();

            // Previewed regions are merged into the list. An id that Lookup does not resolve, a
            // region already in the list, and a region with no points are all skipped.
            foreach (uint selectedCloudRegionId in sm.GetPreviewedRegions())
            {
                var selectedCloudRegion = (IExposedPointCloudRegion)project.Concordance.Lookup(selectedCloudRegionId);
                if (selectedCloudRegion != null)
                {
                    if (!selectedItems.Contains(selectedCloudRegion) && ((IPointCloudRegion)selectedCloudRegion).Integration.PointCount != 0)
                    {
                        selectedItems.Add(selectedCloudRegion);
                    }
                }
            }

            if (selectedItems.Count == 0)
            {
                // Point cloud region not selected
                return;
            }

            // The resource default is only a base name; MakeUniqueRegionName turns it into a name
            // the region container does not already use.
            var regionName = AssemblyContext.GetResourceString(Key + " DefaultRegionName", true);

            String baseRegionName = regionName;
            var regionContainer = ExposedPointCloudRegionContainer.GetInstance(project);
            regionName = regionContainer.MakeUniqueRegionName(baseRegionName);

            // In batch mode the unique default name is used without asking. Otherwise any result
            // other than OK returns before anything is created, and an edited name replaces the
            // default.
            if (!batchMode)
            {
                using (var nameSelector = new ScanRegionNameForm { RegionName = regionName })
                {
                    if (nameSelector.ShowDialog(BrimetoOffice.TheOffice.MainWindow.Form) != DialogResult.OK)
                        return;

                    if (nameSelector.RegionName != regionName)
                    {
                        regionName = nameSelector.RegionName;
                    }
                }
            }

            // Turn off VCE view updates so that new point cloud composite tiles are not created.
            var vceView = (Vce.Core.Components.WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldViews);
            // If no world view container is found, no region is created and nothing is reported.
            if (vceView != null)
            {
                vceView.PauseGraphicsCache(true);

                using (new Brimeto.Vce.UI.Controls.PostWaitCursor())
                {
                    try
                    {
                        // The begin mark opens the undo step that the end mark below closes. If
                        // TryCreateRegion throws, Commit and the end mark are both skipped and the
                        // exception is rethrown.
                        project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.BasedOnMethodCalls, Caption);
                        using (var transactMethodCall = new Vce.Core.TransactMethodCall(project.TransactionCollector))
                        {
                            regionContainer.PrimeIntegration.TryCreateRegion(selectedItems, regionName, null);
                            transactMethodCall.Commit();
                        }

                        // Required to ensure point selection has updated after change above
                        System.Threading.Thread.Sleep(100);

                        project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.BasedOnMethodCalls);
                    }
                    catch (Exception e)
                    {
                        _ = e.Message;
                        throw;
                    }
                    finally
                    {
                        // Give back control of behaviour for selecting the extracted model.
                        Vce.Core.GlobalSelection.Clear();
                        // Runs on every path, so the cache paused above is always resumed even
                        // when creation fails.
                        vceView.PauseGraphicsCache(false);
                    }
                }
            }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The tool is enabled as soon as any selected member is a PointCloudRegion. Unlike
            // Execute, this check ignores point counts and previewed regions.
            if (CurrentProject != null)
            {
                if (Brimeto.Vce.Data.Scanning.ScanningWorkflows.Enabled(CurrentProject.VceCoreProject))
                {
                    foreach (var itm in Brimeto.Vce.Core.GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject))
                    {
                        if (itm is Brimeto.Vce.Data.Scanning.PointCloudRegion)
                        {
                            Tool.SharedProps.Enabled = true;
                            return;
                        }
                    }
                }
            }

            // Disable command when no point cloud region is selected.
            Tool.SharedProps.Enabled = false;
        }


        public override Feature[] LicenseCodes
        {
            // A single licensed feature gates this command.
            get { return new[] { Feature.ZFieldWorkflows }; }
        }
    }
}
