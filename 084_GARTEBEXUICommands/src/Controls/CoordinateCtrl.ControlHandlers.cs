/*
 * Event handlers for a control that edits a grid of instruction rows, each with a point, code and
 * values, alongside a coordinate editor and an instruction control. Selecting a grid row loads
 * that row into the editors. A coordinate edit is checked against neighbouring points before
 * Calculate runs. The interruption button copies the instruction control's values into the
 * selected row, rewrites its grid cell and re-chains every row's previous point. The
 * m_ProgramCheck flag is raised while the code itself writes into controls, so handlers fired by
 * those writes return early or raise no events. Static helpers test whether an instruction, or its
 * chain of reference nodes, lies on a given level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl : UserControl
    {
        /// <summary>
        /// Index 1 of the input method combo shows the picking controls (select button,
        /// keep-picking box) and hides the coordinate editor and Add button; any other index does
        /// the reverse.
        /// </summary>
        private void instructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isCoordinateType = cb_InputMethod.SelectedIndex == 1;

            m_CoordinateEdit.Enabled = !isCoordinateType;
            m_CoordinateEdit.Visible = !isCoordinateType;
            m_SelectEntity.Enabled = isCoordinateType;
            m_SelectEntity.Visible = isCoordinateType;
            btn_Add.Enabled = !isCoordinateType;
            btn_Add.Visible = !isCoordinateType;
            btn_Select.Enabled = isCoordinateType;
            btn_Select.Visible = isCoordinateType;
            chk_KeepPicking.Enabled = isCoordinateType;
            chk_KeepPicking.Visible = isCoordinateType;

            FocusCoordinate();

            // The change event is raised only for user changes, not while m_ProgramCheck marks a
            // programmatic write.
            if (m_InputMethodChanged != null && m_ProgramCheck == false)
            {
                m_InputMethodChanged.Invoke(this, EventArgs.Empty);
            }
        }

        private void InstructionDataCtrl_Localize(object sender, CancelEventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinateCtrl));

            // Each item's DataValue text is used as its resource key, so DataValue must be
            // non-null or ToString throws.
            foreach (ValueListItem item in cb_InputMethod.Items)
            {
                resources.ApplyResources(item, item.DataValue.ToString());
            }
        }

        private void instructionType_ResetItems(object sender, EventArgs e)
        {
            ResetItemDisplayText(cb_InputMethod);
        }

        /// <summary>
        /// Blanks the DisplayText of every item in the given combo.
        /// </summary>
        private void ResetItemDisplayText(UltraComboEditor comboEditor)
        {
            foreach (ValueListItem item in comboEditor.Items)
            {
                item.DisplayText = "";
            }
        }

        private void freeCoordinateEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            (this.m_CoordinateEdit as ContainerControlDefault).StatusMessage = string.Empty;

            // Ignores changes when the editor was clicked in a window other than m_Ctrl; a null
            // ClickWindow passes through.
            if (this.m_Ctrl != this.m_CoordinateEdit.ClickWindow && this.m_CoordinateEdit.ClickWindow != null)
                return;

            if (this.m_CoordinateEdit.Coordinate.IsUndefined == true)
            {
                return;
            }

            // Only two change causes, the values returned by a.daw for 4 and 9, lead on to
            // validation and Calculate.
            if ((int)e.Cause != global::a.daw(4) && (int)e.Cause != global::a.daw(9))
            {
                return;
            }

            // Values written by BackModelDataToUI or the interruption handler must not trigger a
            // recalculation.
            if (this.m_ProgramCheck == true)
            {
                return;
            }

            if (ValidateCoordinate(this.m_CoordinateEdit.Coordinate) == false)
            {
                (this.m_CoordinateEdit as ContainerControlDefault).StatusMessage = StrongTypedStringTable.CoordinateCtrl_SameCoordinateIsSelected;
                return;
            }
            
            Calculate();
        }

        /// <summary>
        /// Accepts any coordinate when the list is empty or nothing is selected. Otherwise it
        /// rejects a coordinate whose adjusted form is the same 2D point as the point it would
        /// join. In rule mode that is the last entry of InstructionPointsList. With a previous
        /// instruction it is the selected row's previous point. Failing both, in change mode, it is
        /// the selected row's own point. The rule check and the previous-instruction check can both
        /// apply. The comparison uses Adjust because stored points are in adjusted space, as
        /// BackModelDataToUI shows them through AdjustInverse.
        /// </summary>
        private bool ValidateCoordinate(Point3D coordinate)
        {
            if (InstructionDataList.Count == 0 || m_SelectedData == null)
            {
                return true;
            }

            if (m_SetRuleData)
            {
                if (IsSame2DPoint(InstructionPointsList.Last(), Adjust(coordinate)) == true)
                    return false;
            }

            if (BeforeSelectedInstruction != null)
            {
                if (IsSame2DPoint(m_SelectedData.PreviousPoint, Adjust(coordinate)) == true)
                    return false;
            }
            else
            {
                if (m_ChangeMode)
                {
                    if (IsSame2DPoint(m_SelectedData.Point, Adjust(coordinate)) == true)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// m_SelectedData ends as the data of the last selected non-new row holding an
        /// InstructionData, or null when there is none.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            m_SelectedData = null;

            foreach (DataGridViewRow row in dgv_List.SelectedRows)
            {
                if (row.IsNewRow == false)
                {
                    InstructionData instructionData = row.Cells[col_InstructionData.Index].Value as InstructionData;
                    if (instructionData != null)
                    {
                        m_SelectedData = instructionData;

                        // For user selections the auto-update and insert-segment boxes are cleared
                        // with m_IsUpdating held true, so their handlers can tell the change is
                        // internal. The earlier flag value is then restored and the anchor is
                        // reset for the new row.
                        if (true != m_ProgramCheck)
                        {
                            bool wasIsRefreshes = m_IsUpdating;
                            m_IsUpdating = true;
                            chk_AutoUpdate.Checked = false;
                            chk_InsertLineSegment.Checked = false;
                            m_IsUpdating = wasIsRefreshes;

                            SetInstructionAnchor();
                        }
                    }
                }
            }

            // Delete is enabled only while a row is selected.
            if (m_SelectedData != null)
            {
                BackModelDataToUI();
                btn_Delete.Enabled = true;
            }
            else
            {
                btn_Delete.Enabled = false;
            }

            FocusCoordinate();

            // The instruction type can be edited only when the grid has rows and either rule mode
            // is on or a previous instruction exists.
            this.m_InstructionCtrl.InstructionTypeEnabled = (dgv_List.RowCount != 0) &&
                                              ((m_SetRuleData == true) ||
                                               (BeforeSelectedInstruction != null));
        }

        private void freeCoordinateEdit_Enter(object sender, EventArgs e)
        {
            FocusCoordinate();
        }

        /// <summary>
        /// Shows the selected row in the coordinate editor and instruction control. m_ProgramCheck
        /// is restored to its earlier value rather than cleared, so a caller that had already
        /// raised it keeps it raised.
        /// </summary>
        private void BackModelDataToUI()
        {
            this.m_InstructionCtrl.SuspendLayout();
            bool wasUpdating = this.m_ProgramCheck;
            this.m_ProgramCheck = true;
            this.m_CoordinateEdit.SetCoordinate(AdjustInverse(m_SelectedData.Point), this.m_Project, null);
            this.m_InstructionCtrl.Code = m_SelectedData.Code;
            this.m_InstructionCtrl.InstructionType = m_SelectedData.InstructionType;
            SetCurrentInstruction(m_SelectedData);
            this.m_ProgramCheck = wasUpdating;
            this.m_InstructionCtrl.ResumeLayout();
        }

        /// <summary>
        /// Re-links the rows in order. Each row's previous point is moved to the point and
        /// elevation of the row before it, and the first row starts from m_CenterPoint and
        /// m_BasePointData. With rows A and B, A gets the centre point and base value, then B gets
        /// A's Point and Elevation as read after A's MovePreviousPoint call. Any change to a row's
        /// point or elevation needs this pass for later rows to follow.
        /// </summary>
        private void CoordinateLines()
        {
            Point3D nextCoordinateTemp = m_CenterPoint;
            double anchoredElevationTemp = m_BasePointData;
            List<InstructionData> instructionDataList = InstructionDataList;
            int count = instructionDataList.Count;

            for (int i = 0; i < count; ++i)
            {
                instructionDataList[i].MovePreviousPoint(nextCoordinateTemp, anchoredElevationTemp);
                nextCoordinateTemp = instructionDataList[i].Point;
                anchoredElevationTemp = instructionDataList[i].Elevation;
            }
        }


        /// <summary>
        /// With no code set, the code message is shown and nothing is saved.
        /// </summary>
        private void InstructionDataCtrl_InterruptionButtonClicked(object sender, EventArgs e)
        {
            if (this.m_InstructionCtrl.Code == null)
            {
                this.m_InstructionCtrl.SetCodeMessage(true);
                return;
            }

            // Stops when no row is selected, during programmatic writes, or when
            // ValidateInstruction is true.
            if (m_SelectedData == null || m_ProgramCheck == true || this.m_InstructionCtrl.ValidateInstruction == true)
            {
                return;
            }

            // Grid row 0 takes the reduced copy that leaves out slope, percent and instruction
            // type; every other row takes the full copy. A selected row is assumed here, which a
            // non-null m_SelectedData implies.
            if (dgv_List.SelectedRows[0].Index == 0)
            {
                IncreaseNewRowInstructionData();
            }
            else
            {
                ModifyInstructionData();
            }

            // After the row changes, its grid cell, the chain of previous points and the anchor
            // are refreshed in that order. The editor then shows the stored point without firing a
            // recalculation.
            SetIProjectParemsInDataGridView();
            CoordinateLines();
            SetInstructionAnchor();

            this.m_ProgramCheck = true;
            this.m_CoordinateEdit.SetCoordinate(AdjustInverse(m_SelectedData.Point), this.m_Project, null);
            this.m_ProgramCheck = false;
        }

        /// <summary>
        /// Copies only values the instruction control actually holds, meaning a non-null code and
        /// non-NaN numbers, and only where they differ from the row. The delta flag and the centre
        /// data string are copied unconditionally.
        /// </summary>
        private void IncreaseNewRowInstructionData()
        {
            if (this.m_InstructionCtrl.Code != null && m_SelectedData.Code != this.m_InstructionCtrl.Code)
            {
                m_SelectedData.Code = this.m_InstructionCtrl.Code;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Offset) && m_SelectedData.Offset != this.m_InstructionCtrl.Offset)
            {
                m_SelectedData.Offset = this.m_InstructionCtrl.Offset;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Elevation) && m_SelectedData.Elevation != this.m_InstructionCtrl.Elevation)
            {
                m_SelectedData.Elevation = this.m_InstructionCtrl.Elevation;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Distance) && m_SelectedData.Distance != this.m_InstructionCtrl.Distance)
            {
                m_SelectedData.Distance = this.m_InstructionCtrl.Distance;
            }

            m_SelectedData.IsDelata = this.m_InstructionCtrl.IsDelta;
            m_SelectedData.DataString = this.m_InstructionCtrl.DataStringCenter;
        }

        /// <summary>
        /// Same rules as the row-0 copy, but it also copies slope, the percent flag and the
        /// instruction type, and it takes DataString instead of DataStringCenter.
        /// </summary>
        private void ModifyInstructionData()
        {
            if (this.m_InstructionCtrl.Code != null && m_SelectedData.Code != this.m_InstructionCtrl.Code)
            {
                m_SelectedData.Code = this.m_InstructionCtrl.Code;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Offset) && m_SelectedData.Offset != this.m_InstructionCtrl.Offset)
            {
                m_SelectedData.Offset = this.m_InstructionCtrl.Offset;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Elevation) && m_SelectedData.Elevation != this.m_InstructionCtrl.Elevation)
            {
                m_SelectedData.Elevation = this.m_InstructionCtrl.Elevation;
            }

            if (false == Double.IsNaN(this.m_InstructionCtrl.Distance) && m_SelectedData.Distance != this.m_InstructionCtrl.Distance)
            {
                m_SelectedData.Distance = this.m_InstructionCtrl.Distance;
            }

            m_SelectedData.IsDelata = this.m_InstructionCtrl.IsDelta;

            if (false == Double.IsNaN(this.m_InstructionCtrl.Slope) && m_SelectedData.Slope != this.m_InstructionCtrl.Slope)
            {
                m_SelectedData.Slope = this.m_InstructionCtrl.Slope;
            }

            m_SelectedData.IsPercent = this.m_InstructionCtrl.IsPercent;
            m_SelectedData.InstructionType = this.m_InstructionCtrl.InstructionType;
            m_SelectedData.DataString = this.m_InstructionCtrl.DataString;
        }

        /// <summary>
        /// Writes the selected row's data string into the value column of the first selected grid
        /// row, which must be the row m_SelectedData came from.
        /// </summary>
        private void SetIProjectParemsInDataGridView()
        {
            int rowIndex = default(int);

            this.dgv_List.SuspendLayout();

            rowIndex = this.dgv_List.SelectedRows[0].Index;
            this.dgv_List[col_Value.Index, rowIndex].Value = m_SelectedData.DataString;
            this.dgv_List.Refresh();

            this.dgv_List.ResumeLayout();
        }

        /// <summary>
        /// Draws a rubber-band cursor in m_Ctrl from the anchor point. It does nothing for other
        /// views, during programmatic writes, or when there is no anchor.
        /// AdjustCursorPointByAnchorPosition may move mousePos and reports whether that snapped
        /// position should be used instead of the raw mouse position. prevCoordinate stays
        /// undefined throughout.
        /// </summary>
        public void coordinateEdit_ShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            if (e.MessagingView != this.m_Ctrl || this.m_ProgramCheck == true)
                return;

            Point3D prevCoordinate = Point3D.Undefined;
            Point3D startCoordinate = Point3D.Undefined;
            Point3D aheadCoordinate = Point3D.Undefined;
            AdjustedPointMode adjustedMode = default(AdjustedPointMode);

            startCoordinate = AdjustInverse(m_AnchorPoint);
            aheadCoordinate = AdjustInverse(m_LastPoint);

            if (startCoordinate.IsUndefined == true)
            {
                return;
            }

            System.Drawing.Point mousePos = new System.Drawing.Point(e.MousePosition.X, e.MousePosition.Y);
            bool mustSnap = AnchoredAtPointBase.AdjustCursorPointByAnchorPosition(e.MessagingView,
                prevCoordinate,
                startCoordinate,
                ref mousePos,
                ref adjustedMode);

            // When a last point exists, a dashed line from the anchor to that point is shown.
            // Otherwise a plain rubber line is anchored at the start coordinate only.
            if (aheadCoordinate.IsUndefined == false)
            {
                Point3D startCoordinateToScreen = this.m_Ctrl.ConvertProjectToPage(startCoordinate);
                // Page coordinates are truncated to whole pixels by the int casts, so 12.7 becomes
                // 12.
                System.Drawing.Point rubberStartPosition = new System.Drawing.Point((int)startCoordinateToScreen.X, (int)startCoordinateToScreen.Y);
                Point3D AheadCoordinateToScreen = this.m_Ctrl.ConvertProjectToPage(aheadCoordinate);
                System.Drawing.Point rubberEndPosition = new System.Drawing.Point((int)AheadCoordinateToScreen.X, (int)AheadCoordinateToScreen.Y);
                CoordinateCtrl.DashedRubberLineCursor rubberLineCursor = new CoordinateCtrl.DashedRubberLineCursor(rubberStartPosition, rubberEndPosition);
                if (mustSnap)
                {
                    GestureDispatcher.PushVisibleCursor(rubberLineCursor.Show(null, e.MessagingView, mousePos));
                }
                else
                {
                    GestureDispatcher.PushVisibleCursor(rubberLineCursor.Show(null, e.MessagingView, e.MousePosition));
                }
            }
            else
            {
                RubberLineCursor rubberLineCursor = new RubberLineCursor(new Brimeto.Sdk.UI.MousePosition(e.MessagingView, startCoordinate), new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null);

                if (mustSnap)
                {
                    GestureDispatcher.PushVisibleCursor(rubberLineCursor.Show(null, e.MessagingView, mousePos));
                }
                else
                {
                    GestureDispatcher.PushVisibleCursor(rubberLineCursor.Show(null, e.MessagingView, e.MousePosition));
                }
            }
        }

        /// <summary>
        /// Returns focus to the coordinate editor after the user toggles a checkbox; programmatic
        /// toggles leave focus alone.
        /// </summary>
        private void OtherCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ProgramCheck == true)
                return;

            FocusCoordinate();
        }
        /// <summary>
        /// Returns true when the instruction lies on the level. It returns false when IsOnLevel
        /// reports a level connection instead. Otherwise it follows the chain of reference nodes
        /// from the instruction, applying the same two tests to each node, until GetReferenceNode
        /// returns null.
        /// </summary>
        internal static bool IsLevelSameOrConnect(TemplateBase template, InstructionBase instruction, uint level)
        {
            bool isLevelConnect = false;
            if (IsOnLevel(instruction, level, ref isLevelConnect))
            {
                return true;
            }
            else
            {
                if (isLevelConnect)
                {
                    return false;
                }
                else
                {
                    IVirtualTemplateNode referenceNode = GetReferenceNode(template, instruction);
                    while (referenceNode != null)
                    {
                        if (IsOnLevel(referenceNode as InstructionBase, level, ref isLevelConnect))
                        {
                            return true;
                        }
                        else
                        {
                            if (isLevelConnect)
                            {
                                return false;
                            }
                        }

                        referenceNode = GetReferenceNode(template, referenceNode);
                    }

                    // Each pass checks whether the instruction is its own reference node. On the
                    // first pass where that holds, the result of recursing on that template entry
                    // is returned, and false is returned otherwise.
                    foreach (InstructionBase instructionTemp in template)
                    {
                        if (GetReferenceNode(template, instruction) != instruction)
                        {
                            continue;
                        }

                        return IsLevelSameOrConnect(template, instructionTemp, level);
                    }

                    return false;
                }
            }
        }
        /// <summary>
        /// Same test as IsOnLevel, with the level-connection flag discarded.
        /// </summary>
        internal static bool IsLevelSame(InstructionBase instruction, uint level)
        {
            bool flags = false;
            return IsOnLevel(instruction, level, ref flags);
        }
    }
}
