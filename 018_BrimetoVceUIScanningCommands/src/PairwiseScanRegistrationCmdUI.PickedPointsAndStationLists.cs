/*
 * Handles point-pair picking and scan station lists for a pairwise registration command. Three
 * point-pair entries (lb, lc, ld) carry the fixed pair indices 1, 2 and 5. AddPoint rebuilds the
 * from and to picked lists kh and ki from those entries, and reports whether the matched pairs
 * changed. UpdatePickedPointFeedback draws both lists as labelled markers and writes destination
 * coordinates back into the entries. Change events from the entries are coalesced through the lw
 * flag into one deferred call. The station-list methods remove stations from kc or kd and re-sort
 * them, wrapping the work between bq and bp with kf held true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ScanningCommands {
  public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI {
    /// <summary>
    /// Adds square markers labelled with their pair index, kh's points to kl and ki's points to km,
    /// and returns at once if either target is null.
    /// </summary>
    public void UpdatePickedPointFeedback() {
      if(kl == null || km == null) {
        return;
      }
      mr();
      OverlayBag originPickedPointsOverlay = new OverlayBag(kn);
      int argbColor = InputSettings.CursorColor.ToArgb();
      int index = 0;
      // Stays false for an empty list, so no empty overlay is added.
      bool addToOverlay = false;
      foreach(Point3D coordinate in kh.CoordinateList) {
        addToOverlay = true;
        originPickedPointsOverlay.AddMarker(coordinate, Graphics.GraphicMarkerTypes.Square, argbColor, kh[index].PairIndex.ToString(), argbColor);
        index += 1;
      }
      if(addToOverlay) {
        kl.AddOverlayGeometry(originPickedPointsOverlay);
      }

      OverlayBag destinationPickedPointsOverlay = new OverlayBag(la);
      index = 0;
      addToOverlay = false;
      // Tolerance of 0.01. For example, an entry at (0,0,0) and a picked point at (0,0,0.005)
      // differ by 0.005, so that entry is left as it is.
      double displacementLimit = Math.Pow(10, -2);
      foreach(Point3D coordinate in ki.CoordinateList) {
        addToOverlay = true;
        destinationPickedPointsOverlay.AddMarker(coordinate, Graphics.GraphicMarkerTypes.Square, argbColor, ki[index].PairIndex.ToString(), argbColor);
        // The pair index selects the entry: 1 goes to lb, 2 to lc and 5 to ld. Points with any
        // other index only get a marker.
        if(ki[index].PairIndex == 1) {
          Vector3D displacement = lb.ToCoordinate - coordinate;
          if(displacement.Length > displacementLimit) {
            // The handler is detached during the write so that this programmatic update does not
            // raise PointEntry_PointChanged and schedule another rebuild.
            lb.PointChanged -= PointEntry_PointChanged;
            lb.UpdateToCoordinate(coordinate);
            lb.PointChanged += PointEntry_PointChanged;
          }
        } else if(ki[index].PairIndex == 2) {

          Vector3D displacement = lc.ToCoordinate - coordinate;
          if(displacement.Length > displacementLimit) {
            lc.PointChanged -= PointEntry_PointChanged;
            lc.UpdateToCoordinate(coordinate);
            lc.PointChanged += PointEntry_PointChanged;
          }
        } else if(ki[index].PairIndex == 5) {
          Vector3D displacement = ld.ToCoordinate - coordinate;
          if(displacement.Length > displacementLimit) {
            ld.PointChanged -= PointEntry_PointChanged;
            ld.UpdateToCoordinate(coordinate);
            ld.PointChanged += PointEntry_PointChanged;
          }
        }
        index += 1;
      }
      if(addToOverlay) {
        km.AddOverlayGeometry(destinationPickedPointsOverlay);
      }
    }
    /// <summary>
    /// Counts the points in kh that have at least one point in ki with the same pair index. The
    /// break counts each from-point once even if ki repeats an index. For example, kh indices
    /// {1,2,5} and ki indices {1,5} give 2.
    /// </summary>
    private int ReferenceEntitasCount() {
      int count = 0;
      for(int fromIndex = 0; fromIndex < kh.Count; fromIndex += 1) {
        for(int toIndex = 0; toIndex < ki.Count; toIndex += 1) {
          if(kh[fromIndex].PairIndex == ki[toIndex].PairIndex) {
            count += 1;
            break;
          }
        }
      }
      return count;
    }
    /// <summary>
    /// Appends only matched pairs, in from-list order, and takes the first to-point with the same
    /// index. Because it appends, callers pass new empty lists.
    /// </summary>
    private void RefreshPickedPointList(PickedPointList fromPickedPointSelection, PickedPointList toPickedPointSelection, ref PickedPointList refinedFromPickedPointList, ref PickedPointList refinedToPickedPointList) {
      for(int fromIndex = 0; fromIndex < fromPickedPointSelection.Count; fromIndex += 1) {
        for(int index = 0; index < toPickedPointSelection.Count; index += 1) {
          if(fromPickedPointSelection[fromIndex].PairIndex == toPickedPointSelection[index].PairIndex) {
            refinedFromPickedPointList.Add(fromPickedPointSelection[fromIndex]);
            refinedToPickedPointList.Add(toPickedPointSelection[index]);
            break;
          }
        }
      }
    }
    /// <summary>
    /// While lw is set, further change events are dropped, and nt is queued once through
    /// BeginInvoke so it runs after this handler returns.
    /// </summary>
    private void PointEntry_PointChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e) {
      if(lw) {
        return;
      }
      lw = true;
      BeginInvoke(new MethodInvoker(nt));
    }
    /// <summary>
    /// Clears all three entries before returning focus to the point pair.
    /// </summary>
    public void ReInitPointPair() {
      lb.Clear();
      lc.Clear();
      ld.Clear();
      FocusPointPair();
    }
    /// <summary>
    /// Redirects selection to FocusPointPair when a ScanPointPair is the active control; otherwise
    /// the default selection applies.
    /// </summary>
    protected override void Select(bool directed, bool forward) {
      if(((System.Windows.Forms.ContainerControl)this).ActiveControl is ScanPointPair) {
        FocusPointPair();
      } else {
        base.Select(directed, forward);
      }
    }

    /// <summary>
    /// The comparison depends on order: the lists must have the same count and the same pair index
    /// at each position, with coordinates within 1e-6.
    /// </summary>
    private bool PickedPointListsAreEqual(PickedPointList lhs, PickedPointList rhs) {
      if(lhs.Count != rhs.Count) {
        return false;
      }
      for(int index = 0; index < lhs.Count; index += 1) {
        if(lhs[index].PairIndex != rhs[index].PairIndex) {
          return false;
        }
        if((lhs[index].Coordinate - rhs[index].Coordinate).Length > Math.Pow(10, -6)) {
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Returns true only when lw is set and the matched pairs differ from the previous ones.
    /// Otherwise it only redraws and returns false.
    /// </summary>
    private bool AddPoint() {
      PickedPointList fromPickedPointSelection;
      PickedPointList toPickedPointSelection;
      bool addToList = false;
      if(lw) {
        fromPickedPointSelection = new PickedPointList();
        toPickedPointSelection = new PickedPointList();
        // Each entry adds a point only for a valid side. From-points are tagged with
        // ReferenceEntitySelection and to-points with MovingEntitySelection.
        if(lb.FromCoordinateValid) {
          fromPickedPointSelection.Add(new PickedPoint(lb.FromCoordinate, CommandContainer.ReferenceEntitySelection, 1));
        }
        if(lb.ToCoordinateValid) {
          toPickedPointSelection.Add(new PickedPoint(lb.ToCoordinate, CommandContainer.MovingEntitySelection, 1));
        }
        if(lc.FromCoordinateValid) {
          fromPickedPointSelection.Add(new PickedPoint(lc.FromCoordinate, CommandContainer.ReferenceEntitySelection, 2));
        }
        if(lc.ToCoordinateValid) {
          toPickedPointSelection.Add(new PickedPoint(lc.ToCoordinate, CommandContainer.MovingEntitySelection, 2));
        }
        if(ld.FromCoordinateValid) {
          fromPickedPointSelection.Add(new PickedPoint(ld.FromCoordinate, CommandContainer.ReferenceEntitySelection, 5));
        }
        if(ld.ToCoordinateValid) {
          toPickedPointSelection.Add(new PickedPoint(ld.ToCoordinate, CommandContainer.MovingEntitySelection, 5));
        }
        // Only matched pairs are compared. Filling just the from side of pair 5, while its to side
        // is invalid, leaves both matched lists unchanged and yields false.
        PickedPointList previousFromPickedPointSelection = new PickedPointList();
        PickedPointList previousToPickedPointSelection = new PickedPointList();
        RefreshPickedPointList(kh, ki, ref previousFromPickedPointSelection, ref previousToPickedPointSelection);
        PickedPointList currentFromPickedPointSelection = new PickedPointList();
        PickedPointList currentToPickedPointSelection = new PickedPointList();
        RefreshPickedPointList(fromPickedPointSelection, toPickedPointSelection, ref currentFromPickedPointSelection, ref currentToPickedPointSelection);

        addToList = PickedPointListsAreEqual(previousFromPickedPointSelection, currentFromPickedPointSelection) == false || PickedPointListsAreEqual(previousToPickedPointSelection, currentToPickedPointSelection) == false;

        // The unmatched points are kept in kh and ki, so they still appear as markers.
        kh = fromPickedPointSelection;
        ki = toPickedPointSelection;
      }
      UpdatePickedPointFeedback();
      return addToList;
    }
    private void buttonClose_Click(object sender, EventArgs e) {
      CloseCommand();
    }
    private void OnClick_buttonSelect(object sender, EventArgs e) {
      AddToReference();
    }
    private void dataGridViewRefernceList_DoubleClick(object sender, EventArgs e) {
      AddToReference();
    }
    /// <summary>
    /// Does nothing when kt has no rows. Otherwise it runs CommandContainer.Validate between bq and
    /// bp, then resets the entries.
    /// </summary>
    public void AddToReference() {
      if(kt.RowCount > 0) {
        bq();
        CommandContainer.Validate();
        bp();
        ReInitPointPair();
      }
    }
    /// <summary>
    /// kf is held true across the sort and mm, then cleared.
    /// </summary>
    private void SortScanStationListA() {
      kf = true;
      kc.Sort();
      mm();
      kf = false;
    }
    private void SortScanStationListB() {
      kf = true;
      kd.Sort();
      mm();
      kf = false;
    }
    /// <summary>
    /// Builds a ScanRegistrationStationInfo from each station's serial number and name to remove it
    /// from kd. kf stays true through the loop, and the sort clears it again.
    /// </summary>
    private void OnSCAddedToReference(List<Brimeto.Vce.Data.Scanning.PointCloudStation> stations) {
      bq();
      kf = true;
      foreach(Brimeto.Vce.Data.Scanning.PointCloudStation station in stations) {
        string stationName = PairwiseScanRegistrationCmd.GetPointCloudStationName(station);
        ScanRegistrationStationInfo info = new ScanRegistrationStationInfo(station.SerialNumber, ref ax);
        info.StationName = stationName;
        kd.Remove(info);
      }
      SortScanStationListB();
      kf = false;
      bp();
    }
    /// <summary>
    /// For each row of ks and kt, looks up the station by serial number in CoreProject.Concordance.
    /// It shows the check image when CanApplyRegistration is true; otherwise it shows a blank
    /// image. The two grids use different column names.
    /// </summary>
    private void UpdateManipulationStatusImages() {
      foreach(DataGridViewRow e1 in ks.Rows) {
        ScanRegistrationStationInfo station = e1.DataBoundItem as ScanRegistrationStationInfo;
        Brimeto.Vce.Data.Scanning.PointCloudStation pcs = null;
        // Any exception from the lookup is treated the same as a missing station.
        try {
          pcs = CoreProject.Concordance[station.GetSerialNumber()] as Brimeto.Vce.Data.Scanning.PointCloudStation;
        } catch {
          pcs = null;
        }
        var image = e1.Cells["ManipulationStatus"] as DataGridViewImageCell;
        if(pcs != null) {
          if(pcs.CanApplyRegistration) {
            image.Value = Brimeto.Vce.UI.Controls.ThemeManager.GetImage(base.GetType().Assembly, "check_check.16.png", false);
          } else {
            // A 1x1 bitmap serves as the blank image.
            image.Value = new Bitmap(1, 1);
          }
        } else {
          image.Value = new Bitmap(1, 1);
        }
        ks.InvalidateCell(image);
      }

      foreach(DataGridViewRow e1 in kt.Rows) {
        ScanRegistrationStationInfo station = e1.DataBoundItem as ScanRegistrationStationInfo;
        Brimeto.Vce.Data.Scanning.PointCloudStation pcs = null;
        try {
          pcs = CoreProject.Concordance[station.GetSerialNumber()] as Brimeto.Vce.Data.Scanning.PointCloudStation;
        } catch {
          pcs = null;
        }
        var image = e1.Cells["ManipulationStatus_2"] as DataGridViewImageCell;
        if(pcs != null) {
          if(pcs.CanApplyRegistration) {
            image.Value = Brimeto.Vce.UI.Controls.ThemeManager.GetImage(base.GetType().Assembly, "check_check.16.png", false);
          } else {
            image.Value = new Bitmap(1, 1);
          }
        } else {
          image.Value = new Bitmap(1, 1);
        }
        kt.InvalidateCell(image);
      }
      // Both grids are refreshed and invalidated after all of their cells have been set.
      ks.Refresh();
      ks.Invalidate();
      kt.Refresh();
      kt.Invalidate();
    }
    /// <summary>
    /// Removes each station from kc by serial number and name, then re-sorts the list through
    /// SortScanStationListA.
    /// </summary>
    private void AddSCStationList(List<Brimeto.Vce.Data.Scanning.PointCloudStation> stations) {
      bq();
      kf = true;
      foreach(Brimeto.Vce.Data.Scanning.PointCloudStation station in stations) {
        string stationName = PairwiseScanRegistrationCmd.GetPointCloudStationName(station);
        ScanRegistrationStationInfo info = new ScanRegistrationStationInfo(station.SerialNumber, ref ax);
        info.StationName = stationName;
        kc.Remove(info);
      }
      SortScanStationListA();
      kf = false;
      bp();
    }
  }
}
