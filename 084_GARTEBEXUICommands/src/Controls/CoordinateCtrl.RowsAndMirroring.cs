using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl : UserControl
    {
        public event EventHandler MirroringClicked
        {
            add
            {
                // The add and remove accessors retry the Combine or Remove until CompareExchange
                // confirms that no other thread replaced coa in the meantime, so concurrent
                // subscriptions are not lost.
                EventHandler handler = this.coa;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Combine((System.Delegate)source, (System.Delegate)value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.coa, eventHandler, source);
                }
                while (handler != source);
            }
            remove
            {
                EventHandler handler = this.coa;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Remove((System.Delegate)source, (System.Delegate)value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.coa, eventHandler, source);
                }
                while (handler != source);
            }
        }

        /// <summary>
        /// Handlers are not called while ho is set, so changes the control makes to itself do not
        /// raise MirroringClicked.
        /// </summary>
        private void RaiseMirroringClicked(object sender, EventArgs e)
        {
            if (this.coa != null)
            {
                if (!this.ho)
                {
                    this.coa(this, e);
                }
            }
        }

        public void InstructionDataMirrored(List<InstructionData> originalinstructions)
        {
            // ho is forced on while rows are rebuilt and then restored to its earlier value rather
            // than cleared, so a caller that already had it set keeps it set.
            bool saveStop = this.ho;

            InstructionData instruction = null;
            // Every mirrored instruction takes the current vertical angle unit instead of the
            // value stored on the original instruction.
            VerticalAngle beaseRotation = this.an.Units.VerticalAngle;
            int rowIndex = 0;

            this.coe.SuspendLayout();
            this.ho = true;
            // Clearing removes every earlier row; the grid ends up holding only the mirrored
            // copies, in the same order as originalinstructions.
            this.coe.Rows.Clear();

            foreach (InstructionData org in originalinstructions)
            {
                // Mirrors each point about the vertical line x = cnr.X: a point at X = 12 with
                // cnr.X = 10 becomes X = 8, while Y is kept. Both Point and PreviousPoint are
                // mirrored so each segment keeps its direction relative to its predecessor.
                instruction = new InstructionData(org.Code, new Point3D(this.cnr.X * 2 - org.Point.X, org.Point.Y), new Point3D(this.cnr.X * 2 - org.PreviousPoint.X, org.PreviousPoint.Y), org.BaseElevation, beaseRotation, this.cnw);
                instruction.InstructionType = org.InstructionType;
                instruction.IsDelata = org.IsDelata;
                instruction.DataString = org.DataString;
                instruction.IsPercent = org.IsPercent;
                rowIndex = this.coe.Rows.Add(instruction.DataString, instruction);
            }
            // When the list has exactly one instruction, rowIndex stays 0, so that single row is
            // not selected or scrolled to. An empty list also leaves rowIndex at 0.
            if (rowIndex > 0)
            {
                this.coe.Rows[rowIndex].Selected = true;
                this.coe.FirstDisplayedScrollingRowIndex = rowIndex;
            }

            this.coe.ResumeLayout();
            if (this.cnz != null)
            {
                if (!this.cnq)
                {
                    this.cnz(this, System.EventArgs.Empty);
                }
            }
            this.cpa();
            this.ho = saveStop;
        }

        /// <summary>
        /// Returns true when the view point would head back along the segment that ends at le. This
        /// is only checked when le equals the target instruction's point. The target is the last
        /// instruction when cnp is set, otherwise the instruction before the selection.
        /// </summary>
        private bool IsSameAsBeforePoint(Point3D viewPoint)
        {
            if (this.cnt == null)
            {
                return false;
            }

            InstructionData targetInstruction = null;
            if (this.cnp)
            {
                targetInstruction = this.InstructionDataList.LastOrDefault<InstructionData>();
            }
            else
            {
                targetInstruction = this.BeforeSelectedInstruction;
            }

            if (targetInstruction == null)
            {
                return false;
            }

            if (IsSame2DPoint(targetInstruction.Point, this.le))
            {
                Vector3D previousToLast = targetInstruction.PreviousPoint - targetInstruction.Point;
                Vector3D lastPoint = cov(viewPoint) - this.le;

                return cpo(previousToLast.Angle, lastPoint.Angle);
            }
            return false;
        }

        /// <summary>
        /// A single candidate is accepted and the method calls itself again, so it keeps walking
        /// along connected line work until it reaches no candidate, several candidates, or a point
        /// that is already in the list. That last check is what ends the walk on a closed loop.
        /// </summary>
        private void TargetElement()
        {
            List<Point3D> trackingPoints = this.GetTargetPointList();
            if (trackingPoints.Count == 0)
            {
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.amb).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_NoTrackingObject;
                return;
            }
            if (trackingPoints.Count == 1)
            {
                Point3D targetPoint = trackingPoints.First();

                // A candidate that is already an entered point stops the walk, so a closed figure
                // does not add its vertices a second time.
                if (InstructionDataList.Any((idl) =>
                {
                    return IsSame2DPoint(idl.Point, targetPoint);
                }))
                {
                    ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.amb).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_NoTrackingObject;
                    return;
                }
                this.coi.SetCoordinate(targetPoint, this.an, this.coi.ResultCoordinateSystem);
                this.TargetElement();
            }

            if (trackingPoints.Count > 1)
            {
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.amb).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_SomeTrackingObject;
            }
        }

        /// <summary>
        /// Returns the far ends of the segments, in picked plan-view polysegs, that start or end at
        /// le. Segments pointing back along the last entered direction are left out, and duplicate
        /// points are dropped. The list is empty when the active view is not a plan view.
        /// </summary>
        private List<Point3D> GetTargetPointList()
        {
            List<Point3D> returnList = new List<Point3D>();
            if (BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is HoopsSheetView)
            {
                object hoopsView = ((HoopsSheetView)(BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView)).View;
                if (hoopsView is HoopsPlanView)
                {
                    HoopsPlanView planView = hoopsView as HoopsPlanView;
                    // ho is set while the coordinate control is updated, so that this programmatic
                    // update is not handled as user input.
                    bool keyInSaveFlag = this.ho;
                    this.ho = true;
                    this.coi.SetCoordinate(cow(this.le), this.an, this.coi.ResultCoordinateSystem);
                    this.ho = keyInSaveFlag;
                    Point3D pointOnTargetView = planView.ConvertProjectToPage(this.coi.Coordinate);

                    double pickAperature = InputSettings.PickAperture;
                    // The pick box is a square of plus and minus the pick aperture around le,
                    // measured in page units after the project-to-page conversion.
                    Point3D pickMinPosition = pointOnTargetView - new Vector3D(pickAperature, pickAperature);
                    Point3D pickMaxPosition = pointOnTargetView + new Vector3D(pickAperature, pickAperature);

                    Limits3D pickLimits = new Limits3D(pickMinPosition, pickMaxPosition);

                    System.Drawing.Point pickMin = new System.Drawing.Point((int)pickLimits.ptMin.X, (int)pickLimits.ptMin.Y);
                    System.Drawing.Point pickMax = new System.Drawing.Point((int)pickLimits.ptMax.X, (int)pickLimits.ptMax.Y);

                    Brimeto.Sdk.UI.PickAperature pickAperatureCache = new Brimeto.Sdk.UI.PickAperature(planView as Brimeto.Sdk.UI.IViewBase, pickMin, pickMax);
                    pickAperatureCache.IsPick = true;
                    ICollection pickPolysegs = planView.ViewCache.Pick(pickAperatureCache);

                    List<Brimeto.Vce.Geometry.PolySeg.Segment.Segment> targetSegments = new List<Brimeto.Vce.Geometry.PolySeg.Segment.Segment>();
                    foreach (object pIt in pickPolysegs)
                    {
                        // Each picked item is treated as a uint handle and resolved through the
                        // concordance. Items that are not polysegs are ignored.
                        uint pAsUint = (uint)pIt;

                        IPolyseg hps = (this.an.Concordance.Lookup(pAsUint)) as IPolyseg;
                        if (hps != null)
                        {
                            Brimeto.Vce.Geometry.PolySeg.PolySeg checkPolySeg = ((IHorizontalPolyseg)hps).ComputePolySeg();
                            Brimeto.Vce.Geometry.PolySeg.Segment.Segment pl = checkPolySeg.FirstSegment;
                            while (pl != null)
                            {
                                targetSegments.Add(pl);
                                pl = checkPolySeg.Next(pl);
                            }
                        }
                    }

                    Vector3D lastAngle = Vector3D.Zero;
                    InstructionData lastInstruction = this.InstructionDataList.LastOrDefault<InstructionData>();
                    if (lastInstruction != null)
                    {
                        lastAngle = cow(lastInstruction.Point) - cow(lastInstruction.PreviousPoint);
                    }

                    foreach (Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment in targetSegments)
                    {
                        Point3D addPoint;

                        if (IsSame2DPoint(this.le, cov(segment.BeginPoint)))
                        {
                            addPoint = (Point3D)segment.EndPoint;
                        }
                        else
                        {
                            if (!IsSame2DPoint(this.le, cov(segment.EndPoint)))
                            {
                                continue;
                            }

                            addPoint = (Point3D)segment.BeginPoint;
                        }

                        Vector3D segAngle = cow(this.le) - addPoint;

                        // A zero direction means no instruction has been entered yet, so every
                        // connected segment is accepted.
                        if (lastAngle.Equals(Vector3D.Zero) || !cpo(lastAngle.Angle, segAngle.Angle))
                        {
                            if (!returnList.Any((pl) => { return (addPoint.Equals(pl)); }))
                            {
                                returnList.Add(addPoint);
                            }
                        }
                    }
                }
            }
            return returnList;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedRow();

            // Selecting the last row is done with ho set, so that the selection change is not
            // handled as user input.
            bool mirroringSaveFlag = this.ho;
            this.ho = true;

            if (this.cnt == null)
            {
                if (this.coe.RowCount != 0)
                {
                    this.coe.Rows[this.coe.RowCount - 1].Selected = true;
                }
            }
            this.ho = mirroringSaveFlag;

            this.cph();
            this.FocusCoordinate();
            this.cpa();

            // Once the grid is empty, con is checked and the instruction type cannot be changed.
            if (this.coe.RowCount == 0)
            {
                this.con.Checked = true;
            }

            InstructionDataCtrl comb = this.cnu;
            if (this.coe.RowCount == 0)
            {
                comb.InstructionTypeEnabled = false;
            }
            else if (this.cnp)
            {
                comb.InstructionTypeEnabled = true;
            }
            else
            {
                comb.InstructionTypeEnabled = this.BeforeSelectedInstruction != null;
            }
        }

        /// <summary>
        /// Removes only the first selected row that holds an InstructionData, and returns that
        /// row's former index, or -1 when nothing was removed.
        /// </summary>
        private int DeleteSelectedRow()
        {
            int rowIndex = -1;
            foreach (DataGridViewRow row in this.coe.SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    InstructionData instruction = row.Cells[this.coq.Index].Value as InstructionData;
                    if (instruction != null)
                    {
                        rowIndex = row.Index;
                        bool mirroringSaveFlag = this.ho;
                        this.ho = true;
                        this.coe.Rows.RemoveAt(row.Index);
                        this.ho = mirroringSaveFlag;
                        break;
                    }
                }
            }

            if (rowIndex < 0)
            {
                return rowIndex;
            }

            // The row that moved up into the removed index is selected, but only when cnt is null.
            if (rowIndex < this.coe.RowCount)
            {
                if (this.cnt == null)
                {
                    this.coe.Rows[rowIndex].Selected = true;
                }
            }

            // When cnt is set, it is given back the point the removed row followed, with that
            // point's elevation. The start point cnr and elevation hp are used when the first row
            // was removed or only one row is left.
            if (this.cnt != null)
            {
                Point3D addPoint = Point3D.Undefined;
                double parentElevation = 0;

                if ((rowIndex == 0) || (this.coe.RowCount == 1))
                {
                    addPoint = this.cnr;
                    parentElevation = this.hp;
                }
                else
                {
                    InstructionData parentInstruction;
                    // rowIndex equal to RowCount means the removed row was the last one. In that
                    // case the row two above is used as the parent instead of the row directly
                    // above.
                    if (rowIndex != this.coe.RowCount)
                    {
                        parentInstruction = (this.coe[coq.Index, rowIndex - 1].Value as InstructionData);
                    }
                    else
                    {
                        parentInstruction = (this.coe[coq.Index, rowIndex - 2].Value as InstructionData);
                    }

                    if (parentInstruction != null)
                    {
                        addPoint = parentInstruction.Point;
                        parentElevation = parentInstruction.Elevation;
                    }
                }

                if (!addPoint.IsUndefined)
                {
                    this.cnt.InsertPreviousPoint(addPoint, parentElevation);
                }
            }

            return rowIndex;
        }

        private void button_Click(object sender, System.EventArgs e)
        {
            // A coordinate refused by apk is not added; the status message says the same
            // coordinate is already selected.
            if (!this.apk(this.coi.Coordinate))
            {
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.coi).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_SameCoordinateIsSelected;
                return;
            }

            this.coz();
        }

        public event System.EventHandler InputMethodChanged
        {
            add
            {
                EventHandler handler = this.cob;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Combine((System.Delegate)source, (System.Delegate)value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.cob, eventHandler, source);
                }
                while (handler != source);
            }
            remove
            {
                EventHandler handler = this.cob;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Remove((System.Delegate)source, (System.Delegate)value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.cob, eventHandler, source);
                }
                while (handler != source);
            }
        }
    }
}
