// The coordinate control of the corridor template panel: CoordinateCtrl.cs declares its fields under readable names, which
// CoordinateCtrl.Designer.cs and its other pieces use. Here are the fields
// no other file declares (named by what each file does with them: the designer's control names, the handlers' bodies), and
// the members the other pieces call that no other file holds.
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.HoopsControls;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl
    {
        // The control's state.
        /// <summary>Change mode: a new point replaces the selected one.</summary>
        private bool m_ChangeMode;

        // The events' handlers.
        private EventHandler m_InvalidCenterPoint;
        private EventHandler m_CoordinateListChanged;
        private EventHandler m_MirroringClicked;
        private EventHandler m_InputMethodChanged;

        // The controls (the designer's names in the comments).
        /// <summary>insertLineSegment: change mode.</summary>
        private CheckBox chk_InsertLineSegment;
        /// <summary>okayWithCogoPtIDs: keep picking segments after each pick.</summary>
        private CheckBox chk_KeepPicking;
        /// <summary>updateBtn: applies the instruction control's values to the selected row.</summary>
        private Button btn_Update;
        /// <summary>selectBtn: starts picking a line.</summary>
        private Button btn_Select;
        /// <summary>button1: mirrors the rows to the other side.</summary>
        private Button btn_Mirror;

        // The members the other pieces call.

        private void ProjectSettingsChanged(object sender, EventArgs e) => UpdateInstructionTable();

        private void InstructionCtrl_InstructionTypeChanged(object sender, EventArgs e) => FocusCoordinate();

        /// <summary>Picks the first input method where none is picked.</summary>
        private void InitializeComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor)
        {
            if (comboEditor.SelectedIndex < 0 && comboEditor.Items.Count > 0)
                comboEditor.SelectedIndex = 0;
        }

        /// <summary>Shows the inputs of the picked input method.</summary>
        private void InitializeControlType()
        {
            bool wasProgram = m_ProgramCheck;
            m_ProgramCheck = true;
            instructionType_SelectedIndexChanged(cb_InputMethod, EventArgs.Empty);
            m_ProgramCheck = wasProgram;
        }

        /// <summary>The point after the selected one, where the rubber line ends.</summary>
        private void CalculateDirection() => m_LastPoint = GetCurrentPoint();

        /// <summary>Rechains the rows after one was put in and refreshes their texts.</summary>
        private void UpdateInstructionDataGrid()
        {
            CoordinateLines();
            UpdateInstructionTable();
        }

        /// <summary>Writes each row's text from its instruction.</summary>
        private void UpdateInstructionTable()
        {
            foreach (DataGridViewRow row in dgv_List.Rows)
            {
                InstructionData instruction = row.Cells[col_InstructionData.Index].Value as InstructionData;
                if (instruction != null)
                    row.Cells[col_Value.Index].Value = instruction.DataString;
            }
        }

        /// <summary>Shows the selected instruction's point in the coordinate box.</summary>
        private void UpdateCoordinateInput()
        {
            if (m_SelectedData == null)
                return;
            bool wasProgram = m_ProgramCheck;
            m_ProgramCheck = true;
            m_CoordinateEdit.SetCoordinate(AdjustInverse(m_SelectedData.Point), m_Project, null);
            m_ProgramCheck = wasProgram;
        }

        /// <summary>The add button's caption follows the mode.</summary>
        private void UpdateInsertButton()
        {
            btn_Add.Text = m_SetRuleData ? StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Add
                : m_ChangeMode ? StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Insert
                : StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Change;
        }

        /// <summary>Whether the sheet point is a point of a row already.</summary>
        private bool IsInputtedPoint(Point3D sheetPoint) => InstructionDataList.Any(i => IsSame2DPoint(i.Point, Adjust(sheetPoint)));

        private void RemoveLastInstruction()
        {
            if (dgv_List.RowCount == 0)
                return;
            bool wasProgram = m_ProgramCheck;
            m_ProgramCheck = true;
            dgv_List.Rows.RemoveAt(dgv_List.RowCount - 1);
            m_ProgramCheck = wasProgram;
        }

        private void StartEntityPick() => m_SelectEntity.Focus();

        public partial class InstructionData
        {

            public Point3D CurrentPoint => Point;

            public (Point3D Point, Point3D PreviousPoint) Point3DAndPrevious => (Point, PreviousPoint);
        }
    }
}
