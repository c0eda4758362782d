/*
 * Validates the report form and splits a boundary into closed regions. CheckOutputBoundary,
 * CheckAlignment and CheckDetectionSettings clear their markers on statusProvider, then return
 * true after setting an error on the offending control, or false when the input can be used.
 * CheckReportSettings instead compares the stored detection station range with the current form
 * and asks the user whether to go on when they differ. ExtractPolySegments stations a boundary,
 * collects where it crosses itself, orders those stations with SortIntersections and cuts the
 * boundary into regions with GetRegionPoints and RemoveDuplicateAdjunctPoints, keeping regions
 * whose winding matches the requested direction. Traverse shifts a two-point segment sideways.
 */
using GARTEBEX.ViewModel.Helpers;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Intersections = Brimeto.Vce.Interfaces.Client.Intersections; using RowEnumerator = System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridRow>.Enumerator;
namespace GARTEBEX.UI.Commands
{
  public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
  {
    /// <summary>
    /// Returns true on error. It returns false as soon as one row whose first named cell holds true
    /// has a string in its second named cell that standardSettings accepts through
    /// OutputToleranceMatch.IsMatch; an empty grid or no such row sets an error.
    /// </summary>
    private bool CheckOutputBoundary()
    {
      object toleranceValue = null;
      // Clears any earlier error so a passing check leaves no stale marker on the grid.
      this.statusProvider.SetError(secondGrid, string.Empty);
      if (secondGrid.Rows.Count == 0)
      {
        this.statusProvider.SetError(secondGrid, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoBoundaryEntered);
        return true;
      }
      RowEnumerator enumerator = secondGrid.Rows.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          UltraGridRow current = enumerator.Current;
          OutputToleranceMatch toleranceMatch = new OutputToleranceMatch();
          // The cell value is cast straight to bool, so each row must hold a boolean here.
          if ((bool)current.Cells["TSAA.CSSE+R+``r+efr+e_``D``JS0+AM+BH_441"].Value)
          {
            toleranceValue = current.Cells["TSAA.CSSE+R+``r+efr+e_``D``JS0+AM+BH_461"].Value;
            // A value that isn't a string becomes null and the row is skipped.
            toleranceMatch.tolerance = toleranceValue as string;
            if (toleranceMatch.tolerance != null)
            {
              if (this.standardSettings.Exists(new Predicate<StandardSetting>(toleranceMatch.IsMatch)))
                return false;
            }
          }
        }
      }
      finally
      {
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
          disposable.Dispose();
      }
      this.statusProvider.SetError(secondGrid, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_SelectOutputBoundary);
      return true;
    }

    /// <summary>
    /// Checks run only when the station range box is ticked, and the first failure marks its
    /// control and returns true. Equal start and end stations pass, because only end &lt; start is
    /// rejected.
    /// </summary>
    private bool CheckAlignment()
    {
      this.statusProvider.SetError(alignmentPicker, string.Empty);
      this.statusProvider.SetError(endStationEdit, string.Empty);
      this.statusProvider.SetError(startStationEdit, string.Empty);
      if (this.stationRangeCheckBox.Checked)
      {
        ProfileView profileView = this.alignmentPicker.SelectedEntity() as ProfileView;
        if (profileView == null)
        {
          this.statusProvider.SetError(alignmentPicker, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoAlignmentSelected);
          return true;
        }
        if (double.IsNaN(startStationEdit.Distance))
        {
          this.statusProvider.SetError(startStationEdit, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_InvalidStation);
          return true;
        }
        if (double.IsNaN(endStationEdit.Distance))
        {
          this.statusProvider.SetError(endStationEdit, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_InvalidStation);
          return true;
        }
        if (endStationEdit.Distance < startStationEdit.Distance)
        {
          this.statusProvider.SetError(endStationEdit, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_InvalidStation);
          return true;
        }
        // The valid range runs from the reference station over the full alignment length, with
        // 0.001 slack on each side: reference 1000 and length 500 accept 999.999 to 1500.001.
        double alignmentStart = profileView.HorizontalAlignment.ReferenceStation;
        double alignmentLength = profileView.HorizontalAlignment.ComputePolySeg().Length();
        double alignmentEnd = alignmentStart + alignmentLength;
        if (startStationEdit.Distance < alignmentStart - 1.0 / 1000.0 || alignmentEnd + 1.0 / 1000.0 < startStationEdit.Distance)
        {
          this.statusProvider.SetError(startStationEdit, StrongTypedStringTable.AutoDetectionResult_Error_StationOutOfRange);
          return true;
        }
        if (endStationEdit.Distance < alignmentStart - 1.0 / 1000.0 || alignmentEnd + 1.0 / 1000.0 < endStationEdit.Distance)
        {
          this.statusProvider.SetError(endStationEdit, StrongTypedStringTable.AutoDetectionResult_Error_StationOutOfRange);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Returns false when there is no stored range, or neither it nor the form uses stations.
    /// Otherwise the two settings are compared, and only a difference shows the warning, whose Yes
    /// answer gives true.
    /// </summary>
    private bool CheckReportSettings()
    {
      if (this.boundaryStationRange == null)
        return false;
      if (!this.boundaryStationRange.ApplyStation && !this.stationRangeCheckBox.Checked)
        return false;
      // Both flags are true here, since both false returned above; the stations are compared
      // exactly, so 100.0 against 100.0001 counts as different.
      if (this.boundaryStationRange.ApplyStation == this.stationRangeCheckBox.Checked)
      {
        if (this.boundaryStationRange.AlignmentSerial == this.alignmentPicker.SelectedSerialNumber()
            && this.boundaryStationRange.StartStation == this.startStationEdit.Distance
            && this.boundaryStationRange.EndStation == this.endStationEdit.Distance)
          return false;
      }
      return VceMessageBox.ShowWarningYesNo((IWin32Window) null, StrongTypedStringTable.FinishedSurfaceReportCmdUI_DetectSettingIsDiffers, this.Command.Caption, true) == System.Windows.Forms.DialogResult.Yes;
    }

    /// <summary>
    /// Same pattern as CheckOutputBoundary, but on the detection grid's Color and Tolerance cells
    /// with DetectionToleranceMatch.
    /// </summary>
    private bool CheckDetectionSettings()
    {
      object toleranceValue = null;
      this.statusProvider.SetError(grid, string.Empty);
      if (grid.Rows.Count == 0)
      {
        this.statusProvider.SetError(grid, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoBoundaryDetected);
        return true;
      }
      RowEnumerator enumerator = grid.Rows.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          UltraGridRow current = enumerator.Current;
          DetectionToleranceMatch toleranceMatch = new DetectionToleranceMatch();
          if ((bool)current.Cells["Color"].Value)
          {
            toleranceValue = current.Cells["Tolerance"].Value;
            toleranceMatch.tolerance = toleranceValue as string;
            if (toleranceMatch.tolerance != null)
            {
              if (this.standardSettings.Exists(new Predicate<StandardSetting>(toleranceMatch.IsMatch)))
                return false;
            }
          }
        }
      }
      finally
      {
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
          disposable.Dispose();
      }
      this.statusProvider.SetError(grid, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_SelectOutputBoundary);
      return true;
    }

    /// <summary>
    /// Orders by station, then by intersection index, so at equal stations the -1 entries for the
    /// boundary's start and end come before crossing 0. Sorts the given list in place.
    /// </summary>
    private static void SortIntersections(List<FinishedSurfaceReportCmdUI.IntersectionStat> stats)
    {
      List<FinishedSurfaceReportCmdUI.IntersectionStat> intersectionStatList = stats;
      Comparison<FinishedSurfaceReportCmdUI.IntersectionStat> match = (x, y) =>
      {
        if (x.Station < y.Station)
          return -1;
        if (x.Station > y.Station)
          return 1;
        if (x.IntersectionIndex < y.IntersectionIndex)
          return -1;
        return x.IntersectionIndex > y.IntersectionIndex ? 1 : 0;
      };
      intersectionStatList.Sort(match);
    }

    /// <summary>
    /// Cuts a copy of boundary between two stations, so the caller's polyline is left unbroken.
    /// Stations given high to low are swapped for the cut and the points come back reversed: 30 to
    /// 10 returns the 10–30 points last to first.
    /// </summary>
    private static Point3D[] GetRegionPoints(PolySeg boundary, double fromStation, double toStation)
    {
      PolySeg polySeg = (PolySeg) boundary.Clone();
      bool reversed = toStation < fromStation;
      if (toStation < fromStation)
      {
        double swap = toStation;
        toStation = fromStation;
        fromStation = swap;
      }
      double startStation = 0.0;
      // When toStation is within about 1e-6 of the full length, or the split fails, the last node
      // is flagged as a break instead, so the trim keeps everything up to the end.
      if (Math.Abs(polySeg.Length() - toStation) > 9.9999997473787516E-07)
      {
        Segment leadingSeg;
        Point3D splitPt;
        if (!polySeg.Break(toStation, out leadingSeg, out splitPt))
          polySeg.LastNode.BreakNode = true;
      }
      else
        polySeg.LastNode.BreakNode = true;
      // startStation stays 0.0, so a fromStation within about 1e-6 of the start flags the first
      // node rather than splitting there.
      if (Math.Abs(startStation - fromStation) > 9.9999997473787516E-07)
      {
        Segment trailingSeg;
        Point3D splitPt;
        if (!polySeg.Break(fromStation, out trailingSeg, out splitPt))
          polySeg.FirstNode.BreakNode = true;
      }
      else
        polySeg.FirstNode.BreakNode = true;
      polySeg.TrimAtBreaks();
      return reversed ? polySeg.ToPoint3DArray().AsEnumerable().Reverse().ToArray() : polySeg.ToPoint3DArray();
    }

    /// <summary>
    /// Drops each point that IsDuplicate2D finds equal to the last kept point, then rewrites the
    /// list in place. A, A', B with A' matching A becomes A, B; duplicates that aren't neighbours,
    /// such as a closing point equal to the first, stay, and an empty list stays empty.
    /// </summary>
    private static void RemoveDuplicateAdjunctPoints(List<Point3D> points)
    {
      List<Point3D> point3DList = new List<Point3D>();
      using (List<Point3D>.Enumerator enumerator = points.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Point3D current = enumerator.Current;
          if (point3DList.Any<Point3D>())
          {
            Point3D point3D2 = point3DList[point3DList.Count - 1];
            Point3D point3D1 = current;
            if (Point3D.IsDuplicate2D(ref point3D1, ref point3D2))
              continue;
          }
          point3DList.Add(current);
        }
      }
      points.Clear();
      points.AddRange((IEnumerable<Point3D>) point3DList);
    }

    /// <summary>
    /// Returns the boundary itself, without the winding test, when it doesn't cross itself.
    /// </summary>
    private static PolySeg[] ExtractPolySegments(bool clockWise, PolySeg boundary)
    {
      Intersections intersections = new Intersections();
      boundary.ComputeStationing();
      if (!boundary.SelfIntersect(true, intersections, -1))
        return new PolySeg[1]{ boundary };
      List<FinishedSurfaceReportCmdUI.IntersectionStat> intersectionStatList = new List<FinishedSurfaceReportCmdUI.IntersectionStat>();
      // The start (0) and the full length are added with index -1 so that the spans cover the
      // whole boundary from end to end.
      intersectionStatList.Add(new FinishedSurfaceReportCmdUI.IntersectionStat(0.0, -1));
      intersectionStatList.Add(new FinishedSurfaceReportCmdUI.IntersectionStat(boundary.Length(), -1));
      for (int intersectionIndex = 0; intersectionIndex < intersections.Count; ++intersectionIndex)
      {
        StationMatch stationMatch = new StationMatch();
        stationMatch.sta1 = intersections[intersectionIndex].Segment1.Station(intersections[intersectionIndex].T1);
        stationMatch.sta2 = intersections[intersectionIndex].Segment2.Station(intersections[intersectionIndex].T2);
        // A crossing station is added only when StationMatch finds no existing entry for it, so a
        // station that is already listed is not added again.
        if (!intersectionStatList.Any<FinishedSurfaceReportCmdUI.IntersectionStat>(new Func<FinishedSurfaceReportCmdUI.IntersectionStat, bool>(stationMatch.MatchesStation1)))
          intersectionStatList.Add(new FinishedSurfaceReportCmdUI.IntersectionStat(stationMatch.sta1, intersectionIndex));
        if (!intersectionStatList.Any<FinishedSurfaceReportCmdUI.IntersectionStat>(new Func<FinishedSurfaceReportCmdUI.IntersectionStat, bool>(stationMatch.MatchesStation2)))
          intersectionStatList.Add(new FinishedSurfaceReportCmdUI.IntersectionStat(stationMatch.sta2, intersectionIndex));
      }
      FinishedSurfaceReportCmdUI.SortIntersections(intersectionStatList);
      List<FinishedSurfaceReportCmdUI.IntersectionInfo> intersectionInfoList = new List<FinishedSurfaceReportCmdUI.IntersectionInfo>();
      // Each pair of neighbouring sorted stations becomes one span. For length 100 and one
      // crossing at 20 and 70, the spans are 0–20, 20–70 and 70–100.
      for (int statIndex = 0; statIndex + 1 < intersectionStatList.Count; ++statIndex)
        intersectionInfoList.Add(new FinishedSurfaceReportCmdUI.IntersectionInfo(intersectionStatList[statIndex], intersectionStatList[statIndex + 1]));
      List<PolySeg> polySegList = new List<PolySeg>();
      bool changed = true;
      // First pass: a span whose two ends carry the same crossing index is a loop, like 20–70
      // above, and is cut out as a region. Passes repeat until none is found, since joining spans
      // can form new loops.
      while (changed)
      {
        changed = false;
        int infoIndex = 0;
        while (infoIndex < intersectionInfoList.Count)
        {
          if (intersectionInfoList[infoIndex].From.IntersectionIndex == intersectionInfoList[infoIndex].To.IntersectionIndex)
          {
            FinishedSurfaceReportCmdUI.IntersectionInfo intersectionInfo = intersectionInfoList[infoIndex];
            intersectionInfoList.RemoveAt(infoIndex);
            PolySeg polySeg = new PolySeg();
            List<Point3D> point3DList1 = new List<Point3D>();
            point3DList1.AddRange((IEnumerable<Point3D>) FinishedSurfaceReportCmdUI.GetRegionPoints(boundary, intersectionInfo.From.Station, intersectionInfo.To.Station));
            FinishedSurfaceReportCmdUI.RemoveDuplicateAdjunctPoints(point3DList1);
            polySeg.Add(point3DList1.ToArray());
            if (polySeg.IsClockWise() == clockWise)
              polySegList.Add(polySeg);
            // After the removal, infoIndex points at the following span. When the previous span
            // ends where the loop began and the span after that starts where the loop ended, the
            // previous span takes over the end of the span at infoIndex, which is then removed.
            if (infoIndex - 1 >= 0 && infoIndex + 1 < intersectionInfoList.Count)
            {
              FinishedSurfaceReportCmdUI.IntersectionInfo other = intersectionInfoList[infoIndex - 1];
              if (other.To.Equals(intersectionInfo.From))
              {
                other = intersectionInfoList[infoIndex + 1];
                if (other.From.Equals(intersectionInfo.To))
                {
                  other = intersectionInfoList[infoIndex - 1];
                  other.To.CopyFrom(intersectionInfoList[infoIndex].To);
                  intersectionInfoList.RemoveAt(infoIndex);
                }
              }
            }
            changed = true;
          }
          else
            ++infoIndex;
        }
      }
      // Second pass: each remaining span starts a chain that keeps adding the span
      // IntersectionIndexMatch finds for the current end index, until the chain gets back to its
      // starting index or nothing matches. In the example, 0–20 (index -1 to 0) is chained with
      // 70–100 (index 0 to -1).
      while (intersectionInfoList.Count > 0)
      {
        IntersectionIndexMatch indexMatch = new IntersectionIndexMatch();
        FinishedSurfaceReportCmdUI.IntersectionInfo intersectionInfo = intersectionInfoList[0];
        intersectionInfoList.RemoveAt(0);
        int index1 = intersectionInfo.From.IntersectionIndex;
        indexMatch.findIndex = intersectionInfo.To.IntersectionIndex;
        List<Point3D> point3DList2 = new List<Point3D>();
        point3DList2.AddRange((IEnumerable<Point3D>) FinishedSurfaceReportCmdUI.GetRegionPoints(boundary, intersectionInfo.From.Station, intersectionInfo.To.Station));
        while (index1 != indexMatch.findIndex && intersectionInfoList.Count > 0)
        {
          int matchIndex = intersectionInfoList.FindIndex(new Predicate<FinishedSurfaceReportCmdUI.IntersectionInfo>(indexMatch.IsMatch));
          if (matchIndex < 0)
            break;
          intersectionInfo = intersectionInfoList[matchIndex];
          intersectionInfoList.RemoveAt(matchIndex);
          point3DList2.AddRange((IEnumerable<Point3D>) FinishedSurfaceReportCmdUI.GetRegionPoints(boundary, intersectionInfo.From.Station, intersectionInfo.To.Station));
          indexMatch.findIndex = intersectionInfo.To.IntersectionIndex;
        }
        PolySeg polySeg = new PolySeg();
        FinishedSurfaceReportCmdUI.RemoveDuplicateAdjunctPoints(point3DList2);
        polySeg.Add(point3DList2.ToArray());
        // Regions wound against clockWise are dropped, so the caller gets only regions of one
        // winding.
        if (polySeg.IsClockWise() == clockWise)
          polySegList.Add(polySeg);
      }
      return polySegList.ToArray();
    }

    /// <summary>
    /// Moves both points dist along the unit normal of p1→p2, turned 90 degrees toward side. From
    /// (0,0)–(10,0) with dist 2, both points move 2 along the same normal, so the segment stays
    /// parallel and 10 long.
    /// </summary>
    private static void Traverse(Side side, double dist, ref Point3D p1, ref Point3D p2)
    {
      if (p1.IsUndefined || p2.IsUndefined)
        return;
      Vector3D vector3D = p2 - p1;
      // Undefined points or a segment shorter than about 1e-6 give no direction, so the points are
      // left as they are.
      if (!(vector3D.Length >= 9.9999997473787516E-07))
        return;
      vector3D.Normalize();
      vector3D.Rotate90(side);
      Point3D q1;
      Point3D q2;
      Line3D.Traverse(ref p1, ref vector3D, dist, out q1);
      Line3D.Traverse(ref p2, ref vector3D, dist, out q2);
      p1 = q1;
      p2 = q2;
    }
  }
}
