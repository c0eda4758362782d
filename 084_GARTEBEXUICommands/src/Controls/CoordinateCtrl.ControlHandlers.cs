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
        private void instructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isCoordinateType = coh.SelectedIndex == 1;

            coi.Enabled = !isCoordinateType;
            coi.Visible = !isCoordinateType;
            amb.Enabled = isCoordinateType;
            amb.Visible = isCoordinateType;
            coc.Enabled = !isCoordinateType;
            coc.Visible = !isCoordinateType;
            coj.Enabled = isCoordinateType;
            coj.Visible = isCoordinateType;
            cot.Enabled = isCoordinateType;
            cot.Visible = isCoordinateType;

            FocusCoordinate();

            if (cob != null && ho == false)
            {
                cob.Invoke(this, EventArgs.Empty);
            }
        }

        private void InstructionDataCtrl_Localize(object sender, CancelEventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinateCtrl));

            foreach (ValueListItem item in coh.Items)
            {
                resources.ApplyResources(item, item.DataValue.ToString());
            }
        }

        private void instructionType_ResetItems(object sender, EventArgs e)
        {
            ResetItemDisplayText(coh);
        }

        private void ResetItemDisplayText(UltraComboEditor comboEditor)
        {
            foreach (ValueListItem item in comboEditor.Items)
            {
                item.DisplayText = "";
            }
        }

        private void freeCoordinateEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            (this.coi as ContainerControlDefault).StatusMessage = string.Empty;

            if (this.cnm != this.coi.ClickWindow && this.coi.ClickWindow != null)
                return;

            if (this.coi.Coordinate.IsUndefined == true)
            {
                return;
            }

            if ((int)e.Cause != global::a.daw(4) && (int)e.Cause != global::a.daw(9))
            {
                return;
            }

            if (this.ho == true)
            {
                return;
            }

            if (ValidateCoordinate(this.coi.Coordinate) == false)
            {
                (this.coi as ContainerControlDefault).StatusMessage = StrongTypedStringTable.CoordinateCtrl_SameCoordinateIsSelected;
                return;
            }
            
            coz();
        }

        private bool ValidateCoordinate(Point3D coordinate)
        {
            if (InstructionDataList.Count == 0 || cnt == null)
            {
                return true;
            }

            if (cnp)
            {
                if (IsSame2DPoint(InstructionPointsList.Last(), cov(coordinate)) == true)
                    return false;
            }

            if (BeforeSelectedInstruction != null)
            {
                if (IsSame2DPoint(cnt.PreviousPoint, cov(coordinate)) == true)
                    return false;
            }
            else
            {
                if (cno)
                {
                    if (IsSame2DPoint(cnt.Point, cov(coordinate)) == true)
                        return false;
                }
            }
            return true;
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            cnt = null;

            foreach (DataGridViewRow row in coe.SelectedRows)
            {
                if (row.IsNewRow == false)
                {
                    InstructionData instructionData = row.Cells[coq.Index].Value as InstructionData;
                    if (instructionData != null)
                    {
                        cnt = instructionData;

                        if (true != ho)
                        {
                            bool wasIsRefreshes = cnq;
                            cnq = true;
                            con.Checked = false;
                            com.Checked = false;
                            cnq = wasIsRefreshes;

                            cpa();
                        }
                    }
                }
            }

            if (cnt != null)
            {
                BackModelDataToUI();
                aav.Enabled = true;
            }
            else
            {
                aav.Enabled = false;
            }

            FocusCoordinate();

            this.cnu.InstructionTypeEnabled = (coe.RowCount != 0) &&
                                              ((cnp == true) ||
                                               (BeforeSelectedInstruction != null));
        }

        private void freeCoordinateEdit_Enter(object sender, EventArgs e)
        {
            FocusCoordinate();
        }

        private void BackModelDataToUI()
        {
            this.cnu.SuspendLayout();
            bool wasUpdating = this.ho;
            this.ho = true;
            this.coi.SetCoordinate(cow(cnt.Point), this.an, null);
            this.cnu.Code = cnt.Code;
            this.cnu.InstructionType = cnt.InstructionType;
            cpf(cnt);
            this.ho = wasUpdating;
            this.cnu.ResumeLayout();
        }

        private void CoordinateLines()
        {
            Point3D nextCoordinateTemp = cnr;
            double anchoredElevationTemp = hp;
            List<InstructionData> instructionDataList = InstructionDataList;
            int count = instructionDataList.Count;

            for (int i = 0; i < count; ++i)
            {
                instructionDataList[i].MovePreviousPoint(nextCoordinateTemp, anchoredElevationTemp);
                nextCoordinateTemp = instructionDataList[i].Point;
                anchoredElevationTemp = instructionDataList[i].Elevation;
            }
        }


        private void InstructionDataCtrl_InterruptionButtonClicked(object sender, EventArgs e)
        {
            if (this.cnu.Code == null)
            {
                this.cnu.SetCodeMessage(true);
                return;
            }

            if (cnt == null || ho == true || this.cnu.ValidateInstruction == true)
            {
                return;
            }

            if (coe.SelectedRows[0].Index == 0)
            {
                IncreaseNewRowInstructionData();
            }
            else
            {
                ModifyInstructionData();
            }

            SetIProjectParemsInDataGridView();
            CoordinateLines();
            cpa();

            this.ho = true;
            this.coi.SetCoordinate(cow(cnt.Point), this.an, null);
            this.ho = false;
        }

        private void IncreaseNewRowInstructionData()
        {
            if (this.cnu.Code != null && cnt.Code != this.cnu.Code)
            {
                cnt.Code = this.cnu.Code;
            }

            if (false == Double.IsNaN(this.cnu.Offset) && cnt.Offset != this.cnu.Offset)
            {
                cnt.Offset = this.cnu.Offset;
            }

            if (false == Double.IsNaN(this.cnu.Elevation) && cnt.Elevation != this.cnu.Elevation)
            {
                cnt.Elevation = this.cnu.Elevation;
            }

            if (false == Double.IsNaN(this.cnu.Distance) && cnt.Distance != this.cnu.Distance)
            {
                cnt.Distance = this.cnu.Distance;
            }

            cnt.IsDelata = this.cnu.IsDelta;
            cnt.DataString = this.cnu.DataStringCenter;
        }

        private void ModifyInstructionData()
        {
            if (this.cnu.Code != null && cnt.Code != this.cnu.Code)
            {
                cnt.Code = this.cnu.Code;
            }

            if (false == Double.IsNaN(this.cnu.Offset) && cnt.Offset != this.cnu.Offset)
            {
                cnt.Offset = this.cnu.Offset;
            }

            if (false == Double.IsNaN(this.cnu.Elevation) && cnt.Elevation != this.cnu.Elevation)
            {
                cnt.Elevation = this.cnu.Elevation;
            }

            if (false == Double.IsNaN(this.cnu.Distance) && cnt.Distance != this.cnu.Distance)
            {
                cnt.Distance = this.cnu.Distance;
            }

            cnt.IsDelata = this.cnu.IsDelta;

            if (false == Double.IsNaN(this.cnu.Slope) && cnt.Slope != this.cnu.Slope)
            {
                cnt.Slope = this.cnu.Slope;
            }

            cnt.IsPercent = this.cnu.IsPercent;
            cnt.InstructionType = this.cnu.InstructionType;
            cnt.DataString = this.cnu.DataString;
        }

        private void SetIProjectParemsInDataGridView()
        {
            int rowIndex = default(int);

            this.coe.SuspendLayout();

            rowIndex = this.coe.SelectedRows[0].Index;
            this.coe[cop.Index, rowIndex].Value = cnt.DataString;
            this.coe.Refresh();

            this.coe.ResumeLayout();
        }

        public void coordinateEdit_ShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            if (e.MessagingView != this.cnm || this.ho == true)
                return;

            Point3D prevCoordinate = Point3D.Undefined;
            Point3D startCoordinate = Point3D.Undefined;
            Point3D aheadCoordinate = Point3D.Undefined;
            AdjustedPointMode adjustedMode = default(AdjustedPointMode);

            startCoordinate = cow(le);
            aheadCoordinate = cow(cns);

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

            if (aheadCoordinate.IsUndefined == false)
            {
                Point3D startCoordinateToScreen = this.cnm.ConvertProjectToPage(startCoordinate);
                System.Drawing.Point rubberStartPosition = new System.Drawing.Point((int)startCoordinateToScreen.X, (int)startCoordinateToScreen.Y);
                Point3D AheadCoordinateToScreen = this.cnm.ConvertProjectToPage(aheadCoordinate);
                System.Drawing.Point rubberEndPosition = new System.Drawing.Point((int)AheadCoordinateToScreen.X, (int)AheadCoordinateToScreen.Y);
                CoordinateCtrl.a rubberLineCursor = new CoordinateCtrl.a(rubberStartPosition, rubberEndPosition);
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

        private void OtherCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ho == true)
                return;

            FocusCoordinate();
        }
        internal static bool IsLevelSameOrConnect(TemplateBase template, InstructionBase instruction, uint level)
        {
            bool isLevelConnect = false;
            if (cql(instruction, level, ref isLevelConnect))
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
                        if (cql(referenceNode as InstructionBase, level, ref isLevelConnect))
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
        internal static bool IsLevelSame(InstructionBase instruction, uint level)
        {
            bool flags = false;
            return cql(instruction, level, ref flags);
        }
    }
}
