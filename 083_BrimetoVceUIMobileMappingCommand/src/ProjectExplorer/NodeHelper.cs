/*
 * Keeps explorer check boxes and the visibility of mobile mapping entities in step.
 * MarkAllChildrenCheckBoxes copies a box's state down the tree recursively, and GetParentCheckBox
 * finds the box one item up. BackwardForwardAutoCheck applies parent propagation first and child
 * marking second. The Toggle methods set Visible and refresh down the mission, run, trajectory and
 * scan chain, descending only while refreshGraphics is true. ToggleRelatedEntity instead sends the
 * check state to a command, and the static PropagateForChildren flag it reads is shared by all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.ExceptionHandling;
using Brimeto.Vce.Scanning.ScanningView;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.UIManager;

using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
  public static partial class NodeHelper
  {
    /// <summary>
    /// Null means ToggleRelatedEntity propagates to children; a value overrides that for every
    /// later call until reset.
    /// </summary>
    public static bool? PropagateForChildren;

    internal static void MarkAllChildrenCheckBoxes(ExplorerCheckbox parent)
    {
      IExplorerItem parent1 = parent.Parent as IExplorerItem;
      if (parent1 == null)
        return;
      // Each recursion level expands its item, so marking a deep tree expands the whole subtree
      // below the box.
      if (!parent1.Expanded)
        parent1.Expanded = true;
      // Only children exposing an ExplorerCheckbox as their ToggleSwitch take part; other children
      // are skipped.
      IEnumerable<ExplorerCheckbox> explorerCheckboxes1 = parent1.Items == null ? (IEnumerable<ExplorerCheckbox>) null : parent1.Items.OfType<IHaveProjectTreeControls>().Select<IHaveProjectTreeControls, IProjectTreeControl>((Func<IHaveProjectTreeControls, IProjectTreeControl>) (i => i.ToggleSwitch)).OfType<ExplorerCheckbox>();
      if (explorerCheckboxes1 == null)
        return;
      foreach (ExplorerCheckbox child in explorerCheckboxes1)
      {
        if (child != null)
        {
          ((ExplorerUICheckBoxAdapter) child.ControlAdapter).IsChecked = ((ExplorerUICheckBoxAdapter) parent.ControlAdapter).IsChecked;
          NodeHelper.MarkAllChildrenCheckBoxes(child);
        }
      }
    }

    internal static ExplorerCheckbox GetParentCheckBox(ExplorerCheckbox toggle)
    {
      // The box's Parent is its own item, and that item's Parent holds the box returned; a missing
      // level or a non-checkbox switch gives null.
      if (!(toggle.Parent is IExplorerItem parent))
        return (ExplorerCheckbox) null;
      return !(parent.Parent is IHaveProjectTreeControls parent1) ? (ExplorerCheckbox) null : parent1.ToggleSwitch as ExplorerCheckbox;
    }

    internal static void BackwardForwardAutoCheck(ExplorerCheckbox items)
    {
      // Parents are updated before children are marked.
      NodeHelper.PropogateChecksForAllParentNodes(items);
      NodeHelper.MarkAllChildrenCheckBoxes(items);
    }

    internal static void ToggleMissionAndChildren(
      MobileMappingBatchMission mission,
      bool visible,
      bool refreshGraphics)
    {
      // With refreshGraphics false only the mission itself changes and its runs are left as they
      // were.
      mission.Visible = visible;
      mission.Refresh();
      foreach (MobileMappingBatchRun2 run2s in mission.OfType<MobileMappingBatchRun2>())
      {
        if (refreshGraphics)
          NodeHelper.ToggleRunChildren(run2s, visible, true);
      }
    }

    internal static void ToggleRunChildren(MobileMappingBatchRun2 run, bool visible, bool refreshGraphics)
    {
      // Changes only the batch run itself; nothing below it is toggled.
      run.Visible = visible;
      run.Refresh();
    }

    internal static void ToggleMissionAndChildren(MobileMappingMission mission, bool visible, bool refreshGraphics)
    {
      mission.Visible = visible;
      mission.Refresh();
      foreach (MobileMappingRun2 run2s in mission.OfType<MobileMappingRun2>())
      {
        if (refreshGraphics)
          NodeHelper.ToggleRunChildren(run2s, visible, true);
      }
    }

    internal static void ToggleRunChildren(MobileMappingRun2 run, bool visible, bool refreshGraphics)
    {
      // Trajectory versions are looked up in the run's containing mission and matched by run
      // serial number.
      IEnumerable<TrajectoryVersion> version = run.ContainingMission.OfType<TrajectoryVersion>().Where<TrajectoryVersion>((Func<TrajectoryVersion, bool>) (i => i.Run != null && (long) i.Run.SerialNumber == (long) run.SerialNumber));
      // Showing affects only the active versions, while hiding affects all: with three versions
      // and one active, showing makes one visible and hiding hides all three.
      if (visible)
        version = version.Where<TrajectoryVersion>((Func<TrajectoryVersion, bool>) (i => i.IsActiveForRelatedRun));
      run.Visible = visible;
      run.Refresh();
      foreach (TrajectoryVersion trajectory in version)
      {
        if (refreshGraphics)
          NodeHelper.ToggleTrajectoryChildren(trajectory, visible, true);
      }
    }

    internal static void ToggleTrajectoryChildren(TrajectoryVersion trajectory, bool visible, bool refreshGraphics)
    {
      trajectory.Visible = visible;
      trajectory.MarkGraphicsDirty();
      // The trajectory is always updated and marked dirty; its generated scans follow only when
      // refreshGraphics is true.
      if (!refreshGraphics)
        return;
      foreach (GeneratedScan generatedScan in trajectory.GeneratedScans)
        generatedScan.Visible = visible;
    }

    internal static void ToggleRelatedEntity(ExplorerCheckbox toggle, uint takeoffSequenceNumber)
    {
      // A disabled or indeterminate box sends nothing.
      if (!toggle.ControlAdapter.IsEnabled)
        return;
      bool? isChecked = ((ExplorerUICheckBoxAdapter) toggle.ControlAdapter).IsChecked;
      if (!isChecked.HasValue)
        return;
      bool visible = false;
      bool forChildren = true;
      // The command gets the takeoff number, the checked state, the children flag and a visible
      // argument that is always false.
      if (NodeHelper.PropagateForChildren.HasValue)
        forChildren = NodeHelper.PropagateForChildren.Value;
      ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("TogglePropagateToRelatedEntity", (object) takeoffSequenceNumber, (object) isChecked.Value, (object) forChildren, (object) visible);
    }
  }
}
