// Part of the part's NodeHelper (src/ProjectExplorer/NodeHelper.cs), the members its callers use: a parent node's
// check box follows its children's, and a mission member's visibility is toggled with its children and parents.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
  public static partial class NodeHelper
  {
    /// <summary>Each parent's box becomes checked when all its children's are, unchecked when none is, undecided else.</summary>
    internal static void PropogateChecksForAllParentNodes(ExplorerCheckbox toggle)
    {
      ExplorerCheckbox parentBox = GetParentCheckBox(toggle);
      if (parentBox == null || !(((IExplorerItem) toggle.Parent).Parent is IExplorerItem parentItem))
        return;
      List<bool?> states = parentItem.Items.OfType<IHaveProjectTreeControls>()
        .Select(i => i.ToggleSwitch).OfType<ExplorerCheckbox>()
        .Select(b => ((ExplorerUICheckBoxAdapter) b.ControlAdapter).IsChecked).ToList();
      ((ExplorerUICheckBoxAdapter) parentBox.ControlAdapter).IsChecked =
        states.All(s => s == true) ? true : states.All(s => s == false) ? (bool?) false : null;
      PropogateChecksForAllParentNodes(parentBox);
    }

    /// <summary>Shows or hides a mission, run or trajectory (with its children when asked); shown, it shows its parents when asked.</summary>
    internal static void ToggleMissionMemberVisibility(IMobileMappingMissionMember member, bool visible, bool propagateForChildren, bool propagateForParent)
    {
      switch (member)
      {
        case MobileMappingMission mission:
          ToggleMissionAndChildren(mission, visible, propagateForChildren);
          break;
        case MobileMappingRun2 run:
          ToggleRunChildren(run, visible, propagateForChildren);
          if (visible && propagateForParent && run.ContainingMission != null && !run.ContainingMission.Visible)
          {
            run.ContainingMission.Visible = true;
            run.ContainingMission.Refresh();
          }
          break;
      }
      if (member is TrajectoryVersion trajectory)
      {
        ToggleTrajectoryChildren(trajectory, visible, propagateForChildren);
        if (visible && propagateForParent && trajectory.Run != null)
          ToggleMissionMemberVisibility(trajectory.Run, true, false, true);
      }
    }

    /// <summary>Shows or hides a batch mission or run (with its children when asked); a shown run shows its mission when asked.</summary>
    internal static void ToggleMissionMemberVisibility(IMobileMappingBatchMissionMember member, bool visible, bool propagateForChildren, bool propagateForParent)
    {
      if (member is MobileMappingBatchMission mission)
        ToggleMissionAndChildren(mission, visible, propagateForChildren);
      if (!(member is MobileMappingBatchRun2 run))
        return;
      ToggleRunChildren(run, visible, propagateForChildren);
      if (visible && propagateForParent && run.ContainingMission != null && !run.ContainingMission.Visible)
      {
        run.ContainingMission.Visible = true;
        run.ContainingMission.Refresh();
      }
    }
  }
}
