/*
 * Handles events for the georeferencing control-point form: grid checkbox edits, the limit-view
 * checkbox, and the events raised by each GeoreferencingPointPair. The from/to point handlers
 * share a common sequence: call y(), run r on the UI thread when y() returns true, call u on the
 * pair, optionally call af and refresh aha and ahb through aa, then record the pair in agx. The
 * agz flag passes between the from-point and text-changed handlers so that a picked change is
 * handled once. Lookup helpers match RegistrationControlPoint entries in j_ either by serial or
 * through the pair-to-point map ahf.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.GE.PointCloud;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Views;
using Brimeto.Vce.UI.ScanningCommands;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class GeoReferencedControlPoints : UserControl
    {
        /// <summary>
        /// When a cell in a row belonging to agw becomes dirty, and the cell is not in column aif,
        /// its edited value is copied into the same column of every row in agw, and those rows are
        /// then all marked selected.
        /// </summary>
        private void ControlPointGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell dataGridViewCell = this.ahw.CurrentCell;
            if (this.agw.Contains(dataGridViewCell.OwningRow) && dataGridViewCell.ColumnIndex != this.aif.Index)
            {
                object editedFormattedValue = this.ahw.Rows[dataGridViewCell.RowIndex].Cells[dataGridViewCell.ColumnIndex].EditedFormattedValue;
                // A checked box gives true, so flag is true; any other non-null value, such as
                // false or a string, gives false; a null value stays null.
                bool? flag = (editedFormattedValue != null) ? new bool?(editedFormattedValue.Equals(true)) : null;
                foreach (DataGridViewRow row in this.agw)
                {
                    row.Cells[dataGridViewCell.ColumnIndex].Value = flag;
                }
                foreach (DataGridViewRow row in this.agw)
                {
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// Unchecking turns off the limit box in every IHoopsView returned by v() and stops there.
        /// Checking has an effect only when agx has a nonzero FromPointSerial and a non-source
        /// point in j_ with that serial has 3D coordinates; that point's ControlPoint is passed to
        /// i.
        /// </summary>
        private void LimitView_CheckedChanged(object cbxSource, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)cbxSource;
            if (!checkBox.Checked)
            {
                foreach (IHoopsView hoopsView in this.v().OfType<IHoopsView>())
                {
                    hoopsView.ActivateLimitBox(false);
                }
                return;
            }
            if (this.agx == null)
            {
                return;
            }
            uint fromPointSerial = this.agx.FromPointSerial;
            // FromPointSerial is a uint, so this test matches only zero.
            if (fromPointSerial <= 0)
            {
                return;
            }
            RegistrationControlPoint registrationControlPoint = (from p in this.j_
                                                                 where !p.IsSourcePoint && p.ControlPoint != null && p.ControlPoint.Point3D != null && p.Serial == fromPointSerial
                                                                 select p).FirstOrDefault<RegistrationControlPoint>();
            if (registrationControlPoint != null)
            {
                this.i(registrationControlPoint.ControlPoint);
            }
        }

        /// <summary>
        /// Removes every handler this control attaches to a pair and then clears the pair. A null
        /// pair is ignored. When isMud is false, the FromEnterKeyPressed and PairLeave handlers are
        /// left attached.
        /// </summary>
        private void DetachPointPair(GeoreferencingPointPair georeferencingPointPair, bool isMud = true)
        {
            if (georeferencingPointPair == null)
            {
                return;
            }
            georeferencingPointPair.FromPointChanged -= new ValueChangedEventHandler(this.GeoreferencingPointPair_FromPointChanged);
            georeferencingPointPair.FromTextChanged -= new EventHandler(this.Georeference_FromTextChanged);
            georeferencingPointPair.ToPointChanged -= new ValueChangedEventHandler(this.GeoreferencingPointPair_ToPointChanged);
            if (isMud)
            {
                georeferencingPointPair.FromEnterKeyPressed -= new EnterKeyPressedEventHandler(this.OnEnterKeyOnFromPointEdit);
                georeferencingPointPair.PairLeave -= new EventHandler(this.OnPairLeave);
            }
            georeferencingPointPair.AddButtonClicked -= new EventHandler(this.OnAddPointPair);
            georeferencingPointPair.DeleteButtonClicked -= new EventHandler(this.OnDeletePointPair);
            georeferencingPointPair.ToPoint.Controller.SmartPickingUtilities.PrePickPoint -= new EventHandler(this.SmartPickingUtilities_PrePickScanPoints);
            georeferencingPointPair.PropertyChanged -= new PropertyChangedEventHandler(this.BestFitPointPair_PropertyChanged);
            georeferencingPointPair.ToPoint.Validating -= new CancelEventHandler(this.au);
            georeferencingPointPair.Enter -= new EventHandler(this.pair_Enter);
            georeferencingPointPair.ToPoint.Enter -= new EventHandler(this.toPoint_Enter);
            georeferencingPointPair.Clear();
        }

        /// <summary>
        /// Shows the smart-picking parameters when focus enters a to-point editor. It does nothing
        /// if the editor is missing or disposed, if ahd is set, if a job is busy (the busy text is
        /// discarded), or if the parameters are already visible.
        /// </summary>
        private void toPoint_Enter(object sender, EventArgs e)
        {
            CoordinateEdit coordinateEdit = sender as CoordinateEdit;
            if (coordinateEdit == null || coordinateEdit.IsDisposed || this.ahd)
            {
                return;
            }
            string text;
            if (!MobileMappingJobAdapter.IsJobBusy(out text) && !coordinateEdit.Controller.SmartPickingParametersVisible)
            {
                coordinateEdit.Controller.ShowPickingParameters();
            }
        }

        private void BestFitPointPair_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only AperturePointPicker senders switch the static SmartPickingUtilities.State to CTRL;
        /// any other picker leaves the shared state unchanged.
        /// </summary>
        private void SmartPickingUtilities_PrePickScanPoints(object sender, EventArgs e)
        {
            if (!(sender is AperturePointPicker))
            {
                return;
            }
            SmartPickingUtilities.State = SmartPickingState.CTRL;
        }

        /// <summary>
        /// Finds the registered point behind the pair that received focus and passes it to o, w and
        /// then i. Only points with 3D coordinates qualify, and the first match wins. Nothing
        /// happens if the form is closing, the sender is not a pair, j_ is empty, or the pair's
        /// serial is zero.
        /// </summary>
        private void pair_Enter(object sender, EventArgs e)
        {
            if (this.IsClosing)
            {
                return;
            }
            GeoreferencingPointPair geoRefPointPair = sender as GeoreferencingPointPair;
            if (geoRefPointPair == null)
            {
                return;
            }
            if (this.j_.Count == 0)
            {
                return;
            }
            uint scanPointSerial = geoRefPointPair.FromPointSerial;
            if (scanPointSerial == 0U)
            {
                return;
            }
            RegistrationControlPoint registrationControlPoint = null;
            if (this.EnableMultipleTargetPicking)
            {
                RegistrationControlPoint registrationControlPoint2;
                // With multiple-target picking, a pair mapped in ahf is matched by IsSame against
                // its mapped point, so two pairs with the same serial can resolve to different
                // targets. An unmapped pair falls back to serial matching.
                if (this.ahf.TryGetValue(geoRefPointPair, out registrationControlPoint2))
                {
                    registrationControlPoint = (from p in this.j_
                                                where p.IsSame(registrationControlPoint2) && p.ControlPoint != null && p.ControlPoint.Point3D != null
                                                select p).FirstOrDefault<RegistrationControlPoint>();
                }
                else
                {
                    registrationControlPoint = (from p in this.j_
                                                where p.Serial == scanPointSerial && p.ControlPoint != null && p.ControlPoint.Point3D != null
                                                select p).FirstOrDefault<RegistrationControlPoint>();
                }
            }
            else
            {
                registrationControlPoint = (from p in this.j_
                                            where p.Serial == scanPointSerial && p.ControlPoint != null && p.ControlPoint.Point3D != null
                                            select p).FirstOrDefault<RegistrationControlPoint>();
            }
            if (registrationControlPoint != null)
            {
                this.o(geoRefPointPair);
                this.w(registrationControlPoint);
                this.i(registrationControlPoint.ControlPoint);
            }
        }

        /// <summary>
        /// If the to-point value changes while the form is closing, the change is ignored.
        /// </summary>
        private void GeoreferencingPointPair_ToPointChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.IsClosing)
            {
                return;
            }
            GeoreferencingPointPair geoRefPointPair = (GeoreferencingPointPair)sender;
            bool hasJobContentChanged = this.y();
            if (hasJobContentChanged)
            {
                // Off the UI thread, r is queued with BeginInvoke, so it can run after the rest of
                // this handler has finished.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.r));
                }
                else
                {
                    this.r();
                }
            }
            this.u(geoRefPointPair);
            // After a content change, af is called with null. Without one, af is called with the
            // pair only when its from-coordinate is invalid.
            if (hasJobContentChanged)
            {
                this.af(null);
                this.aa(out this.aha, out this.ahb);
            }
            else if (!geoRefPointPair.FromCoordinateIsValid)
            {
                this.af(geoRefPointPair);
            }
            this.agx = geoRefPointPair;
            this.agz = false;
            // Turning validation on means the au Validating handler on ToPoint runs when focus
            // leaves the editor.
            geoRefPointPair.ToPoint.CausesValidation = true;
        }

        private void GeoreferencingPointPair_FromPointChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // A null argument or any cause other than Picked clears the flag; Picked sets it. It
            // is set before the rest of the handler runs so that Georeference_FromTextChanged can
            // read it.
            this.agz = e != null && e.Cause == ValueChangeCause.Picked;
            GeoreferencingPointPair geoRefPointPair = (GeoreferencingPointPair)sender;
            bool hasJobContentChanged = this.y();
            if (hasJobContentChanged)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.r));
                }
                else
                {
                    this.r();
                }
            }
            this.u(geoRefPointPair);
            if (hasJobContentChanged)
            {
                // Unlike the to-point handler, af receives the pair only after a content change,
                // and no call is made otherwise.
                this.af(geoRefPointPair);
                this.aa(out this.aha, out this.ahb);
            }
            this.agx = geoRefPointPair;
        }

        /// <summary>
        /// A pending agz from a picked from-point change makes this handler skip one text change
        /// and clear the flag. Any other text change is processed the same way as pressing Enter in
        /// the from-point editor.
        /// </summary>
        private void Georeference_FromTextChanged(object sender, EventArgs e)
        {
            if (this.agz)
            {
                this.agz = false;
                return;
            }
            this.OnEnterKeyOnFromPointEdit(sender);
        }

        /// <summary>
        /// Runs the shared change sequence for a from-point edit. Here af is always called: with
        /// null when the pair HasAllData, otherwise with the pair. Off the UI thread, the queued
        /// call is bp. The sender must be a GeoreferencingPointPair, or the cast throws.
        /// </summary>
        private void OnEnterKeyOnFromPointEdit(object sender)
        {
            if (this.IsDisposed)
            {
                return;
            }
            GeoreferencingPointPair geoRefPointPair = (GeoreferencingPointPair)sender;
            bool hasJobContentChanged = this.y();
            if (hasJobContentChanged)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.bp));
                }
                else
                {
                    this.r();
                }
            }
            this.u(geoRefPointPair);
            this.af(geoRefPointPair.HasAllData ? null : geoRefPointPair);
            if (hasJobContentChanged)
            {
                this.aa(out this.aha, out this.ahb);
            }
            this.agx = geoRefPointPair;
            this.agz = false;
        }

        /// <summary>
        /// The calls run in order: k(true, null), then CleanAttachedScans(true), then ag.
        /// </summary>
        private void OnAddPointPair(object sender, EventArgs e)
        {
            this.k(true, null);
            this.CleanAttachedScans(true);
            this.ag();
        }

        /// <summary>
        /// Stores the pair losing focus in agy, or null if the sender is not a pair. It hides that
        /// pair's picking parameters if they are showing, clears agz, and calls ag.
        /// </summary>
        private void OnPairLeave(object sender, EventArgs e)
        {
            if (this.IsClosing)
            {
                return;
            }
            this.agy = (sender as GeoreferencingPointPair);
            if (this.agy != null && this.agy.ToPoint.SmartPickingParametersVisible)
            {
                this.agy.ToPoint.Controller.HidePickingParameters();
            }
            this.agz = false;
            this.ag();
        }

        private void OnDeletePointPair(object sender, EventArgs e)
        {
            GeoreferencingPointPair toRemove = (GeoreferencingPointPair)sender;
            this.l(toRemove, true);
        }

        /// <summary>
        /// Returns true when any point in j_ has the same coordinate, a null TargetName or one
        /// equal to cpName, and matching scan IDs. A null AssociatedScanIds compares as the default
        /// tuple. For example, a point with a null TargetName matches every cpName.
        /// </summary>
        private bool MatchesControlPointData(Point cpPoint, string cpName, ValueTuple<ScanId, ScanId> associatedScanIds)
        {
            return (from p in this.j_
                    where p.IsSameAsCoord(cpPoint) && (p.TargetName == null || p.TargetName == cpName) && p.AssociatedScanIds.GetValueOrDefault().Equals(associatedScanIds)
                    select p).Count<RegistrationControlPoint>() > 0;
        }

        /// <summary>
        /// Only pairs that already have an entry in ahf are updated; a pair without an entry stays
        /// unmapped. An existing mapping is replaced only when its current point is null or has an
        /// empty TargetDisplayName. A mapping that already holds value is left unchanged.
        /// </summary>
        private void AddPairMappingToRegisteredPoint(GeoreferencingPointPair pair, RegistrationControlPoint value)
        {
            if (pair == null)
            {
                return;
            }
            if (this.ahf.ContainsKey(pair))
            {
                RegistrationControlPoint registrationControlPoint;
                if (!this.ahf.TryGetValue(pair, out registrationControlPoint) || registrationControlPoint == value)
                {
                    return;
                }
                if (string.IsNullOrEmpty((registrationControlPoint != null) ? registrationControlPoint.TargetDisplayName : null))
                {
                    this.ahf[pair] = value;
                }
            }
        }

        /// <summary>
        /// Uses the mission that contains ahe, falls back to agu when agu is a
        /// MobileMappingMission, and otherwise returns null.
        /// </summary>
        private MobileMappingMission MobileMappingMission
        {
            get
            {
                TrajectoryVersion trajectoryVersion = this.ahe;
                MobileMappingMission mobileMappingMission = (trajectoryVersion != null) ? trajectoryVersion.ContainingMission : null;
                if (mobileMappingMission == null)
                {
                    mobileMappingMission = (this.agu as MobileMappingMission);
                }
                return mobileMappingMission;
            }
        }

        /// <summary>
        /// ContainsValue checks the dictionary's equality first. The loop then returns the first
        /// key, in enumeration order, whose mapped point IsSame as cpNode, and null if no key
        /// matches.
        /// </summary>
        private GeoreferencingPointPair GetPairForRegisteredPoint(RegistrationControlPoint cpNode)
        {
            if (this.ahf.ContainsValue(cpNode))
            {
                foreach (GeoreferencingPointPair p in this.ahf.Keys)
                {
                    RegistrationControlPoint registered;
                    this.ahf.TryGetValue(p, out registered);
                    if (registered.IsSame(cpNode))
                    {
                        return p;
                    }
                }
            }
            return null;
        }
    }
}
