/*
 * Keeps a grid of instruction rows and builds each new row from a picked coordinate and the
 * selected code. Calculate makes an InstructionData anchored on the previous row, or on the center
 * point and base elevation for the first row, then inserts it above the selected row or appends
 * it. After each change the anchor shown in the coordinate editor and instruction control is
 * worked out again from the active plan view, and CoordinateListChanged is raised unless an update
 * is running. m_ProgramCheck is raised while the code itself sets controls, then restored to its
 * saved value. The modes depend on m_SetRuleData, m_ChangeMode and m_SelectedData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Corridor;
using static Brimeto.Vce.Corridor.TemplateBase;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl : UserControl
    {
        #region Events

        /// <summary>
        /// Raised by Calculate when the center point is undefined or the base elevation is NaN,
        /// before anything else is checked.
        /// </summary>
        public event EventHandler InvalidCenterPoint
        {
            add { m_InvalidCenterPoint += value; }
            remove { m_InvalidCenterPoint -= value; }
        }

        /// <summary>
        /// Raised from SetInstructionAnchor after the grid changes, but only while m_IsUpdating is
        /// false.
        /// </summary>
        public event EventHandler CoordinateListChanged
        {
            add { m_CoordinateListChanged += value; }
            remove { m_CoordinateListChanged -= value; }
        }

        #endregion Events

        #region Member Functions

        /// <summary>
        /// Falls back to the entity selection control when the coordinate editor is disabled; if
        /// neither is enabled, focus stays where it is.
        /// </summary>
        public void FocusCoordinate()
        {
            if (m_CoordinateEdit.Enabled)
                m_CoordinateEdit.Focus();
            else if (m_SelectEntity.Enabled)
                m_SelectEntity.Focus();
        }

        /// <summary>
        /// Resets everything to the empty-list state, with m_ProgramCheck set only around the
        /// coordinate editor reset.
        /// </summary>
        public void ClearInstructionDataList()
        {
            dgv_List.Rows.Clear();
            m_CenterPoint = Point3D.Undefined;
            m_ProgramCheck = true;
            m_CoordinateEdit.SetCoordinate(Point3D.Zero, m_Project, null);
            m_BasePointData = 0;
            m_ProgramCheck = false;
            m_InstructionCtrl.ResetControlValue();
            // A side slope type is put back to the default type, and type selection stays
            // disabled, as it is in Calculate whenever the grid has no rows.
            if (m_InstructionCtrl.InstructionType.Type == typeof(SideSlopeInstruction))
                m_InstructionCtrl.ResetInstrucitonType();
            m_InstructionCtrl.InstructionTypeEnabled = false;
            chk_AutoUpdate.Checked = true;
        }

        /// <summary>
        /// Stops at the first missing input: center point or base elevation, then code, then
        /// coordinate. Each case reports through its own event or message.
        /// </summary>
        private void Calculate()
        {
            if (m_CenterPoint.IsUndefined || double.IsNaN(m_BasePointData))
            {
                m_InvalidCenterPoint?.Invoke(this, EventArgs.Empty);
                return;
            }

            ICode _code = m_InstructionCtrl.Code;
            if (_code == null)
            {
                m_InstructionCtrl.SetCodeMessage(true);
                return;
            }

            Point3D _coordinate = m_CoordinateEdit.Coordinate;
            if (_coordinate.IsUndefined)
            {
                m_CoordinateEdit.StatusMessage = StrongTypedStringTable.CoordinateCtrl_NoCoordinateMessage;
                return;
            }

            // m_ProgramCheck is saved here and restored at the end of the method, so nested calls
            // keep the caller's value.
            bool _tempOverLock = m_ProgramCheck;
            m_ProgramCheck = true;
            InstructionData _instructionData = null;
            InstructionInfo _tempInstructionType = m_InstructionCtrl.InstructionType;
            // In insert mode (a row is selected and no change or rule mode is on), change mode is
            // switched on just for this call. That makes GetInstructionDataFromParams anchor on
            // the selected row's previous point instead of the last row.
            if (m_SetRuleData || m_ChangeMode || m_SelectedData == null)
                _instructionData = GetInstructionDataFromParams(_code, Adjust(_coordinate));
            else
            {
                bool _tempChangeMode = m_ChangeMode;
                m_ChangeMode = true;
                _instructionData = GetInstructionDataFromParams(_code, Adjust(_coordinate));
                m_ChangeMode = _tempChangeMode;
            }
            if (_instructionData == null) return;

            // An offset-slope instruction with zero offset, as judged by IsSameDouble, is switched
            // to offset-elevation. The type saved earlier is put back near the end of the method.
            if (m_InstructionCtrl.InstructionType.Type == typeof(OffsetSlopeInstruction))
                if (IsSameDouble(0, _instructionData.Offset))
                    m_InstructionCtrl.ChangeInstructionType(typeof(OffsetElevationInstruction));

            // The values are pushed back into the instruction control before DataString is read
            // from it, so the row text matches what the control shows.
            _instructionData.InstructionType = m_InstructionCtrl.InstructionType;
            _instructionData.IsDelata = m_InstructionCtrl.IsDelta;
            _instructionData.IsPercent = m_InstructionCtrl.IsPercent;
            SetCurrentInstruction(_instructionData);
            _instructionData.DataString = m_InstructionCtrl.DataString;
            dgv_List.SuspendLayout();
            int _rowIndex = -1;

            if (dgv_List.SelectedRows.Count != 0)
                _rowIndex = dgv_List.SelectedRows[0].Index;

            // Inserting above the selected row happens only outside rule data mode. Otherwise the
            // row is appended, selected and scrolled into view.
            if (!m_SetRuleData && _rowIndex >= 0)
            {
                dgv_List.Rows.Insert(_rowIndex, new object[] { _instructionData.DataString, _instructionData });

                // If the refreshed grid has no row after the selection, m_LastPoint is undefined.
                // Auto update is then checked again with m_ProgramCheck false and m_IsUpdating
                // true, and both flags are restored afterwards.
                if (IsChangeMode)
                {
                    UpdateInstructionDataGrid();

                    if (m_SelectedData == null && dgv_List.RowCount != 0)
                        dgv_List.Rows[dgv_List.RowCount - 1].Selected = true;

                    m_LastPoint = GetCurrentPoint();
                    if (m_LastPoint.IsUndefined)
                    {
                        bool _tempOvelook = m_ProgramCheck;
                        bool _tempSectionDataUpdate = m_IsUpdating;
                        m_ProgramCheck = false;
                        m_IsUpdating = true;
                        chk_AutoUpdate.Checked = true;
                        m_ProgramCheck = _tempOvelook;
                        m_IsUpdating = _tempSectionDataUpdate;
                    }
                }
                dgv_List.FirstDisplayedScrollingRowIndex = _rowIndex;
                // In insert mode the selected row's previous point becomes the new point, so the
                // chain runs through the inserted instruction.
                if (m_SelectedData != null && m_SelectedData != _instructionData)
                {
                    m_SelectedData.InsertPreviousPoint(_instructionData.Point, _instructionData.Elevation);
                    UpdateInstructionTable();
                }
            }
            else
            {
                _rowIndex = dgv_List.Rows.Add(new object[] { _instructionData.DataString, _instructionData });
                dgv_List.Rows[_rowIndex].Selected = true;
                dgv_List.FirstDisplayedScrollingRowIndex = _rowIndex;
            }
            SetInstructionAnchor();
            dgv_List.ResumeLayout();

            m_InstructionCtrl.InstructionType = _tempInstructionType;
            CalculateDirection();
            m_ProgramCheck = _tempOverLock;
            // Type selection is enabled only when rows exist, and then only in rule data mode or
            // when an instruction comes before the selection.
            m_InstructionCtrl.InstructionTypeEnabled = dgv_List.RowCount == 0 ? false : m_SetRuleData ? true : BeforeSelectedInstruction != null;
        }

        /// <summary>
        /// True when any one of the three conditions holds. Setting true does nothing. Setting
        /// false unchecks auto update unless rule data mode is on, and unchecks insert unless
        /// change mode is on.
        /// </summary>
        public bool IsChangeMode
        {
            get { return (m_SetRuleData || m_ChangeMode || (m_SelectedData == null)); }
            set
            {
                if (!value)
                {
                    if (!m_SetRuleData)
                        chk_AutoUpdate.Checked = false;
                    if (!m_ChangeMode)
                        chk_InsertLineSegment.Checked = false;
                }
            }
        }

        /// <summary>
        /// This ignores m_SetRuleData, so it is not simply the negation of IsChangeMode. With rule
        /// data mode on and a row selected, both are true.
        /// </summary>
        public bool IsInsertMode => !m_ChangeMode && (m_SelectedData != null);

        /// <summary>
        /// Picks the anchor. An empty grid gives undefined. Rule data mode uses the last row's
        /// point. A selection uses its previous point if an instruction comes before it, its own
        /// point in change mode, and undefined otherwise. With rows but no rule mode and no
        /// selection, the anchor is left unchanged.
        /// </summary>
        private void SetInstructionAnchor()
        {
            if (dgv_List.RowCount == 0)
                SetPropertyAnchor(Point3D.Undefined);
            else if (m_SetRuleData)
            {
                InstructionData _tempInstructionData = dgv_List[col_InstructionData.Index, dgv_List.RowCount - 1].Value as InstructionData;
                if (_tempInstructionData != null)
                    SetPropertyAnchor(_tempInstructionData.Point);
            }
            else if (m_SelectedData != null)
            {
                if (BeforeSelectedInstruction != null)
                    SetPropertyAnchor(m_SelectedData.PreviousPoint);
                else if (m_ChangeMode)
                    SetPropertyAnchor(m_SelectedData.Point);
                else
                    SetPropertyAnchor(Point3D.Undefined);
            }

            if (m_CoordinateListChanged != null)
                if (!m_IsUpdating)
                    m_CoordinateListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// m_Ctrl is the plan view inside the active sheet view, or null. PreviousAnchorPoint is
        /// cleared first. If there is no plan view or no result coordinate system, m_AnchorPoint
        /// and m_LastPoint keep their old values.
        /// </summary>
        private void SetPropertyAnchor(Point3D anchor)
        {
            if ((BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is HoopsSheetView))
                m_Ctrl = ((HoopsSheetView)BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView).View as HoopsPlanView;
            else
                m_Ctrl = null;

            m_CoordinateEdit.PreviousAnchorPoint = Point3D.Undefined;

            if (m_Ctrl == null || m_CoordinateEdit.ResultCoordinateSystem == null)
                return;
            m_AnchorPoint = anchor;
            m_LastPoint = GetCurrentPoint();
            UpdateAnchorPosition();
        }

        /// <summary>
        /// In change mode with a selection, this returns the selected point. Otherwise, in change
        /// mode, it returns the point of the first row after the first selected row. For rows A, B
        /// (selected), C the result is C's point, and undefined if B is last. Insert mode always
        /// gives undefined.
        /// </summary>
        private Point3D GetCurrentPoint()
        {
            if (m_ChangeMode && m_SelectedData != null)
                return m_SelectedData.Point;

            if (IsChangeMode)
            {
                bool _afterSelected = false;
                foreach (DataGridViewRow _row in dgv_List.Rows)
                {
                    if (_afterSelected)
                    {
                        InstructionData _tempInstructionData = _row.Cells[col_InstructionData.Index].Value as InstructionData;
                        if (_tempInstructionData != null)
                            return _tempInstructionData.Point;
                    }
                    if (_row.Selected)
                        _afterSelected = true;
                }
            }
            return Point3D.Undefined;
        }

        /// <summary>
        /// m_AnchorPoint is only checked for being defined; the positions come from the selected
        /// row through AdjustInverse. The instruction control gets the previous point and the
        /// selected elevation minus its distance. Without a view, selection or anchor, it falls
        /// back to the center point at elevation 0.
        /// </summary>
        private void UpdateAnchorPosition()
        {
            ISpacialContainer _view = (m_Ctrl == null ? null : ((IRenderedModel)m_Ctrl).ViewContainer) as ISpacialContainer;
            if (_view != null && m_SelectedData != null && !m_AnchorPoint.IsUndefined)
            {
                m_CoordinateEdit.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(m_Ctrl, AdjustInverse(m_SelectedData.Point), _view.CoordinateSystemDefinition);
                m_CoordinateEdit.PreviousAnchorPoint = AdjustInverse(m_SelectedData.PreviousPoint);
                m_InstructionCtrl.SetAnchorPosition(AdjustInverse(m_SelectedData.PreviousPoint), m_SelectedData.Elevation - m_SelectedData.Distance);
                return;
            }

            m_CoordinateEdit.AnchorPoint = null;
            m_CoordinateEdit.PreviousAnchorPoint = Point3D.Undefined;
            m_InstructionCtrl.SetAnchorPosition(AdjustInverse(m_CenterPoint), 0);
        }

        /// <summary>
        /// Returns null without a center point. The first row anchors on the center point and base
        /// elevation. Change mode with a selection uses the selected row's previous point, with the
        /// elevation of the instruction before it or the base value. Otherwise it uses the last
        /// row's point and elevation, or the center and base values if that cell holds no
        /// InstructionData.
        /// </summary>
        private InstructionData GetInstructionDataFromParams(ICode code, Point3D coordinate)
        {
            if (m_CenterPoint.IsUndefined)
                return null;

            Point3D _anchorPoint = m_CenterPoint;
            double _anchorElevation = m_BasePointData;
            if (dgv_List.RowCount == 0)
                return new InstructionData(code, coordinate, _anchorPoint, _anchorElevation, (VerticalAngle)m_Project.Units.VerticalAngle, m_Side);
            if (m_ChangeMode && m_SelectedData != null)
            {
                _anchorPoint = m_SelectedData.PreviousPoint;
                _anchorElevation = (BeforeSelectedInstruction != null ? BeforeSelectedInstruction.Elevation : m_BasePointData);
            }
            else
            {
                InstructionData _tempInstructionData = dgv_List[col_InstructionData.Index, dgv_List.RowCount - 1].Value as InstructionData;
                if (_tempInstructionData != null)
                {
                    _anchorPoint = _tempInstructionData.Point;
                    _anchorElevation = _tempInstructionData.Elevation;
                }
            }
            return new InstructionData(code, coordinate, _anchorPoint, _anchorElevation, (VerticalAngle)m_Project.Units.VerticalAngle, m_Side);
        }

        /// <summary>
        /// Returns the last instruction whose point equals p1 and whose previous point equals p2,
        /// or null if none matches.
        /// </summary>
        public InstructionData GetInstrucitonDataFromPoints(Point3D p1, Point3D p2)
        {
            return InstructionDataList.LastOrDefault(i => i.Point3DAndPrevious.Point == p1 && i.Point3DAndPrevious.PreviousPoint == p2);
        }

        /// <summary>
        /// NaN values are skipped, so those control fields keep their current contents. The delta
        /// and percent flags are always copied.
        /// </summary>
        private void SetCurrentInstruction(InstructionData instruction)
        {
            bool _tempOverLook = m_ProgramCheck;
            m_ProgramCheck = true;
            if (!double.IsNaN(instruction.Offset))
                m_InstructionCtrl.Offset = instruction.Offset;
            if (!double.IsNaN(instruction.Elevation))
                m_InstructionCtrl.Elevation = instruction.Elevation;
            if (!double.IsNaN(instruction.Distance))
                m_InstructionCtrl.Distance = instruction.Distance;
            m_InstructionCtrl.IsDelta = instruction.IsDelata;
            if (!double.IsNaN(instruction.Slope))
                m_InstructionCtrl.Slope = instruction.Slope;
            m_InstructionCtrl.IsPercent = instruction.IsPercent;
            m_ProgramCheck = _tempOverLook;
        }

        /// <summary>
        /// View events move the anchors again so they follow the current view.
        /// </summary>
        private void OnViewEvent(object sender, UIEventArgs e)
        {
            UpdateAnchorPosition();
        }

        #region Localize
        /// <summary>
        /// Sets the localized tooltips for the insert, delete and auto update buttons.
        /// </summary>
        private void ChangeToolTipString()
        {
            toolTip.SetToolTip(chk_InsertLineSegment, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Insert);
            toolTip.SetToolTip(btn_Delete, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Remove);
            toolTip.SetToolTip(chk_AutoUpdate, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Add);
        }
        #endregion
        #endregion Member Functions
    }
}
