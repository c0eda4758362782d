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
            f = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoordinateCtrl));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var appearance2 = new Infragistics.Win.Appearance();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            var appearance3 = new Infragistics.Win.Appearance();
            aav = new Button();
            coc = new Button();
            cod = new Label();
            coe = new DataGridView();
            cop = new DataGridViewTextBoxColumn();
            coq = new DataGridViewTextBoxColumn();
            cok = new Button();
            coj = new Button();
            amb = new Brimeto.Vce.UI.Controls.SelectEntity();
            coi = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            coh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            col = new Label();
            com = new CheckBox();
            con = new CheckBox();
            coo = new ToolTip(f);
            cof = new DataGridViewTextBoxColumn();
            cog = new DataGridViewTextBoxColumn();
            cor = new Panel();
            cos = new Button();
            cot = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)coe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)coh).BeginInit();
            SuspendLayout();
            resources.ApplyResources(aav, "removeLineSegmentBtn");
            aav.Image = global::GARTEBEX.UI.Commands.Properties.Resources.RemoveLinestringSegment;
            aav.Name = "removeLineSegmentBtn";
            aav.UseVisualStyleBackColor = true;
            aav.Click += new EventHandler(ael);
            resources.ApplyResources(coc, "addLinePointBtn");
            coc.Name = "addLinePointBtn";
            coc.UseVisualStyleBackColor = true;
            coc.Click += new EventHandler(cpw);
            resources.ApplyResources(cod, "lblLineSeparator");
            cod.BackColor = Color.Transparent;
            cod.Name = "lblLineSeparator";
            coe.AllowUserToAddRows = false;
            coe.AllowUserToDeleteRows = false;
            coe.AllowUserToResizeRows = false;
            resources.ApplyResources(coe, "coordinatesListBox");
            coe.BackgroundColor = Color.White;
            coe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            System.Windows.Forms.DataGridViewColumnCollection columns = coe.Columns;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[2];
            dataGridViewColumns[0] = cop;
            dataGridViewColumns[1] = coq;
            columns.AddRange(dataGridViewColumns);
            coe.MultiSelect = false;
            coe.Name = "coordinatesListBox";
            coe.ReadOnly = true;
            coe.TabStop = false;
            coe.RowHeadersVisible = false;
            coe.RowTemplate.Height = 20;
            coe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            coe.SelectionChanged += new EventHandler(cqc);
            coe.GotFocus += new EventHandler(cqd);
            cop.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cop.FillWeight = 11;
            resources.ApplyResources(cop, "Column3");
            cop.Name = "Column3";
            cop.ReadOnly = true;
            cop.SortMode = DataGridViewColumnSortMode.NotSortable;
            coq.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            coq.FillWeight = 12;
            resources.ApplyResources(coq, "Column2");
            coq.Name = "Column2";
            coq.ReadOnly = true;
            coq.SortMode = DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(cok, "updateBtn");
            cok.Name = "updateBtn";
            cok.UseVisualStyleBackColor = true;
            cok.Click += new EventHandler(cqg);
            resources.ApplyResources(coj, "selectBtn");
            coj.Name = "selectBtn";
            coj.UseVisualStyleBackColor = true;
            coj.Click += new EventHandler(cpp);
            resources.ApplyResources(amb, "selectEntity");
            amb.AutoSelect = false;
            amb.AutoTabInGrid = false;
            amb.BackColor = Color.Transparent;
            amb.BackColorTextBox = SystemColors.Window;
            amb.ClientAreaText = "";
            amb.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Cursor;
            amb.IncludeTypeDescription = true;
            amb.Name = "selectEntity";
            amb.ReadOnly = true;
            amb.TabsNeeded = 0;
            amb.UseVisualSnaps = false;
            amb.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(amo);
            resources.ApplyResources(coi, "coordEdit");
            coi.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.UseAngleDesignerSettings;
            coi.AutoTabInGrid = false;
            coi.BackColor = Color.Transparent;
            coi.ClientAreaText = "";
            coi.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            coi.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CoordSysDependentAngle;
            coi.DisplayPointID = false;
            coi.FormatProperty.SingleRevolutionMode = 2;
            coi.Name = "coordEdit";
            coi.RubberBoxCursorAngle = ((Brimeto.Sdk.UI.GdiCursorBase.a)3);
            coi.ShowElevationIf3D = false;
            coi.TabsNeeded = 0;
            coi.TransformOverrideFunc = null;
            coi.UseVisualSnaps = true;
            coi.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(cqb);
            appearance.BackColor = Color.Gainsboro;
            appearance.BackColor2 = Color.Gainsboro;
            coh.Appearance = appearance;
            coh.BackColor = Color.Gainsboro;
            coh.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            coh.CharacterCasing = CharacterCasing.Upper;
            coh.DropDownListWidth = 220;
            coh.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.AllowResize;
            coh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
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
            coh.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
            resources.ApplyResources(coh, "chgLayout");
            coh.Name = "chgLayout";
            coh.SelectionChanged += new EventHandler(cpx);
            coh.BeforeDropDown += new System.ComponentModel.CancelEventHandler(cpy);
            coh.AfterCloseUp += new EventHandler(cpz);
            col.BackColor = Color.Transparent;
            resources.ApplyResources(col, "lblLayout");
            col.Name = "lblLayout";
            resources.ApplyResources(com, "insertLineSegment");
            com.Image = global::GARTEBEX.UI.Commands.Properties.Resources.InsertLinestringSegment;
            com.Name = "insertLineSegment";
            com.UseVisualStyleBackColor = true;
            com.CheckedChanged += new EventHandler(cpi);
            resources.ApplyResources(con, "addLineSegment");
            con.Image = global::GARTEBEX.UI.Commands.Properties.Resources.AddLinestringSegment;
            con.Name = "addLineSegment";
            con.UseVisualStyleBackColor = true;
            con.CheckedChanged += new EventHandler(cpj);
            cof.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cof.FillWeight = 13;
            resources.ApplyResources(cof, "Column0");
            cof.Name = "Column0";
            cof.ReadOnly = true;
            cof.SortMode = DataGridViewColumnSortMode.NotSortable;
            cog.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cog.FillWeight = 14;
            resources.ApplyResources(cog, "Column1");
            cog.Name = "Column1";
            cog.ReadOnly = true;
            cog.SortMode = DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(cor, "panel1");
            cor.Name = "panel1";
            resources.ApplyResources(cos, "button1");
            cos.Name = "button1";
            cos.UseVisualStyleBackColor = true;
            cos.Click += new EventHandler(cpr);
            resources.ApplyResources(cot, "okayWithCogoPtIDs");
            cot.Name = "okayWithCogoPtIDs";
            cot.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(cot);
            Controls.Add(cos);
            Controls.Add(cor);
            Controls.Add(con);
            Controls.Add(com);
            Controls.Add(col);
            Controls.Add(coi);
            Controls.Add(amb);
            Controls.Add(coj);
            Controls.Add(coh);
            Controls.Add(aav);
            Controls.Add(coc);
            Controls.Add(cok);
            Controls.Add(cod);
            Controls.Add(coe);
            Name = "CoordinateCtrl";
            ((System.ComponentModel.ISupportInitialize)(coe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(coh)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private class a : Brimeto.Sdk.UI.GdiCursorBase
        {
            private Point referencePoint;
            private Point basePoint;

            public a(Point referencePoint, Point basePoint) : base(new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null)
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
            private Brimeto.Vce.Corridor.ICode cqo;
            private Brimeto.Vce.Geometry.Point3D cqp;
            private Brimeto.Vce.Geometry.Point3D cqq;
            private double cqr;
            private double hp;
            private double ks;
            private double cqs;
            private double cqt;
            private Brimeto.Vce.Corridor.TemplateBase.InstructionInfo cqu;
            private string cqv;
            private bool cqw;
            private bool cqx;
            private bool cqy;
            private bool cqz;
            private bool cra;
            private Brimeto.Vce.Units.VerticalAngle crb;

            public InstructionData(Brimeto.Vce.Corridor.ICode code, Brimeto.Vce.Geometry.Point3D point, Brimeto.Vce.Geometry.Point3D previousPoint, double elevation, Brimeto.Vce.Units.VerticalAngle vAngleUnits, Brimeto.Vce.Geometry.Side side)
            {
                cqo = code;
                cqp = point;
                cqq = previousPoint;
                cqt = elevation;
                cqu = null;
                cqv = string.Empty;
                cqw = side == Brimeto.Vce.Geometry.Side.Left_STA;
                cqz = true;
                crb = vAngleUnits;
                crc();
            }

            public Brimeto.Vce.Corridor.ICode Code
            {
                get
                {
                    return cqo;
                }

                set
                {
                    cqo = value;
                }
            }

            public Brimeto.Vce.Geometry.Point3D Point
            {
                get
                {
                    return cqp;
                }
            }

            public Brimeto.Vce.Geometry.Point3D PreviousPoint
            {
                get
                {
                    return cqq;
                }
            }

            public double Offset
            {
                get
                {
                    if ((cqw || cqx) && !cqy)
                        return cqr;
                    return -cqr;
                }
                set
                {
                    if (!double.IsNaN(value))
                    {
                        if (cqw)
                        {
                            cqp.X = cqq.X + value;
                        }
                        else
                        {
                            cqp.X = cqq.X - value;
                        }
                    }
                    if (cqw)
                    {
                        cqr = value;
                    }
                    else
                    {
                        cqr = -value;
                    }
                }
            }
        }
    }
}
