using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;

[CommandAttribute]
[Guid("247D985F-8D0E-40E8-AA39-E4D0655B4AB5")]
public class ViewVersionedTrajectoryCmd : CommandBase, ICommandIconExtension
{
    private Project project;
    private TrajectoryVersion trajectoryVersion;
    private List<MobileMappingRun2> runs;

    /// <summary>
    /// Return the unique command key
    /// The command should not be hard coded in the menu or toolbar but created through file snap-in <see cref="MenuComponent" /> and
    /// <see cref="ToolComponent" />
    /// </summary>
    public override string Key => "Traceability.ViewVersionedTrajectoryCmd";

    /// <summary>
    /// Command Caption used in Menu and Tools
    /// Implements <see cref="CommandBase.Caption" />
    /// </summary>
    public override string Caption => StrongTable.ViewVersionedTrajectory_Caption;

    public override string Category => ToolCategoryStrings.View;

    /// <summary>
    /// The command name must match the command in the Resource\VCEUICommands.xml for UI creation from file,
    /// i.e. cmd://Brimeto.Vce.UI.Actions/Project/Open
    /// </summary>
    public override string CommandName => StrongTable.ViewVersionedTrajectory_CommandName;

    /// <summary>
    /// 16x16 icon for the command
    /// Implements <see cref="CommandBase.ImageSmall" />
    /// </summary>
    public override IRasterBitmap ImageSmall => GetCommandImage(null, false);

    /// <summary>
    /// Link to help topic, by default the role decides which help file to use
    /// a rule of thumb is to use the command name + the id of the command.
    /// </summary>
    public override string HelpTopic => "VceUiHelp_Traceability_ViewVersionedTrajectory";

    /// <summary>
    /// Toggles the visibility of a trajectory version and of the selected trajectory versions.
    /// </summary>
    /// <param name="Parameters">
    /// Optional first parameter: the serial number of the trajectory version to toggle.
    /// Implements <see cref="CommandBase.Execute" />
    /// </param>
    public override void Execute(params object[] Parameters)
    {
        try
        {
            // Set local variable to current project
            project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            runs = new List<MobileMappingRun2>();

            if (project == null)
            {
                return;
            }

            uint trajectoryVersionSerial = (Parameters == null || Parameters.Length == 0) ? 0u : (uint)Parameters[0];

            trajectoryVersion = (trajectoryVersionSerial > 0u) ? project.Concordance[trajectoryVersionSerial] as TrajectoryVersion : null;

            var anyMissionsAreVisible = MobileMappingContainer.GetUniqueInstance(project).OfType<MobileMappingMission>()
                .Any(mission => mission.OfType<MobileMappingRun2>().Any(run => run.Visible));

            var viewContainer = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            if (viewContainer == null)
            {
                throw new NotSupportedException("Could not locate WorldView container.");
            }
            if (!anyMissionsAreVisible)
            {
                // Pause the graphics cache while we update.
                viewContainer.PauseGraphicsCache(true);
            }

            project.TransactionManager.AddBeginMark(CommandGranularity.Command, Caption);
            using (var tc = new TransactMethodCall(project.TransactionManager))
            {
                if (trajectoryVersion != null)
                {
                    // Display the old version of trajectory
                    var oldtVisible = trajectoryVersion.Visible;
                    NodeHelper.PropagateForChildren = false;
                    trajectoryVersion.Visible = !oldtVisible;
                    NodeHelper.PropagateForChildren = null;
                    trajectoryVersion.MarkGraphicsDirty();
                }
                foreach (var trajectory in GlobalSelection.SelectedMembers(project).OfType<TrajectoryVersion>())
                {
                    var tVisible = trajectory.Visible;
                    NodeHelper.PropagateForChildren = false;
                    trajectory.Visible = !tVisible;
                    NodeHelper.PropagateForChildren = null;
                    trajectory.MarkGraphicsDirty();
                }
                tc.Commit();
            }
            project.TransactionManager.AddEndMark(CommandGranularity.Command);
            if (!anyMissionsAreVisible)
            {
                // Release the paused graphics cache.
                viewContainer.PauseGraphicsCache(false);
            }
        }
        catch (Exception ex)
        {
            if (ex is CoordinateSystemDefinition.OutOfBoundsException)
            {
                VceMessageBox.ShowError(StringTable.ViewMissionTrajectoryCmd_OutOfBoundsException);
            }
            else
            {
                throw;
            }
        }
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
        Tool.SharedProps.Enabled = CurrentProject != null;
    }

    private void UpdateScanTypeVisibility(TrajectoryVersion trajectory, bool visible)
    {
        if (trajectory == null)
        {
            return;
        }
        var prj = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
        var list = new List<Guid>();
        bool visibilityChanged = false;
        foreach (var item in RawDataContainer.ProvideRawDataContainer(prj).RawDataBlocks)
        {
            foreach (var o in item.AllObjects)
            {
                var rDTotalStation = o as RDTotalStation;
                if (rDTotalStation != null && rDTotalStation.Scans.Count() != 0)
                {
                    foreach (var scan in rDTotalStation.Scans)
                    {
                        var stationPp = scan as PointCloudScan;
                        if (stationPp != null && trajectory.GeneratedScans.Any(generatedScan => generatedScan.ContainsPointCloudScan(stationPp)))
                        {
                            list.Add(stationPp.ImitationTypeGuid);
                        }
                    }
                }
            }
        }
        var viewFilterCollection = (ViewFilterCollection)prj.GetMemberContainer(MandatoryContainers.IViewFilter);
        var imitationEntityTypeCollection = (ImitationEntityTypeCollection)prj.GetMemberContainer(MandatoryContainers.ImitationEntityType);
        foreach (var imitationTypeGuid in list)
        {
            var imitationEntityType = imitationEntityTypeCollection.Lookup(imitationTypeGuid);
            if (imitationEntityType == null)
            {
                continue;
            }
            foreach (IViewFilter viewFilter in viewFilterCollection)
            {
                if (viewFilter != null && !viewFilter.IsReadOnly)
                {
                    var iTypeBasedRendering = viewFilter.ImitationTypeOverrides[((IUnique)imitationEntityType).SerialNumber] ?? viewFilter.ImitationTypeOverrides.Add(((IUnique)imitationEntityType).SerialNumber);
                    if (iTypeBasedRendering.Visible != visible)
                    {
                        iTypeBasedRendering.Visible = visible;
                        visibilityChanged = true;
                    }
                }
            }
        }
        if (!visibilityChanged)
        {
            return;
        }
        var isExclusive = base.IsExclusive;
        if (isExclusive)
        {
            base.IsExclusive = false;
        }
        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Project", false);
        if (isExclusive)
        {
            base.IsExclusive = true;
        }
    }
}
