namespace GARTEBEX.UI.Commands.Controls
{
    using GARTEBEX.UI.Commands;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CoordinateCtrl : UserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoordinateCtrl));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var appearance2 = new Infragistics.Win.Appearance();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            var appearance3 = new Infragistics.Win.Appearance();
            btn_Delete = new Button();
            btn_Add = new Button();
            lbl_Title = new Label();
            dgv_List = new DataGridView();
            col_Value = new DataGridViewTextBoxColumn();
            col_InstructionData = new DataGridViewTextBoxColumn();
            btn_Update = new Button();
            btn_Select = new Button();
            m_SelectEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
            m_CoordinateEdit = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            cb_InputMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            lbl_InputMethod = new Label();
            chk_InsertLineSegment = new CheckBox();
            chk_AutoUpdate = new CheckBox();
            toolTip = new ToolTip(components);
            col_No = new DataGridViewTextBoxColumn();
            col_Type = new DataGridViewTextBoxColumn();
            pn_Instruction = new Panel();
            btn_Mirror = new Button();
            chk_KeepPicking = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)dgv_List).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_InputMethod).BeginInit();
            SuspendLayout();
            resources.ApplyResources(btn_Delete, "removeLineSegmentBtn");
            btn_Delete.Image = global::GARTEBEX.UI.Commands.Properties.Resources.RemoveLinestringSegment;
            btn_Delete.Name = "removeLineSegmentBtn";
            btn_Delete.UseVisualStyleBackColor = true;
            btn_Delete.Click += new EventHandler(deleteButton_Click);
            resources.ApplyResources(btn_Add, "addLinePointBtn");
            btn_Add.Name = "addLinePointBtn";
            btn_Add.UseVisualStyleBackColor = true;
            btn_Add.Click += new EventHandler(button_Click);
            resources.ApplyResources(lbl_Title, "lblLineSeparator");
            lbl_Title.BackColor = Color.Transparent;
            lbl_Title.Name = "lblLineSeparator";
            dgv_List.AllowUserToAddRows = false;
            dgv_List.AllowUserToDeleteRows = false;
            dgv_List.AllowUserToResizeRows = false;
            resources.ApplyResources(dgv_List, "coordinatesListBox");
            dgv_List.BackgroundColor = Color.White;
            dgv_List.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            System.Windows.Forms.DataGridViewColumnCollection columns = dgv_List.Columns;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[2];
            dataGridViewColumns[0] = col_Value;
            dataGridViewColumns[1] = col_InstructionData;
            columns.AddRange(dataGridViewColumns);
            dgv_List.MultiSelect = false;
            dgv_List.Name = "coordinatesListBox";
            dgv_List.ReadOnly = true;
            dgv_List.TabStop = false;
            dgv_List.RowHeadersVisible = false;
            dgv_List.RowTemplate.Height = 20;
            dgv_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_List.SelectionChanged += new EventHandler(dataGridView_SelectionChanged);
            dgv_List.GotFocus += new EventHandler(freeCoordinateEdit_Enter);
            col_Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col_Value.FillWeight = 11;
            resources.ApplyResources(col_Value, "Column3");
            col_Value.Name = "Column3";
            col_Value.ReadOnly = true;
            col_Value.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_InstructionData.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col_InstructionData.FillWeight = 12;
            resources.ApplyResources(col_InstructionData, "Column2");
            col_InstructionData.Name = "Column2";
            col_InstructionData.ReadOnly = true;
            col_InstructionData.SortMode = DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(btn_Update, "updateBtn");
            btn_Update.Name = "updateBtn";
            btn_Update.UseVisualStyleBackColor = true;
            btn_Update.Click += new EventHandler(InstructionDataCtrl_InterruptionButtonClicked);
            resources.ApplyResources(btn_Select, "selectBtn");
            btn_Select.Name = "selectBtn";
            btn_Select.UseVisualStyleBackColor = true;
            btn_Select.Click += new EventHandler(Element_Click);
            resources.ApplyResources(m_SelectEntity, "selectEntity");
            m_SelectEntity.AutoSelect = false;
            m_SelectEntity.AutoTabInGrid = false;
            m_SelectEntity.BackColor = Color.Transparent;
            m_SelectEntity.BackColorTextBox = SystemColors.Window;
            m_SelectEntity.ClientAreaText = "";
            m_SelectEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Cursor;
            m_SelectEntity.IncludeTypeDescription = true;
            m_SelectEntity.Name = "selectEntity";
            m_SelectEntity.ReadOnly = true;
            m_SelectEntity.TabsNeeded = 0;
            m_SelectEntity.UseVisualSnaps = false;
            m_SelectEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ReferenceElement_EntityPicked);
            resources.ApplyResources(m_CoordinateEdit, "coordEdit");
            m_CoordinateEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.UseAngleDesignerSettings;
            m_CoordinateEdit.AutoTabInGrid = false;
            m_CoordinateEdit.BackColor = Color.Transparent;
            m_CoordinateEdit.ClientAreaText = "";
            m_CoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            m_CoordinateEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CoordSysDependentAngle;
            m_CoordinateEdit.DisplayPointID = false;
            m_CoordinateEdit.FormatProperty.SingleRevolutionMode = 2;
            m_CoordinateEdit.Name = "coordEdit";
            m_CoordinateEdit.RubberBoxCursorAngle = ((Brimeto.Sdk.UI.GdiCursorBase.a)3);
            m_CoordinateEdit.ShowElevationIf3D = false;
            m_CoordinateEdit.TabsNeeded = 0;
            m_CoordinateEdit.TransformOverrideFunc = null;
            m_CoordinateEdit.UseVisualSnaps = true;
            m_CoordinateEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(freeCoordinateEdit_ValueChanged);
            appearance.BackColor = Color.Gainsboro;
            appearance.BackColor2 = Color.Gainsboro;
            cb_InputMethod.Appearance = appearance;
            cb_InputMethod.BackColor = Color.Gainsboro;
            cb_InputMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            cb_InputMethod.CharacterCasing = CharacterCasing.Upper;
            cb_InputMethod.DropDownListWidth = 220;
            cb_InputMethod.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.AllowResize;
            cb_InputMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance2.BackColor = Color.Transparent;
            appearance2.BackColor2 = Color.Transparent;
            appearance2.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Point;
            valueListItem1.Appearance = appearance2;
            valueListItem1.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem1, "ValueListItem1");
            valueListItem1.ForceApplyResources = "";
            appearance3.BackColor = Color.Transparent;
            appearance3.BackColor2 = Color.Transparent;
            appearance3.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Line;
            valueListItem2.Appearance = appearance3;
            valueListItem2.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem2, "ValueListItem2");
            valueListItem2.ForceApplyResources = "";
            cb_InputMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
            resources.ApplyResources(cb_InputMethod, "chgLayout");
            cb_InputMethod.Name = "chgLayout";
            cb_InputMethod.SelectionChanged += new EventHandler(instructionType_SelectedIndexChanged);
            cb_InputMethod.BeforeDropDown += new System.ComponentModel.CancelEventHandler(InstructionDataCtrl_Localize);
            cb_InputMethod.AfterCloseUp += new EventHandler(instructionType_ResetItems);
            lbl_InputMethod.BackColor = Color.Transparent;
            resources.ApplyResources(lbl_InputMethod, "lblLayout");
            lbl_InputMethod.Name = "lblLayout";
            resources.ApplyResources(chk_InsertLineSegment, "insertLineSegment");
            chk_InsertLineSegment.Image = global::GARTEBEX.UI.Commands.Properties.Resources.InsertLinestringSegment;
            chk_InsertLineSegment.Name = "insertLineSegment";
            chk_InsertLineSegment.UseVisualStyleBackColor = true;
            chk_InsertLineSegment.CheckedChanged += new EventHandler(OnCheckPercentChanged);
            resources.ApplyResources(chk_AutoUpdate, "addLineSegment");
            chk_AutoUpdate.Image = global::GARTEBEX.UI.Commands.Properties.Resources.AddLinestringSegment;
            chk_AutoUpdate.Name = "addLineSegment";
            chk_AutoUpdate.UseVisualStyleBackColor = true;
            chk_AutoUpdate.CheckedChanged += new EventHandler(OnCheckDeltaChanged);
            col_No.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col_No.FillWeight = 13;
            resources.ApplyResources(col_No, "Column0");
            col_No.Name = "Column0";
            col_No.ReadOnly = true;
            col_No.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_Type.FillWeight = 14;
            resources.ApplyResources(col_Type, "Column1");
            col_Type.Name = "Column1";
            col_Type.ReadOnly = true;
            col_Type.SortMode = DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(pn_Instruction, "panel1");
            pn_Instruction.Name = "panel1";
            resources.ApplyResources(btn_Mirror, "button1");
            btn_Mirror.Name = "button1";
            btn_Mirror.UseVisualStyleBackColor = true;
            btn_Mirror.Click += new EventHandler(RaiseMirroringClicked);
            resources.ApplyResources(chk_KeepPicking, "okayWithCogoPtIDs");
            chk_KeepPicking.Name = "okayWithCogoPtIDs";
            chk_KeepPicking.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(chk_KeepPicking);
            Controls.Add(btn_Mirror);
            Controls.Add(pn_Instruction);
            Controls.Add(chk_AutoUpdate);
            Controls.Add(chk_InsertLineSegment);
            Controls.Add(lbl_InputMethod);
            Controls.Add(m_CoordinateEdit);
            Controls.Add(m_SelectEntity);
            Controls.Add(btn_Select);
            Controls.Add(cb_InputMethod);
            Controls.Add(btn_Delete);
            Controls.Add(btn_Add);
            Controls.Add(btn_Update);
            Controls.Add(lbl_Title);
            Controls.Add(dgv_List);
            Name = "CoordinateCtrl";
            ((System.ComponentModel.ISupportInitialize)(dgv_List)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cb_InputMethod)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private class DashedRubberLineCursor : Brimeto.Sdk.UI.GdiCursorBase
        {
            private Point referencePoint;
            private Point basePoint;

            public DashedRubberLineCursor(Point referencePoint, Point basePoint) : base(new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null)
            {
                this.referencePoint = referencePoint;
                this.basePoint = basePoint;
            }

            protected override void GenerateDrawingInstructions(System.Collections.ICollection instructions, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view, Point cursorPosition)
            {
                Brimeto.Sdk.UI.LineDrawingInstruction line = new Brimeto.Sdk.UI.LineDrawingInstruction(view, basePoint, cursorPosition);
                line.SetComputedColor(CursorColor);
                PushInstruction(line.Xor());
                Brimeto.Sdk.UI.DashedLineDrawingInstruction dashedLine = new Brimeto.Sdk.UI.DashedLineDrawingInstruction(view, cursorPosition, referencePoint);
                dashedLine.SetComputedColor(CursorColor);
                PushInstruction(dashedLine.Xor());
            }
        }

        public partial class InstructionData
        {
            private Brimeto.Vce.Corridor.ICode m_Code;
            private Brimeto.Vce.Geometry.Point3D m_Point;
            private Brimeto.Vce.Geometry.Point3D m_PreviousPoint;
            private double m_Offset;
            private double m_Elevation;
            private double m_Distance;
            private double m_Slope;
            private double m_BaseElevation;
            private Brimeto.Vce.Corridor.TemplateBase.InstructionInfo m_InstructionType;
            private string m_DataString;
            private bool m_IsRight;
            private bool m_Creating;
            private bool m_Reverse;
            private bool m_IsDelta;
            private bool m_IsPercent;
            private Brimeto.Vce.Units.VerticalAngle m_VerticalAngleUnits;

            public InstructionData(Brimeto.Vce.Corridor.ICode code, Brimeto.Vce.Geometry.Point3D point, Brimeto.Vce.Geometry.Point3D previousPoint, double elevation, Brimeto.Vce.Units.VerticalAngle vAngleUnits, Brimeto.Vce.Geometry.Side side)
            {
                m_Code = code;
                m_Point = point;
                m_PreviousPoint = previousPoint;
                m_BaseElevation = elevation;
                m_InstructionType = null;
                m_DataString = string.Empty;
                m_IsRight = side == Brimeto.Vce.Geometry.Side.Left_STA;
                m_IsDelta = true;
                m_VerticalAngleUnits = vAngleUnits;
                CalcOffsetDistanceFromLocations();
            }

            public Brimeto.Vce.Corridor.ICode Code
            {
                get
                {
                    return m_Code;
                }

                set
                {
                    m_Code = value;
                }
            }

            public Brimeto.Vce.Geometry.Point3D Point
            {
                get
                {
                    return m_Point;
                }
            }

            public Brimeto.Vce.Geometry.Point3D PreviousPoint
            {
                get
                {
                    return m_PreviousPoint;
                }
            }

            public double Offset
            {
                get
                {
                    if ((m_IsRight || m_Creating) && !m_Reverse)
                        return m_Offset;
                    return -m_Offset;
                }
                set
                {
                    if (!double.IsNaN(value))
                    {
                        if (m_IsRight)
                        {
                            m_Point.X = m_PreviousPoint.X + value;
                        }
                        else
                        {
                            m_Point.X = m_PreviousPoint.X - value;
                        }
                    }
                    if (m_IsRight)
                    {
                        m_Offset = value;
                    }
                    else
                    {
                        m_Offset = -value;
                    }
                }
            }
        }
    }
}
