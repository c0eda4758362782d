/*
 * Builds and maintains the rows of georeferencing point pairs hosted in aic, each row optionally
 * tied to a registration control point through the ahf map. When the current control point
 * changes, OnCurrentControlPointChanged either highlights a row that is already picked, or fills a
 * reusable row or a new one through AddControlPointPair and AddPointPair. It then highlights that
 * row and may show the scans linked to the point. RemovePointPair undoes the bookkeeping for a
 * row. agx holds the last row created, and later calls reuse it while it still lacks data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Epm;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.Scanning.SDEIntegration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.GenericTree;
using Brimeto.Vce.UI.GraphicsControls;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
  public partial class GeoReferencedControlPoints : UserControl
  {
    private GeoreferencingPointPair AddPointPair(bool activate, RegistrationControlPoint controlPoint = null)
    {
      GeoReferencedControlPoints.fv closure = new GeoReferencedControlPoints.fv();
      this.x();
      // When the last row is still incomplete, it is returned instead of adding another, so
      // repeated calls with nothing entered yield the same row. In that case controlPoint is not
      // recorded in ahf.
      if (agx != null && !agx.HasAllData && this.aic.Controls.Count > 0)
        return this.agx;
      // The new row's coordinate system is locked to that of agr's world-view container, so target
      // coordinates are read in that system.
      closure.pointPair = new GeoreferencingPointPairManual(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject){LockedCoordinateSystem = ((ISpacialContainer) agr.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition};
      // Records the row against its control point in ahf; controlPoint may be null here, which
      // gives a row with no point.
      this.ahf.Add(closure.pointPair, controlPoint);
      closure.pointPair.ToPoint.SmartPickingParametersVisible = true;
      closure.pointPair.ToPoint.SmartPickVisible = true;
      closure.pointPair.ToPoint.CausesValidation = false;
      closure.pointPair.FromPointChanged += new ValueChangedEventHandler(ax);
      closure.pointPair.FromTextChanged += new EventHandler(ay);
      closure.pointPair.FromEnterKeyPressed += new EnterKeyPressedEventHandler(az);
      closure.pointPair.AddButtonClicked += new EventHandler(ba);
      closure.pointPair.PairLeave += new EventHandler(bb);
      closure.pointPair.DeleteButtonClicked += new EventHandler(bc);
      closure.pointPair.Enter += new EventHandler(av);
      this.aic.Controls.Add((Control) closure.pointPair);
      // Width is set after the row is added, so the row spans the container's current width.
      closure.pointPair.Width = this.aic.Width;
      closure.pointPair.ToPointChanged += new ValueChangedEventHandler(aw);
      closure.pointPair.ToPoint.Validating += new CancelEventHandler(au);
      closure.pointPair.ToPoint.Enter += new EventHandler(ar);
      closure.pointPair.PropertyChanged += new PropertyChangedEventHandler(@as);
      closure.pointPair.ToPoint.Controller.SmartPickingUtilities.PrePickPoint += new EventHandler(at);
      closure.pointPair.ToPoint.DefaultPickerType = PickerType.Mouse;
      // Target picking is limited to these two picker types, with mouse set as the default.
      closure.pointPair.ToPoint.AllowedPickerTypes = new PickerType[2]
      {
        PickerType.Mouse,
        PickerType.Graphical
      };
      closure.pointPair.Refresh();
      this.aic.Refresh();
      if (activate)
        this.BeginInvoke((Delegate) new MethodInvoker(closure.aky));
      // The new row becomes agx, the row that later calls may reuse while it lacks data.
      this.agx = closure.pointPair;
      return closure.pointPair;
    }

    /// <summary>
    /// Detaches a row from its control point and from picking, then removes it, clears it or
    /// disposes it. With detachLeave true, the PairLeave handler is also unsubscribed, and aq
    /// receives the negation of detachLeave.
    /// </summary>
    private void RemovePointPair(
      GeoreferencingPointPair pair,
      bool detachLeave = false)
    {
      RegistrationControlPoint controlPoint;
      this.ahf.TryGetValue(pair, out controlPoint);
      if (controlPoint != null)
        controlPoint.TargetDisplayName = string.Empty;
      this.ahf.Remove(pair);
      pair.ToPoint.Controller.HidePickingParameters();
      pair.SelectedSdeScanGuid = Guid.Empty;
      int num = this.aic.Controls.Count;
      // A sole row that holds data is emptied rather than disposed. For example, with one filled
      // row Count is 1 and keepRow is true, so Clear runs; with one empty row, keepRow is false
      // and the row is disposed at the end.
      bool keepRow = num == 1 && pair.HasAnyData;
      // The row leaves aic only when other rows remain.
      if (num > 1)
      {
        this.aq(pair, !detachLeave);
        this.aic.Controls.Remove((Control) pair);
        if (detachLeave)
          pair.PairLeave -= new EventHandler(this.bb);
        // References to the removed row are dropped, so later calls do not reuse a detached
        // control.
        if (this.agy == pair)
          this.agy = (GeoreferencingPointPair) null;
        if (this.agx == pair)
          this.agx = (GeoreferencingPointPair) null;
      }
      else if (keepRow)
        pair.Clear();
      // The result of y is captured once, before s and ad run, and reused after u, so both
      // conditional blocks act on the same decision.
      bool flag = this.y();
      if (flag)
        this.s();
      this.ad();
      this.u(pair);
      if (flag)
      {
        this.af((RegistrationControlPoint) null);
        this.aa(out this.aha, out this.ahb);
      }
      // Disposal comes last because the steps above still read the pair; a kept sole row stays
      // alive for reuse.
      if (!keepRow && !pair.IsDisposed && !pair.Disposing)
        pair.Dispose();
    }

    private void AddControlPointPair(RegistrationControlPoint registrationPoint)
    {
      GeoReferencedControlPoints.fw closure = new GeoReferencedControlPoints.fw();
      closure.controlPoint = registrationPoint.ControlPoint;
      // Unless duplicates are allowed, the method stops when any existing row matches the
      // closure's test for this control point.
      if (!this.AllowPairDuplicates && this.aic.Controls.OfType<GeoreferencingPointPair>().Any<GeoreferencingPointPair>(new Func<GeoreferencingPointPair, bool>(closure.akz)))
        return;
      // Only the first coordinate decides: a point whose first coordinate is 2D is rejected with a
      // message, while a point with no coordinates skips this check.
      if (closure.controlPoint.Coordinates.Any<ICoordinate>() && !closure.controlPoint.Coordinates.FirstOrDefault<ICoordinate>().Is3D)
      {
        VceMessageBox.Show(StrongTable.GeoReferencedControlPoints_PointNot3D, StrongTable.GeoReferencedControlPoints_ControlPointError, MessageBoxButtons.OK);
      }
      else
      {
        // An invalid or empty last row is filled in place instead of adding a new one. ahf gains
        // an entry only if that row had none, so an existing mapping is kept.
        if (this.agx != null && (!this.agx.ToCoordinateIsValid || !this.agx.HasAnyData) && this.aic.Controls.Count > 0)
        {
          if (!this.ahf.ContainsKey(this.agx))
            this.ahf.Add(this.agx, registrationPoint);
          this.agx.SetFromEntity((ISnapIn) closure.controlPoint);
        }
        else
        {
          // ahg is set before the new row is created and activated.
          this.ahg = registrationPoint;
          this.AddPointPair(true, registrationPoint).SetFromEntity((ISnapIn) closure.controlPoint);
        }
      }
    }

    /// <summary>
    /// Checks each row whose from-point serial resolves in agr's concordance. Matching rows are
    /// darkened and scrolled to, and the other resolving rows are reset, so several rows can be
    /// highlighted and the last match ends up in view.
    /// </summary>
    private void HighlightPairsByPointId(string pointId)
    {
      foreach (Control control in this.aic.Controls)
      {
        if (control is GeoreferencingPointPair pair && this.agr.Concordance.Lookup(pair.FromPointSerial) != null)
        {
          Brimeto.Vce.Coordinates.Point point = ISnapInHelpers.FindEntity<Brimeto.Vce.Coordinates.Point>(pair.FromPointSerial, this.agr);
          if (point?.PointID == pointId)
          {
            this.aic.VerticalScroll.Visible = true;
            this.aic.ScrollControlIntoView((Control) pair);
            pair.BackColor = SystemColors.ControlDark;
          }
          else
            pair.BackColor = SystemColors.Control;
        }
      }
    }

    /// <summary>
    /// Darkens only the given row. Other rows are reset only when their serial resolves in the
    /// concordance; the rest keep their colour.
    /// </summary>
    private void HighlightPair(GeoreferencingPointPair pair)
    {
      if (!this.aic.Contains((Control) pair))
        return;
      this.aic.VerticalScroll.Visible = true;
      this.aic.ScrollControlIntoView((Control) pair);
      pair.BackColor = SystemColors.ControlDark;
      foreach (object control in this.aic.Controls)
      {
        if (control is GeoreferencingPointPair other)
        {
          if (this.agr.Concordance.Lookup(other.FromPointSerial) != null && !control.Equals((object) pair))
            other.BackColor = SystemColors.Control;
        }
      }
    }

    /// <summary>
    /// Collects the IDs of whichever sides of the associated scan section exist and passes them to
    /// bg. bh then runs only if at least one ID was found and the host project is outside its
    /// calculate loop.
    /// </summary>
    private void ShowAssociatedScans(RegistrationControlPoint controlPoint)
    {
      bool scansShown = false;
      (ScanId leftSide, ScanId rightSide) associatedScanSection = controlPoint.AssociatedScanSection;
      ScanId scanId1 = associatedScanSection.leftSide;
      ScanId scanId2 = associatedScanSection.rightSide;
      List<Guid> guidList = new List<Guid>();
      if (scanId1 != null)
        guidList.Add(scanId1.Id);
      if (scanId2 != null)
        guidList.Add(scanId2.Id);
      if (guidList.Any<Guid>())
      {
        this.bg((IEnumerable<Guid>) guidList);
        scansShown = true;
      }
      if (!Brimeto.Vce.Core.Helper.GetHostProject(p_).InCalculateLoop && scansShown)
        this.bh();
    }

    private void OnCurrentControlPointChanged()
    {
      WorldView worldView = (WorldView) null;
      // Graphics caching is paused for the whole update and resumed in finally, so it is resumed
      // even on early returns.
      try
      {
        if ((worldView = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView) as WorldView) != null)
          worldView.PauseGraphicsCache(true);
        this.CleanAttachedScans(false);
        // Continues only with an open project and exactly one entry in k_.
        if (BrimetoOffice.TheOffice.CurrentProject == null || this.k_.Count != 1)
          return;
        RegistrationControlPoint currentItem = (RegistrationControlPoint) this.ahs.Current;
        this.ahg = currentItem;
        if (currentItem == null)
          return;
        Brimeto.Vce.Coordinates.Point controlPoint = currentItem.ControlPoint;
        // A point that is already mapped in ahf and marked as picked is only highlighted; no row
        // is added or filled for it.
        if (this.ahf.ContainsValue(currentItem) && currentItem.TargetDisplayName == StrongTable.GeoReferencedControlPoints_Picked)
        {
          if (this.EnableMultipleTargetPicking)
          {
            GeoreferencingPointPair controlPointPair = this.bf(currentItem);
            if (controlPointPair == null)
              return;
            this.CleanAttachedScans(false);
            this.HighlightPair(controlPointPair);
            this.ShowAssociatedScans(currentItem);
          }
          else
            this.HighlightPairsByPointId(controlPoint.PointID);
          this.i(controlPoint);
          return;
        }
        // Otherwise agx is first passed to be together with the current point, before a row is
        // filled or created for that point.
        if (this.agx != null)
          this.be(this.agx, currentItem);
        this.AddControlPointPair(currentItem);
        if (this.EnableMultipleTargetPicking)
        {
          GeoreferencingPointPair controlPointPair = this.bf(currentItem);
          if (controlPointPair != null)
            this.HighlightPair(controlPointPair);
          this.ShowAssociatedScans(currentItem);
        }
        else
          this.HighlightPairsByPointId(controlPoint.PointID);
        this.i(controlPoint);
      }
      finally
      {
        if (worldView != null)
          worldView.PauseGraphicsCache(false);
      }
    }

    private void RefreshPairs()
    {
      // Runs s before ad, the same order RemovePointPair uses.
      this.s();
      this.ad();
    }

    private void SetPairsTransformation(Brimeto.Vce.Scanning.SDEIntegration.Frame frame)
    {
      // Applies the same frame to each child of aic, treating every child as a point pair.
      foreach (object control in this.aic.Controls)
        ((GeoreferencingPointPair) control).SetTransformation(frame);
    }
  }
}
