// The coordinate control of the corridor template panel: CoordinateCtrl.cs names its fields and its designer method under
// readable names (m_Project, dgv_List, m_InitializeComponent, ...), CoordinateCtrl.Designer.cs and its other pieces under scrambled
// ones (an, coe, InitializeComponent, ...). Here the scrambled names are joined to the readable members they stand for (told
// from what each file does with them: the designer's control names, the grid's two columns, the handlers' bodies), and the
// members no file holds are written from their callers.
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
        private Brimeto.Vce.Core.Components.Project an { get => m_Project; set => m_Project = value; }
        private HoopsPlanView cnm { get => m_Ctrl; set => m_Ctrl = value; }
        private Point3D cnr { get => m_CenterPoint; set => m_CenterPoint = value; }
        /// <summary>The elevation of the centre point (SetBaseElevation sets it).</summary>
        private double hp { get => m_BasePointData; set => m_BasePointData = value; }
        private Point3D le { get => m_AnchorPoint; set => m_AnchorPoint = value; }
        /// <summary>The point after the selected one (where the rubber line ends).</summary>
        private Point3D cns { get => m_LastPoint; set => m_LastPoint = value; }
        private double hz { get => h_Scale; set => h_Scale = value; }
        private double ia { get => v_Scale; set => v_Scale = value; }
        private InstructionData cnt { get => m_SelectedData; set => m_SelectedData = value; }
        private InstructionDataCtrl cnu { get => m_InstructionCtrl; set => m_InstructionCtrl = value; }
        /// <summary>Held while the control sets its own values (Programatic sets it).</summary>
        private bool ho { get => m_ProgramCheck; set => m_ProgramCheck = value; }
        private Brimeto.Vce.Geometry.Side cnw { get => m_Side; set => m_Side = value; }
        /// <summary>Append mode: new points go after the last row, and the input rule sets up the next one.</summary>
        private bool cnp { get => m_SetRuleData; set => m_SetRuleData = value; }
        /// <summary>Held while the rows are rebuilt (the list-changed event waits).</summary>
        private bool cnq { get => m_IsUpdating; set => m_IsUpdating = value; }
        /// <summary>Change mode: a new point replaces the selected one.</summary>
        private bool cno;

        // The events' handlers.
        private EventHandler cny;
        private EventHandler cnz;
        private EventHandler coa;
        private EventHandler cob;

        // The controls (the designer's names in the comments).
        private System.ComponentModel.IContainer f { get => components; set => components = value; }
        private Button aav { get => btn_Delete; set => btn_Delete = value; }                 // removeLineSegmentBtn
        private Button coc { get => btn_Add; set => btn_Add = value; }                       // addLinePointBtn
        private Label cod { get => lbl_Title; set => lbl_Title = value; }                    // lblLineSeparator
        private DataGridView coe { get => dgv_List; set => dgv_List = value; }               // coordinatesListBox
        private DataGridViewTextBoxColumn cop { get => col_Value; set => col_Value = value; } // the row's text
        private DataGridViewTextBoxColumn coq { get => col_InstructionData; set => col_InstructionData = value; } // the row's instruction
        private DataGridViewTextBoxColumn cof { get => col_No; set => col_No = value; }
        private DataGridViewTextBoxColumn cog { get => col_Type; set => col_Type = value; }
        private Brimeto.Vce.UI.Controls.SelectEntity amb { get => m_SelectEntity; set => m_SelectEntity = value; }
        private Brimeto.Vce.UI.Controls.CoordinateEdit coi { get => m_CoordinateEdit; set => m_CoordinateEdit = value; }
        private Infragistics.Win.UltraWinEditors.UltraComboEditor coh { get => cb_InputMethod; set => cb_InputMethod = value; } // chgLayout
        private Label col { get => lbl_InputMethod; set => lbl_InputMethod = value; }        // lblLayout
        private Panel cor { get => pn_Instruction; set => pn_Instruction = value; }          // panel1: holds the instruction control
        private ToolTip coo { get => toolTip; set => toolTip = value; }
        /// <summary>addLineSegment: append mode (InitializeControl checks it, as clearing the list does).</summary>
        private CheckBox con { get => chk_AutoUpdate; set => chk_AutoUpdate = value; }
        /// <summary>insertLineSegment: change mode.</summary>
        private CheckBox com;
        /// <summary>okayWithCogoPtIDs: keep picking segments after each pick.</summary>
        private CheckBox cot;
        /// <summary>updateBtn: applies the instruction control's values to the selected row.</summary>
        private Button cok;
        /// <summary>selectBtn: starts picking a line.</summary>
        private Button coj;
        /// <summary>button1: mirrors the rows to the other side.</summary>
        private Button cos;

        private void m_InitializeComponent() => InitializeComponent();

        // The designer's handlers.
        private void ael(object sender, EventArgs e) => deleteButton_Click(sender, e);
        private void cpw(object sender, EventArgs e) => button_Click(sender, e);
        private void cqc(object sender, EventArgs e) => dataGridView_SelectionChanged(sender, e);
        private void cqd(object sender, EventArgs e) => freeCoordinateEdit_Enter(sender, e);
        private void cqg(object sender, EventArgs e) => InstructionDataCtrl_InterruptionButtonClicked(sender, e);
        private void cpp(object sender, EventArgs e) => Element_Click(sender, e);
        private void amo(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e) => ReferenceElement_EntityPicked(sender, e);
        private void cqb(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e) => freeCoordinateEdit_ValueChanged(sender, e);
        private void cpx(object sender, EventArgs e) => instructionType_SelectedIndexChanged(sender, e);
        private void cpy(object sender, System.ComponentModel.CancelEventArgs e) => InstructionDataCtrl_Localize(sender, e);
        private void cpz(object sender, EventArgs e) => instructionType_ResetItems(sender, e);
        private void cpi(object sender, EventArgs e) => OnCheckPercentChanged(sender, e);
        private void cpj(object sender, EventArgs e) => OnCheckDeltaChanged(sender, e);
        private void cpr(object sender, EventArgs e) => RaiseMirroringClicked(sender, e);

        // Scrambled methods.
        private void coz() => Calculate();
        private bool apk(Point3D coordinate) => ValidateCoordinate(coordinate);
        /// <summary>A sheet point as a point of the cross section (the sheet's scales applied).</summary>
        private Point3D cov(Point3D sheetPoint) => Adjust(sheetPoint);
        /// <summary>A point of the cross section as a sheet point.</summary>
        private Point3D cow(Point3D point) => AdjustInverse(point);
        private bool cpo(double a, double b) => IsSameDirectionAngle(a, b);
        private void cpf(InstructionData instruction) => SetCurrentInstruction(instruction);
        private static bool cql(Brimeto.Vce.Corridor.InstructionBase instruction, uint level, ref bool levelRestricted) => IsOnLevel(instruction, level, ref levelRestricted);
        private void cph() => UpdateInstructionList();
        private void cpa() => UpdateDrawing();

        // Written from their callers.

        /// <summary>Rechains the rows from the centre point (after it moved or a row went).</summary>
        private void UpdateInstructionList() => CoordinateLines();

        /// <summary>Puts the anchor where the mode says and tells the panel the list changed (it redraws).</summary>
        private void UpdateDrawing() => SetInstructionAnchor();

        private void UpdateDetailControl() => SetInstructionAnchor();

        private void UpdateDisplay() => UpdateAnchorPosition();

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
            bool wasProgram = ho;
            ho = true;
            instructionType_SelectedIndexChanged(coh, EventArgs.Empty);
            ho = wasProgram;
        }

        /// <summary>The point after the selected one, where the rubber line ends.</summary>
        private void CalculateDirection() => cns = GetCurrentPoint();

        /// <summary>Rechains the rows after one was put in and refreshes their texts.</summary>
        private void UpdateInstructionDataGrid()
        {
            CoordinateLines();
            UpdateInstructionTable();
        }

        private void RefreshInstructionInfo() => UpdateInstructionTable();

        /// <summary>Writes each row's text from its instruction.</summary>
        private void UpdateInstructionTable()
        {
            foreach (DataGridViewRow row in coe.Rows)
            {
                InstructionData instruction = row.Cells[coq.Index].Value as InstructionData;
                if (instruction != null)
                    row.Cells[cop.Index].Value = instruction.DataString;
            }
        }

        /// <summary>Shows the selected instruction's point in the coordinate box.</summary>
        private void UpdateCoordinateInput()
        {
            if (cnt == null)
                return;
            bool wasProgram = ho;
            ho = true;
            coi.SetCoordinate(cow(cnt.Point), an, null);
            ho = wasProgram;
        }

        /// <summary>The add button's caption follows the mode.</summary>
        private void UpdateInsertButton()
        {
            coc.Text = cnp ? StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Add
                : cno ? StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Insert
                : StrongTypedStringTable.CoordinateCtrl_ButtonCaption_Change;
        }

        private void UpdateInstruction(InstructionData instruction) => SetCurrentInstruction(instruction);

        /// <summary>The coordinate typed or picked, as a point of the cross section.</summary>
        private Point3D GetSelectedPoint(Point3D coordinate) => cov(coordinate);

        private Point3D GetPointXYSameZ(Point3D sheetPoint) => cov(sheetPoint);

        private Point3D SetSameZPoint(Point3D point) => cow(point);

        private Point3D SetDisplayPointInToView(Point3D point) => cow(point);

        /// <summary>Whether the sheet point is a point of a row already.</summary>
        private bool IsInputtedPoint(Point3D sheetPoint) => InstructionDataList.Any(i => IsSame2DPoint(i.Point, cov(sheetPoint)));

        private void RemoveLastInstruction()
        {
            if (coe.RowCount == 0)
                return;
            bool wasProgram = ho;
            ho = true;
            coe.Rows.RemoveAt(coe.RowCount - 1);
            ho = wasProgram;
        }

        private void StartEntityPick() => amb.Focus();

        public partial class InstructionData
        {
            /// <summary>Computes the offset, height and slope from the two points.</summary>
            private void crc() => CalcOffsetDistanceFromLocations();

            public Point3D CurrentPoint => Point;

            public (Point3D Point, Point3D PreviousPoint) Point3DAndPrevious => (Point, PreviousPoint);
        }
    }
}
