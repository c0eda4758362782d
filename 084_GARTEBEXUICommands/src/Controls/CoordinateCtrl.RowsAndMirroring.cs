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
                // confirms that no other thread replaced m_MirroringClicked in the meantime, so concurrent
                // subscriptions are not lost.
                EventHandler handler = this.m_MirroringClicked;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Combine(source, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_MirroringClicked, eventHandler, source);
                }
                while (handler != source);
            }
            remove
            {
                EventHandler handler = this.m_MirroringClicked;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Remove(source, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_MirroringClicked, eventHandler, source);
                }
                while (handler != source);
            }
        }

        /// <summary>
        /// Handlers are not called while m_ProgramCheck is set, so changes the control makes to itself do not
        /// raise MirroringClicked.
        /// </summary>
        private void RaiseMirroringClicked(object sender, EventArgs e)
        {
            if (this.m_MirroringClicked != null)
            {
                if (!this.m_ProgramCheck)
                {
                    this.m_MirroringClicked(this, e);
                }
            }
        }

        public void InstructionDataMirrored(List<InstructionData> originalinstructions)
        {
            // m_ProgramCheck is forced on while rows are rebuilt and then restored to its earlier value rather
            // than cleared, so a caller that already had it set keeps it set.
            bool saveStop = this.m_ProgramCheck;

            InstructionData instruction = null;
            // Every mirrored instruction takes the current vertical angle unit instead of the
            // value stored on the original instruction.
            VerticalAngle beaseRotation = this.m_Project.Units.VerticalAngle;
            int rowIndex = 0;

            this.dgv_List.SuspendLayout();
            this.m_ProgramCheck = true;
            // Clearing removes every earlier row; the grid ends up holding only the mirrored
            // copies, in the same order as originalinstructions.
            this.dgv_List.Rows.Clear();

            foreach (InstructionData org in originalinstructions)
            {
                // Mirrors each point about the vertical line x = m_CenterPoint.X: a point at X = 12 with
                // m_CenterPoint.X = 10 becomes X = 8, while Y is kept. Both Point and PreviousPoint are
                // mirrored so each segment keeps its direction relative to its predecessor.
                instruction = new InstructionData(org.Code, new Point3D(this.m_CenterPoint.X * 2 - org.Point.X, org.Point.Y), new Point3D(this.m_CenterPoint.X * 2 - org.PreviousPoint.X, org.PreviousPoint.Y), org.BaseElevation, beaseRotation, this.m_Side);
                instruction.InstructionType = org.InstructionType;
                instruction.IsDelata = org.IsDelata;
                instruction.DataString = org.DataString;
                instruction.IsPercent = org.IsPercent;
                rowIndex = this.dgv_List.Rows.Add(instruction.DataString, instruction);
            }
            // When the list has exactly one instruction, rowIndex stays 0, so that single row is
            // not selected or scrolled to. An empty list also leaves rowIndex at 0.
            if (rowIndex > 0)
            {
                this.dgv_List.Rows[rowIndex].Selected = true;
                this.dgv_List.FirstDisplayedScrollingRowIndex = rowIndex;
            }

            this.dgv_List.ResumeLayout();
            if (this.m_CoordinateListChanged != null)
            {
                if (!this.m_IsUpdating)
                {
                    this.m_CoordinateListChanged(this, System.EventArgs.Empty);
                }
            }
            this.SetInstructionAnchor();
            this.m_ProgramCheck = saveStop;
        }

        /// <summary>
        /// Returns true when the view point would head back along the segment that ends at m_AnchorPoint. This
        /// is only checked when m_AnchorPoint equals the target instruction's point. The target is the last
        /// instruction when m_SetRuleData is set, otherwise the instruction before the selection.
        /// </summary>
        private bool IsSameAsBeforePoint(Point3D viewPoint)
        {
            if (this.m_SelectedData == null)
            {
                return false;
            }

            InstructionData targetInstruction = null;
            if (this.m_SetRuleData)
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

            if (IsSame2DPoint(targetInstruction.Point, this.m_AnchorPoint))
            {
                Vector3D previousToLast = targetInstruction.PreviousPoint - targetInstruction.Point;
                Vector3D lastPoint = Adjust(viewPoint) - this.m_AnchorPoint;

                return IsSameDirectionAngle(previousToLast.Angle, lastPoint.Angle);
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
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.m_SelectEntity).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_NoTrackingObject;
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
                    ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.m_SelectEntity).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_NoTrackingObject;
                    return;
                }
                this.m_CoordinateEdit.SetCoordinate(targetPoint, this.m_Project, this.m_CoordinateEdit.ResultCoordinateSystem);
                this.TargetElement();
            }

            if (trackingPoints.Count > 1)
            {
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.m_SelectEntity).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_SomeTrackingObject;
            }
        }

        /// <summary>
        /// Returns the far ends of the segments, in picked plan-view polysegs, that start or end at
        /// m_AnchorPoint. Segments pointing back along the last entered direction are left out, and duplicate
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
                    // m_ProgramCheck is set while the coordinate control is updated, so that this programmatic
                    // update is not handled as user input.
                    bool keyInSaveFlag = this.m_ProgramCheck;
                    this.m_ProgramCheck = true;
                    this.m_CoordinateEdit.SetCoordinate(AdjustInverse(this.m_AnchorPoint), this.m_Project, this.m_CoordinateEdit.ResultCoordinateSystem);
                    this.m_ProgramCheck = keyInSaveFlag;
                    Point3D pointOnTargetView = planView.ConvertProjectToPage(this.m_CoordinateEdit.Coordinate);

                    double pickAperature = InputSettings.PickAperture;
                    // The pick box is a square of plus and minus the pick aperture around m_AnchorPoint,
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

                        IPolyseg hps = (this.m_Project.Concordance.Lookup(pAsUint)) as IPolyseg;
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
                        lastAngle = AdjustInverse(lastInstruction.Point) - AdjustInverse(lastInstruction.PreviousPoint);
                    }

                    foreach (Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment in targetSegments)
                    {
                        Point3D addPoint;

                        if (IsSame2DPoint(this.m_AnchorPoint, Adjust(segment.BeginPoint)))
                        {
                            addPoint = (Point3D)segment.EndPoint;
                        }
                        else
                        {
                            if (!IsSame2DPoint(this.m_AnchorPoint, Adjust(segment.EndPoint)))
                            {
                                continue;
                            }

                            addPoint = (Point3D)segment.BeginPoint;
                        }

                        Vector3D segAngle = AdjustInverse(this.m_AnchorPoint) - addPoint;

                        // A zero direction means no instruction has been entered yet, so every
                        // connected segment is accepted.
                        if (lastAngle.Equals(Vector3D.Zero) || !IsSameDirectionAngle(lastAngle.Angle, segAngle.Angle))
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

            // Selecting the last row is done with m_ProgramCheck set, so that the selection change is not
            // handled as user input.
            bool mirroringSaveFlag = this.m_ProgramCheck;
            this.m_ProgramCheck = true;

            if (this.m_SelectedData == null)
            {
                if (this.dgv_List.RowCount != 0)
                {
                    this.dgv_List.Rows[this.dgv_List.RowCount - 1].Selected = true;
                }
            }
            this.m_ProgramCheck = mirroringSaveFlag;

            this.CoordinateLines();
            this.FocusCoordinate();
            this.SetInstructionAnchor();

            // Once the grid is empty, chk_AutoUpdate is checked and the instruction type cannot be changed.
            if (this.dgv_List.RowCount == 0)
            {
                this.chk_AutoUpdate.Checked = true;
            }

            InstructionDataCtrl comb = this.m_InstructionCtrl;
            if (this.dgv_List.RowCount == 0)
            {
                comb.InstructionTypeEnabled = false;
            }
            else if (this.m_SetRuleData)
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
            foreach (DataGridViewRow row in this.dgv_List.SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    InstructionData instruction = row.Cells[this.col_InstructionData.Index].Value as InstructionData;
                    if (instruction != null)
                    {
                        rowIndex = row.Index;
                        bool mirroringSaveFlag = this.m_ProgramCheck;
                        this.m_ProgramCheck = true;
                        this.dgv_List.Rows.RemoveAt(row.Index);
                        this.m_ProgramCheck = mirroringSaveFlag;
                        break;
                    }
                }
            }

            if (rowIndex < 0)
            {
                return rowIndex;
            }

            // The row that moved up into the removed index is selected, but only when m_SelectedData is null.
            if (rowIndex < this.dgv_List.RowCount)
            {
                if (this.m_SelectedData == null)
                {
                    this.dgv_List.Rows[rowIndex].Selected = true;
                }
            }

            // When m_SelectedData is set, it is given back the point the removed row followed, with that
            // point's elevation. The start point m_CenterPoint and elevation m_BasePointData are used when the first row
            // was removed or only one row is left.
            if (this.m_SelectedData != null)
            {
                Point3D addPoint = Point3D.Undefined;
                double parentElevation = 0;

                if ((rowIndex == 0) || (this.dgv_List.RowCount == 1))
                {
                    addPoint = this.m_CenterPoint;
                    parentElevation = this.m_BasePointData;
                }
                else
                {
                    InstructionData parentInstruction;
                    // rowIndex equal to RowCount means the removed row was the last one. In that
                    // case the row two above is used as the parent instead of the row directly
                    // above.
                    if (rowIndex != this.dgv_List.RowCount)
                    {
                        parentInstruction = (this.dgv_List[col_InstructionData.Index, rowIndex - 1].Value as InstructionData);
                    }
                    else
                    {
                        parentInstruction = (this.dgv_List[col_InstructionData.Index, rowIndex - 2].Value as InstructionData);
                    }

                    if (parentInstruction != null)
                    {
                        addPoint = parentInstruction.Point;
                        parentElevation = parentInstruction.Elevation;
                    }
                }

                if (!addPoint.IsUndefined)
                {
                    this.m_SelectedData.InsertPreviousPoint(addPoint, parentElevation);
                }
            }

            return rowIndex;
        }

        private void button_Click(object sender, System.EventArgs e)
        {
            // A coordinate refused by ValidateCoordinate is not added; the status message says the same
            // coordinate is already selected.
            if (!this.ValidateCoordinate(this.m_CoordinateEdit.Coordinate))
            {
                ((Brimeto.Vce.UI.Controls.ContainerControlDefault)this.m_CoordinateEdit).StatusMessage = Commands.StrongTypedStringTable.CoordinateCtrl_SameCoordinateIsSelected;
                return;
            }

            this.Calculate();
        }

        public event System.EventHandler InputMethodChanged
        {
            add
            {
                EventHandler handler = this.m_InputMethodChanged;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Combine(source, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_InputMethodChanged, eventHandler, source);
                }
                while (handler != source);
            }
            remove
            {
                EventHandler handler = this.m_InputMethodChanged;
                EventHandler source;
                do
                {
                    source = handler;
                    EventHandler eventHandler = (EventHandler)Delegate.Remove(source, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_InputMethodChanged, eventHandler, source);
                }
                while (handler != source);
            }
        }
    }
}
