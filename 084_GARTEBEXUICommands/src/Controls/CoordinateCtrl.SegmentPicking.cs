using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.Controls
{
    /// <summary>
    /// Coordinate control.
    /// </summary>
    public partial class CoordinateCtrl : UserControl
    {
        /// <summary>
        /// Reset the position of the currently selected cell in the rep cell.
        /// </summary>
        private void ResetCurrentCellPosition()
        {
            int index = -1;
            // An empty table leaves everything untouched, including layout suspension.
            if (dgv_List.Rows.Count > 0)
            {
                this.SuspendLayout();
                dgv_List.SuspendLayout();

                if (dgv_List.SelectedRows.Count > 0)
                {
                    index = dgv_List.SelectedRows[0].Index;
                }

                //Current selection cell's location
                bool selectionChanged = m_SetRuleData;
                m_SetRuleData = true;

                // Each non-new row is selected in turn so that its input and insert-button state
                // is recomputed. The original selection is restored afterwards when one existed.
                foreach (DataGridViewRow row in dgv_List.Rows)
                {
                    if (row.IsNewRow == false)
                    {
                        row.Selected = true;
                        UpdateCoordinateInput();
                        UpdateInsertButton();
                    }
                }

                m_SetRuleData = selectionChanged;

                if (index >= 0)
                {
                    dgv_List.Rows[index].Selected = true;
                }

                dgv_List.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Refresh the instruction table and the related input state.
        /// </summary>
        private void UpdateCoordInfo()
        {
            // Without a current instruction nothing is refreshed.
            if (m_SelectedData == null)
            {
                return;
            }

            this.SuspendLayout();
            dgv_List.SuspendLayout();

            UpdateInstructionTable();
            UpdateCoordinateInput();
            UpdateInsertButton();

            dgv_List.ResumeLayout();
            this.ResumeLayout();
        }

        private void OnCheckPercentChanged(object sender, EventArgs eventArgs)
        {
            if (m_ProgramCheck)
            {
                return;
            }

            if (chk_InsertLineSegment.Checked)
            {
                btn_Add.Text = StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Insert;

                m_SetRuleData = false;
                m_ChangeMode = true;

                // The delta handler returns early while m_ProgramCheck is true, so unchecking chk_AutoUpdate here does
                // not run its branch. The two checkboxes therefore behave as exclusive options
                // without recursion.
                m_ProgramCheck = true;
                chk_AutoUpdate.Checked = false;
                m_ProgramCheck = false;

                FocusCoordinate();
            }
            else
            {
                //locate mode
                m_ChangeMode = false;

                FocusCoordinate();

                //When the state is not "change", the text value is changed.
                if (m_SetRuleData == false)
                {
                    btn_Add.Text = StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Change;
                }
            }

            // Instruction type editing is off for an empty table. It is on when m_SetRuleData is set.
            // Otherwise it depends on whether there is an instruction before the selection.
            this.m_InstructionCtrl.InstructionTypeEnabled = (dgv_List.RowCount == 0
                                                 ? false
                                                 : m_SetRuleData
                                                   ? true
                                                   : BeforeSelectedInstruction != null);

            SetInstructionAnchor();
        }

        private void OnCheckDeltaChanged(object sender, EventArgs eventArgs)
        {
            if (m_ProgramCheck)
            {
                return;
            }

            if (chk_AutoUpdate.Checked)
            {
                btn_Add.Text = StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Add;

                m_SetRuleData = true;
                m_ChangeMode = false;

                // The same guard is used in the other direction. Unchecking chk_InsertLineSegment must not re-enter
                // the percent handler.
                m_ProgramCheck = true;
                chk_InsertLineSegment.Checked = false;
                m_ProgramCheck = false;

                FocusCoordinate();
            }
            else
            {
                //locate mode
                m_SetRuleData = false;

                FocusCoordinate();

                //When the state is not "change", the text value is changed.
                if (m_ChangeMode == false)
                {
                    btn_Add.Text = StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Change;
                }
            }

            this.m_InstructionCtrl.InstructionTypeEnabled = (dgv_List.RowCount == 0
                                                 ? false
                                                 : m_SetRuleData
                                                   ? true
                                                   : BeforeSelectedInstruction != null);

            SetInstructionAnchor();
        }

        private void ReferenceElement_EntityPicked(object sender,
                                                   Brimeto.Sdk.UI.ValueChangedEventArgs valueChangedEventArgs)
        {
            ((ContainerControlDefault)m_SelectEntity).StatusMessage = string.Empty;
            if (m_SelectEntity.Entity == null)
            {
                return;
            }

            // Without a defined m_CenterPoint and a numeric m_BasePointData, no coordinate can be computed. The m_InvalidCenterPoint event
            // is raised instead, and the pick is abandoned.
            if (m_CenterPoint.IsUndefined ||
                double.IsNaN(m_BasePointData))
            {
                if (m_InvalidCenterPoint != null)
                {
                    m_InvalidCenterPoint(this, EventArgs.Empty);
                }

                return;
            }

            IPolyseg polyseg = m_SelectEntity.Entity as IPolyseg;
            if (polyseg != null)
            {
                // m_IsUpdating is forced on only for the selection and then restored to its earlier value.
                bool keepAddingChanged = m_IsUpdating;

                m_IsUpdating = true;

                SelectPolyseg(polyseg);

                m_IsUpdating = keepAddingChanged;

                SetInstructionAnchor();
            }

            // When chk_KeepPicking is checked, a new pick starts right after each pick, so segments can be
            // taken one after another.
            if (chk_KeepPicking.Checked)
            {
                BeginPointPick();
            }
        }

        /// <summary>
        /// Select the specified polyseg.
        /// </summary>
        /// <param name="polyseg"></param>
        /// <returns></returns>
        private bool SelectPolyseg(IPolyseg polyseg)
        {
            if (polyseg == null)
            {
                return false;
            }

            //Compute the segment using point as input.
            List<Point3D> segments = GetSelectSegment(polyseg);
            if (segments.Count == 0)
            {
                return false;
            }

            // The previous value is saved and restored rather than cleared. This keeps an outer
            // caller that already set it unaffected.
            bool currentUnitChanging = m_ProgramCheck;
            m_ProgramCheck = true;

            Brimeto.Vce.Corridor.TemplateBase.InstructionInfo originalType = m_InstructionCtrl.InstructionType;
            Brimeto.Vce.Corridor.ICode originalCode = m_InstructionCtrl.Code;
            bool originalDelta = m_InstructionCtrl.IsDelta;
            bool originalPercent = m_InstructionCtrl.IsPercent;
            bool changeMode = IsChangeMode;

            Brimeto.Vce.Corridor.TemplateBase.InstructionInfo instructionType = m_InstructionCtrl.InstructionType;
            Brimeto.Vce.Corridor.ICode code = m_InstructionCtrl.Code;
            bool isDelta = m_InstructionCtrl.IsDelta;
            bool isPercent = m_InstructionCtrl.IsPercent;
            bool retreated = false;
            // This count is taken before any removal. The later test against it therefore still
            // sees the original number of instructions.
            int instructionCount = InstructionDataList.Count;

            //Is pick backwards
            //If it pick backwards, set input point backwards
            while (instructionCount > 0 && IsInputtedPoint(segments.FirstOrDefault()))
            {
                instructionType = m_SelectedData.InstructionType;
                code = m_SelectedData.Code;
                isDelta = m_SelectedData.IsDelata;
                isPercent = m_SelectedData.IsPercent;

                RemoveLastInstruction();
                retreated = true;

                // After a removal leaves nothing selected, the last remaining row is selected so
                // that later steps have a current instruction.
                if (m_SelectedData == null && dgv_List.RowCount != 0)
                {
                    dgv_List.Rows[dgv_List.RowCount - 1].Selected = true;
                }

                SetInstructionAnchor();
            }

            // The captured settings go back into m_InstructionCtrl when a retreat happened or in change mode.
            // This way the re-entered point keeps the removed instruction's settings.
            if (retreated || IsChangeMode)
            {
                m_InstructionCtrl.InstructionType = instructionType;
                m_InstructionCtrl.Code = code;
                m_InstructionCtrl.IsDelta = isDelta;
                m_InstructionCtrl.IsPercent = isPercent;
            }

            m_ProgramCheck = currentUnitChanging;

            foreach (Point3D point in segments)
            {
                // With more than one instruction, points that are already input are not entered
                // again. With zero or one instruction, every returned point is set.
                if (instructionCount <= 1 || IsInputtedPoint(point) == false)
                {
                    //Set the coordinate from the returned segment.
                    m_CoordinateEdit.SetCoordinate(point, (IProject)m_Project, null);
                }
            }

            //If it is a change mode, don't back.
            if (retreated && changeMode == false)
            {
                m_SelectedData.InstructionType = originalType;
                m_SelectedData.Code = originalCode;
                m_SelectedData.IsDelata = originalDelta;
                m_SelectedData.IsPercent = originalPercent;
                m_InstructionCtrl.InstructionType = originalType;
                SetCurrentInstruction(m_SelectedData);
                m_SelectedData.DataString = m_InstructionCtrl.DataString;

                UpdateInsertButton();
            }

            return true;
        }

        /// <summary>
        /// Get segment when point in polyseg is picked.
        /// </summary>
        /// <param name="polyseg">Pick up polyseg.</param>
        /// <returns>Segments to select.</returns>
        private List<Point3D> GetSelectSegment(IPolyseg polyseg)
        {
            List<Point3D> segments = new List<Point3D>();

            Brimeto.Vce.Geometry.PolySeg.PolySeg nearestPS
                = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
            // The polyseg is moved into world coordinates with h_Scale and v_Scale before searching. This
            // matches the pick point, whose Z is set by Adjust.
            nearestPS.OCSToWorld = new Matrix4D(h_Scale, v_Scale, 1.0);

            nearestPS = nearestPS.ToWorld();

            Point3D worldPickPoint = Adjust(m_SelectEntity.PickPointWorld);

            Brimeto.Vce.Geometry.PolySeg.Segment.Segment nearestSeg;
            double distance;
            Point3D projectionPoint, nearestSegPt;
            double paramOnSeg;
            Vector3D tangentAt;
            double curveRadiusAt;
            Side sideOfTStart;
            double projectionParam;

            //Nearest point to pick on the polyseg whole
            nearestPS.FindPointFromPoint(worldPickPoint, out nearestSeg,
                                         out paramOnSeg, out nearestSegPt,
                                         out distance, out tangentAt, out curveRadiusAt, out sideOfTStart);

            // No nearest segment means nothing is selected, so an empty list is returned.
            if (nearestSeg == null)
            {
                return segments;
            }

            // This stays undefined when there are no instructions, or when neither branch applies.
            // IsSame2DPoint treats undefined as never equal, so the later duplicate checks then
            // exclude nothing.
            Point3D inputBackPoint = Point3D.Undefined;
            if (InstructionDataList.Count > 0)
            {
                if (m_SetRuleData)
                {
                    inputBackPoint = InstructionDataList.LastOrDefault().PreviousPoint;
                }
                else if (m_SelectedData != null)
                {
                    if (BeforeSelectedInstruction != null)
                    {
                        inputBackPoint = BeforeSelectedInstruction.PreviousPoint;
                    }
                }
            }

            //When the segment is already input, it doesn't operate it.
            if (CheckSegment(nearestSeg))
            {
                return segments;
            }

            //Parameter that decides which end of the nearest segment comes first
            double interSectionParam = 0.5;
            bool projectedOnSegment = false;

            //When the point lies inside the polyseg, the projection on the segment is used.
            if (nearestPS.PointInPolyseg(m_AnchorPoint) == PointInPolySegReturn.INSIDE_POLYSEG)
            {
                nearestSeg.ProjectPoint(m_AnchorPoint, out projectionParam, out projectionPoint, out sideOfTStart);
                if (projectionParam >= 0 && projectionParam <= 1)
                {
                    projectedOnSegment = true;
                    interSectionParam = projectionParam;
                }
            }

            if (projectedOnSegment == false)
            {
                double beginAngle = (nearestSeg.BeginPoint - m_AnchorPoint).Angle;
                if (IsSameDirectionAngle(beginAngle, (nearestSeg.EndPoint - m_AnchorPoint).Angle))
                {
                    //Both ends lie in the same direction: the nearer end comes first
                    interSectionParam = ((nearestSeg.BeginPoint - m_AnchorPoint).Length <= (nearestSeg.EndPoint - m_AnchorPoint).Length)
                                            ? 1
                                            : 0;
                }
            }

            //Decide to start or to intersect at the end in having been proportional intersection
            if (paramOnSeg <= interSectionParam)
            {
                //Exclude duplicate point on first and last point of Segment
                if (IsSame2DPoint(nearestSeg.BeginPoint, m_AnchorPoint) == false)
                {
                    segments.Add(AdjustInverse(nearestSeg.BeginPoint));
                }

                // The second end is skipped when it equals m_AnchorPoint or the previous point of the last or
                // preceding instruction. After a projection hit, it is also skipped unless the
                // first end equals m_AnchorPoint, so a hit inside the segment yields only one point.
                if (IsSame2DPoint(nearestSeg.EndPoint, m_AnchorPoint) == false &&
                   IsSame2DPoint(nearestSeg.EndPoint, inputBackPoint) == false &&
                   (projectedOnSegment == false || IsSame2DPoint(nearestSeg.BeginPoint, m_AnchorPoint)))
                {
                    //Exclude duplicate point on the last point of previous segment
                    segments.Add(AdjustInverse(nearestSeg.EndPoint));
                }
            }
            else
            {
                //Exclude duplicate point on first and last point of Segment
                if (IsSame2DPoint(nearestSeg.EndPoint, m_AnchorPoint) == false)
                {
                    segments.Add(AdjustInverse(nearestSeg.EndPoint));
                }

                if (IsSame2DPoint(nearestSeg.BeginPoint, m_AnchorPoint) == false &&
                   IsSame2DPoint(nearestSeg.BeginPoint, inputBackPoint) == false &&
                   (projectedOnSegment == false || IsSame2DPoint(nearestSeg.EndPoint, m_AnchorPoint)))
                {
                    //Exclude duplicate point on the last point of previous segment
                    segments.Add(AdjustInverse(nearestSeg.BeginPoint));
                }
            }

            return segments;
        }

        /// <summary>
        /// Determine whether it is able to select segment both two points.
        /// </summary>
        /// <param name="a">First segment.</param>
        /// <param name="b">Second segment.</param>
        /// <returns>Being able to select simultaneously the segment of two points :true / Otherwise:false.</returns>
        private bool SelectBothPointSegment(
            Brimeto.Vce.Geometry.PolySeg.Segment.Segment a,
            Brimeto.Vce.Geometry.PolySeg.Segment.Segment b)
        {
            // This is true when both ends match in the same order or in reverse order. Z is not
            // compared.
            if ((IsSame2DPoint(a.BeginPoint, b.BeginPoint)
                == false) ||
               (IsSame2DPoint(a.EndPoint, b.EndPoint)
                == false))
            {
                if ((IsSame2DPoint(a.BeginPoint, b.EndPoint)
                    == false) ||
                   (IsSame2DPoint(a.EndPoint, b.BeginPoint)
                    == false))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Determine whether the segment begins at an already input point.
        /// </summary>
        /// <param name="nearestSeg">Nearest segment of pick up point.</param>
        /// <returns>Already input :true / Otherwise:false.</returns>
        private bool CheckSegment(Brimeto.Vce.Geometry.PolySeg.Segment.Segment nearestSeg)
        {
            return InstructionDataList.Any((instructionData) =>
            {
                if (CoordinateCtrl.IsSame2DPoint(instructionData.CurrentPoint, nearestSeg.BeginPoint))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Whether two points are the same (Z check is not done).
        /// </summary>
        internal static bool IsSame2DPoint(Point3D a, Point3D b)
        {
            if (a.IsUndefined == false &&
               b.IsUndefined == false)
            {
                // Undefined points are never equal, including an undefined point compared with
                // itself.
                return Point3D.IsDuplicate2D(ref a, ref b);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Whether two angles are the same direction of base on 180 degress.
        /// </summary>
        /// <param name="a">First angle.</param>
        /// <param name="b">Second angle.</param>
        /// <returns>Determination result.</returns>
        private bool IsSameDirectionAngle(double a, double b)
        {
            // Differences are first wrapped into [0, 2π) and then folded to at most π, so the
            // check is symmetric. For example, a − b = −0.08 wraps to about 6.203, which folds to
            // about 0.080 rad (about 4.6°). That is below the 5° tolerance, so the result is true.
            double val = GetValidAzimuth(a - b);
            if (val > Math.PI)
            {
                val = Math.PI * 2 - val;
            }

            // The tolerance is one degree in radians, and the comparison allows under five of
            // them. Opposite directions (a difference near π) give false.
            double tolerance = Math.PI / 180;
            return (val < tolerance * 5);
        }

        /// <summary>
        /// Get angle of PI range.
        /// </summary>
        /// <param name="value">Input angle.</param>
        /// <returns>Output angle.</returns>
        private static double GetValidAzimuth(double value)
        {
            double val = 2 * Math.PI;
            // Negative input is raised by whole turns and input at or above 2π is lowered, so the
            // result lies in [0, 2π). For example, −0.5 gives about 5.783, and 7.0 gives about
            // 0.717. The clamp below keeps any rounding residue from coming out negative.
            while (value < 0)
            {
                value += val;
            }

            while (value >= val)
            {
                value -= val;
            }

            if (value < 0)
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Whether two values are the same.
        /// </summary>
        internal static bool IsSameDouble(double a, double b)
        {
            if (double.IsNaN(a) == false &&
               double.IsNaN(b) == false)
            {
                // The values must lie within 1e-6 of each other. NaN is never equal, even to NaN.
                return (Math.Abs(a - b) < 0.000001d);
            }
            else
            {
                return false;
            }
        }

        private void Element_Click(object sender, EventArgs e)
        {
            if (m_CenterPoint.IsUndefined ||
               double.IsNaN(m_BasePointData))
            {
                if (m_InvalidCenterPoint != null)
                {
                    m_InvalidCenterPoint(this, EventArgs.Empty);
                }

                return;
            }

            BeginPointPick();
        }

        private void BeginPointPick()
        {
            // During the pick, m_SetRuleData and m_IsUpdating are forced on. They are then restored, and the detail
            // control is refreshed both times so that it reflects each state.
            bool coordinateByPicking = m_SetRuleData;
            m_SetRuleData = true;

            bool keepAddingChanged = m_IsUpdating;
            m_IsUpdating = true;

            SetInstructionAnchor();

            // Any previous entity is cleared programmatically first, so the same entity can be
            // picked again.
            m_SelectEntity.Clear(Brimeto.Sdk.UI.InputMethod.Programmatic);
            StartEntityPick();

            m_IsUpdating = keepAddingChanged;
            m_SetRuleData = coordinateByPicking;

            SetInstructionAnchor();

            m_SelectEntity.Focus();
        }
    }
}
