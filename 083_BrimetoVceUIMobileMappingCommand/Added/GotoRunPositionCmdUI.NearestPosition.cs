// Part of the part's GotoRunPositionCmdUI (src/MxdbCommands/GotoRunPositionCmdUI.cs), the members its callers use:
// a pick in a plan view while the command runs finds the nearest trajectory position of the selected runs or trajectory
// versions (of every run when none is selected) within MaxToleranceInPixels of the pick, and shows it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.HoopsControls;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
  public partial class GotoRunPositionCmdUI
  {
    /// <summary>
    /// The pick in a plan view: a picked camera marker counts as its position.
    /// </summary>
    private void GestureMouseDown(IViewSupportsCursor Sender, IMouseEventArgsAdapter Args)
    {
      if (!m_OurCommandIsRunning || !(Sender is HoopsPlanView))
      {
        return;
      }

      Point3D picked = Sender.TransformScreenToWorld(new Point3D(Args.X, Args.Y, 0));
      Point3D edge = Sender.TransformScreenToWorld(new Point3D(Args.X + MaxToleranceInPixels, Args.Y, 0));
      double tolerance = Point3D.Distance2D(picked, edge);
      if (Sender.GetSnapPoint(out Point3D snap, out SnapMode mode, out uint snappedTo) && IsPoint(snappedTo))
      {
        picked = snap;
      }

      NearestPosInfo nearest = FindNearestPosition(picked, tolerance);
      if (nearest == null)
      {
        m_SelectedPoint = Point3D.Undefined;
        txtX.Text = m_InitialXText;
        txtY.Text = txtZ.Text = string.Empty;
        return;
      }

      m_SelectedPoint = nearest.ClosestPoint;
      txtX.Text = m_SelectedPoint.X.ToString("0.000", CultureInfo.CurrentCulture);
      txtY.Text = m_SelectedPoint.Y.ToString("0.000", CultureInfo.CurrentCulture);
      txtZ.Text = double.IsNaN(m_SelectedPoint.Z) ? string.Empty : m_SelectedPoint.Z.ToString("0.000", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// The trajectory position nearest the point (in plan) within the tolerance, or null.
    /// </summary>
    private NearestPosInfo FindNearestPosition(Point3D point, double tolerance)
    {
      NearestPosInfo nearest = null;
      foreach (TrajectoryVersion version in CandidateTrajectories())
      {
        foreach (Point3D position in version.LineGeometry.Point3Ds())
        {
          double distance = Point3D.Distance2D(point, position);
          if (distance <= tolerance && (nearest == null || distance < nearest.DistanceToClosestPoint))
          {
            nearest = new NearestPosInfo { TrajectoryVersion = version, ClosestPoint = position, DistanceToClosestPoint = distance };
          }
        }
      }
      return nearest;
    }

    /// <summary>
    /// The selected trajectory versions and the active ones of the selected runs; with none selected, those of every visible run.
    /// </summary>
    private IEnumerable<TrajectoryVersion> CandidateTrajectories()
    {
      List<TrajectoryVersion> selected = new List<TrajectoryVersion>();
      foreach (object member in GlobalSelection.SelectedMembers(m_VceProject))
      {
        if (member is TrajectoryVersion version)
          selected.Add(version);
        else if (member is MobileMappingRun2 run && run.ActiveTrajectoryVersion != null)
          selected.Add(run.ActiveTrajectoryVersion);
      }
      if (selected.Count > 0)
        return selected;

      return m_container.OfType<MobileMappingMission>().SelectMany(m => m.Runs)
        .Where(r => r.Visible && r.ActiveTrajectoryVersion != null).Select(r => r.ActiveTrajectoryVersion);
    }
  }
}
