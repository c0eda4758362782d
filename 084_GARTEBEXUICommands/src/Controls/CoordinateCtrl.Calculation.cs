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

        public event EventHandler InvalidCenterPoint
        {
            add { cny += value; }
            remove { cny -= value; }
        }

        public event EventHandler CoordinateListChanged
        {
            add { cnz += value; }
            remove { cnz -= value; }
        }

        #endregion Events

        #region Member Functions

        public void FocusCoordinate()
        {
            if (coi.Enabled)
                coi.Focus();
            else if (amb.Enabled)
                amb.Focus();
        }

        public void ClearInstructionDataList()
        {
            coe.Rows.Clear();
            cnr = Point3D.Undefined;
            // The guard flag is held while the coordinate is reset so that setting it does not
            // trigger a calculation.
            ho = true;
            coi.SetCoordinate(Point3D.Zero, an, null);
            hp = 0;
            ho = false;
            cnu.ResetControlValue();
            // A side slope type is reset because it is not kept once the list is empty.
            if (cnu.InstructionType.Type == typeof(SideSlopeInstruction))
                cnu.ResetInstrucitonType();
            cnu.InstructionTypeEnabled = false;
            con.Checked = true;
        }

        private void Calculate()
        {
            // Nothing can be built without both a center point and its elevation; listeners are
            // told the center is invalid instead.
            if (cnr.IsUndefined || double.IsNaN(hp))
            {
                cny?.Invoke(this, EventArgs.Empty);
                return;
            }

            ICode _code = cnu.Code;
            if (_code == null)
            {
                cnu.SetCodeMessage(true);
                return;
            }

            Point3D _coordinate = coi.Coordinate;
            if (_coordinate.IsUndefined)
            {
                coi.StatusMessage = StrongTypedStringTable.CoordinateCtrl_NoCoordinateMessage;
                return;
            }

            // The guard flag is raised for the whole calculation so control updates made here do
            // not re-enter Calculate; its earlier value is restored at the end, so nested callers
            // keep their own state.
            bool _tempOverLock = ho;
            ho = true;
            InstructionData _instructionData = null;
            InstructionInfo _tempInstructionType = cnu.InstructionType;
            // When an instruction is selected and neither append nor change mode is on, change
            // mode is forced on only for building the data, so the new entry is anchored on the
            // selected instruction's previous point instead of the last row.
            if (cnp || cno || cnt == null)
                _instructionData = GetInstructionDataFromParams(_code, GetSelectedPoint(_coordinate));
            else
            {
                bool _tempChangeMode = cno;
                cno = true;
                _instructionData = GetInstructionDataFromParams(_code, GetSelectedPoint(_coordinate));
                cno = _tempChangeMode;
            }
            if (_instructionData == null) return;

            // An offset-slope entry with a zero offset is switched to offset-elevation, since a
            // slope over no horizontal distance carries no information.
            if (cnu.InstructionType.Type == typeof(OffsetSlopeInstruction))
                if (IsSameDouble(0, _instructionData.Offset))
                    cnu.ChangeInstructionType(typeof(OffsetElevationInstruction));

            _instructionData.InstructionType = cnu.InstructionType;
            _instructionData.IsDelata = cnu.IsDelta;
            _instructionData.IsPercent = cnu.IsPercent;
            SetCurrentInstruction(_instructionData);
            _instructionData.DataString = cnu.DataString;
            coe.SuspendLayout();
            int _rowIndex = -1;

            if (coe.SelectedRows.Count != 0)
                _rowIndex = coe.SelectedRows[0].Index;

            // Without append mode and with a selected row, the new entry is inserted before that
            // row instead of appended.
            if (!cnp && _rowIndex >= 0)
            {
                coe.Rows.Insert(_rowIndex, new object[] { _instructionData.DataString, _instructionData });

                if (IsChangeMode)
                {
                    UpdateInstructionDataGrid();

                    if (cnt == null && coe.RowCount != 0)
                        coe.Rows[coe.RowCount - 1].Selected = true;

                    // If no row follows the selection, the point is undefined and append mode is
                    // switched back on while the change notification is held back.
                    cns = GetCurrentPoint();
                    if (cns.IsUndefined)
                    {
                        bool _tempOvelook = ho;
                        bool _tempSectionDataUpdate = cnq;
                        ho = false;
                        cnq = true;
                        con.Checked = true;
                        ho = _tempOvelook;
                        cnq = _tempSectionDataUpdate;
                    }
                }
                coe.FirstDisplayedScrollingRowIndex = _rowIndex;
                // The selected instruction is rechained to start from the new entry's point and
                // elevation so the sequence stays continuous.
                if (cnt != null && cnt != _instructionData)
                {
                    cnt.InsertPreviousPoint(_instructionData.Point, _instructionData.Elevation);
                    RefreshInstructionInfo();
                }
            }
            else
            {
                _rowIndex = coe.Rows.Add(new object[] { _instructionData.DataString, _instructionData });
                coe.Rows[_rowIndex].Selected = true;
                coe.FirstDisplayedScrollingRowIndex = _rowIndex;
            }
            SetInstructionAnchor();
            coe.ResumeLayout();

            // The type picked before the call is restored so a switch made above only affects the
            // entry just added.
            cnu.InstructionType = _tempInstructionType;
            CalculateDirection();
            ho = _tempOverLock;
            // The type selector stays disabled on an empty list; otherwise it is enabled in append
            // mode, or when an instruction precedes the selection.
            cnu.InstructionTypeEnabled = coe.RowCount == 0 ? false : cnp ? true : BeforeSelectedInstruction != null;
        }

        /// <summary>
        /// Setting false unchecks append and insert buttons that are not active; setting true does
        /// nothing.
        /// </summary>
        public bool IsChangeMode
        {
            get { return (cnp || cno || (cnt == null)); }
            set
            {
                if (!value)
                {
                    if (!cnp)
                        con.Checked = false;
                    if (!cno)
                        com.Checked = false;
                }
            }
        }

        public bool IsInsertMode => !cno && (cnt != null);

        /// <summary>
        /// The anchor follows the mode: the last row in append mode, the point before the selection
        /// when one exists, otherwise the selected point itself in change mode.
        /// </summary>
        private void SetInstructionAnchor()
        {
            if (coe.RowCount == 0)
                SetPropertyAnchor(Point3D.Undefined);
            else if (cnp)
            {
                InstructionData _tempInstructionData = coe[coq.Index, coe.RowCount - 1].Value as InstructionData;
                if (_tempInstructionData != null)
                    SetPropertyAnchor(_tempInstructionData.Point);
            }
            else if (cnt != null)
            {
                if (BeforeSelectedInstruction != null)
                    SetPropertyAnchor(cnt.PreviousPoint);
                else if (cno)
                    SetPropertyAnchor(cnt.Point);
                else
                    SetPropertyAnchor(Point3D.Undefined);
            }

            // The list change event is skipped while a section data update is in progress.
            if (cnz != null)
                if (!cnq)
                    cnz(this, EventArgs.Empty);
        }

        private void SetPropertyAnchor(Point3D anchor)
        {
            // Anchors are shown only in a plan view inside a sheet view; in any other view the
            // view reference is cleared and the method returns early.
            if ((BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is HoopsSheetView))
                cnm = ((HoopsSheetView)BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView).View as HoopsPlanView;
            else
                cnm = null;

            coi.PreviousAnchorPoint = Point3D.Undefined;

            if (cnm == null || coi.ResultCoordinateSystem == null)
                return;
            le = anchor;
            cns = GetCurrentPoint();
            UpdateAnchorPosition();
        }

        /// <summary>
        /// In change mode this returns the point of the first instruction row after the selected
        /// row, or undefined when the selection is last or nothing is selected.
        /// </summary>
        private Point3D GetCurrentPoint()
        {
            if (cno && cnt != null)
                return cnt.Point;

            if (IsChangeMode)
            {
                bool _afterSelected = false;
                foreach (DataGridViewRow _row in coe.Rows)
                {
                    if (_afterSelected)
                    {
                        InstructionData _tempInstructionData = _row.Cells[coq.Index].Value as InstructionData;
                        if (_tempInstructionData != null)
                            return _tempInstructionData.Point;
                    }
                    if (_row.Selected)
                        _afterSelected = true;
                }
            }
            return Point3D.Undefined;
        }

        private void UpdateAnchorPosition()
        {
            ISpacialContainer _view = (cnm == null ? null : ((IRenderedModel)cnm).ViewContainer) as ISpacialContainer;
            if (_view != null && cnt != null && !le.IsUndefined)
            {
                // The anchor elevation passed on is the selected instruction's elevation less its
                // distance.
                coi.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(cnm, SetDisplayPointInToView(cnt.Point), _view.CoordinateSystemDefinition);
                coi.PreviousAnchorPoint = SetDisplayPointInToView(cnt.PreviousPoint);
                cnu.SetAnchorPosition(SetDisplayPointInToView(cnt.PreviousPoint), cnt.Elevation - cnt.Distance);
                return;
            }

            coi.AnchorPoint = null;
            coi.PreviousAnchorPoint = Point3D.Undefined;
            // With no selected instruction the center point is the anchor, with an elevation of
            // zero.
            cnu.SetAnchorPosition(SetDisplayPointInToView(cnr), 0);
        }

        /// <summary>
        /// The first entry is measured from the center point; later entries from the last row, or
        /// in change mode from the point before the selection.
        /// </summary>
        private InstructionData GetInstructionDataFromParams(ICode code, Point3D coordinate)
        {
            if (cnr.IsUndefined)
                return null;

            Point3D _anchorPoint = cnr;
            double _anchorElevation = hp;
            if (coe.RowCount == 0)
                return new InstructionData(code, coordinate, _anchorPoint, _anchorElevation, (VerticalAngle)an.Units.VerticalAngle, cnw);
            if (cno && cnt != null)
            {
                _anchorPoint = cnt.PreviousPoint;
                _anchorElevation = (BeforeSelectedInstruction != null ? BeforeSelectedInstruction.Elevation : hp);
            }
            else
            {
                InstructionData _tempInstructionData = coe[coq.Index, coe.RowCount - 1].Value as InstructionData;
                if (_tempInstructionData != null)
                {
                    _anchorPoint = _tempInstructionData.Point;
                    _anchorElevation = _tempInstructionData.Elevation;
                }
            }
            return new InstructionData(code, coordinate, _anchorPoint, _anchorElevation, (VerticalAngle)an.Units.VerticalAngle, cnw);
        }

        /// <summary>
        /// When several entries share the same point pair, the last one wins.
        /// </summary>
        public InstructionData GetInstrucitonDataFromPoints(Point3D p1, Point3D p2)
        {
            return InstructionDataList.LastOrDefault(i => i.Point3DAndPrevious.Point == p1 && i.Point3DAndPrevious.PreviousPoint == p2);
        }

        private void SetCurrentInstruction(InstructionData instruction)
        {
            bool _tempOverLook = ho;
            ho = true;
            // NaN fields are left unchanged in the editor so that values not entered are not
            // overwritten.
            if (!double.IsNaN(instruction.Offset))
                cnu.Offset = instruction.Offset;
            if (!double.IsNaN(instruction.Elevation))
                cnu.Elevation = instruction.Elevation;
            if (!double.IsNaN(instruction.Distance))
                cnu.Distance = instruction.Distance;
            cnu.IsDelta = instruction.IsDelata;
            if (!double.IsNaN(instruction.Slope))
                cnu.Slope = instruction.Slope;
            cnu.IsPercent = instruction.IsPercent;
            ho = _tempOverLook;
        }

        private void OnViewEvent(object sender, UIEventArgs e)
        {
            UpdateDisplay();
        }

        #region Localize
        private void ChangeToolTipString()
        {
            coo.SetToolTip(com, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Insert);
            coo.SetToolTip(aav, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Remove);
            coo.SetToolTip(con, StrongTypedStringTable.CoordinateCtrl_ButtonToolTip_Add);
        }
        #endregion
        #endregion Member Functions
    }
}
