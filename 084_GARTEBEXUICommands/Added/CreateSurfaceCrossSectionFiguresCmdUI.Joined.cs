// The surface cross-section figure panel: its files name the same fields and methods under two sets of names (the readable
// ones of CreateSurfaceCrossSectionFiguresCmdUI.cs, .ValueHandlersAndInputChecks, .ErrorChecksAndFigures and
// .CrossSectionsAndGraphics, the scrambled ones of .SettingsLoading, .SettingsSavingAndButtons, .ValueHandlersAndInputChecks,
// .ErrorChecksAndFigures and .CrossSectionsAndGraphics). Here the scrambled names are joined to the readable members they
// stand for, and the members no file holds are written from their callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Project = Brimeto.Vce.Core.Components.Project;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI
    {
        // The panel's state: the project, the flag that holds events back while values are set, the builder.
        private Project an { get => _project; set => _project = value; }
        private bool ho { get => _busy; set => _busy = value; }
        private SurfaceCrossSectionFigureBuilder bpx { get => _crossSectionFigureBuilder; set => _crossSectionFigureBuilder = value; }
        /// <summary>Whether the figure outline follows the cursor of the origin pick.</summary>
        private bool bpw;
        /// <summary>Whether the panel listens to edited entities.</summary>
        private bool ap;

        // The controls.
        private UltraExplorerBar bj => explorerBar;
        private StatusProvider g => statusProvider;
        private RadioButton brf => radioButton1;   // a 3D line
        private RadioButton bre => radioButton2;   // a line across the surfaces
        private RadioButton brd => radioButton3;   // two points across the surfaces
        private RadioButton brr => radioButton4;   // a name at both ends
        private RadioButton brs => radioButton5;   // the line's name
        private RadioButton brt => radioButton6;   // the existing name
        private RadioButton bsy => radioButton7;   // points as hatches
        private RadioButton bss => radioButton8;   // points as points
        private SelectEntity brj => entityPicker0;
        private SelectEntity bri => entityPicker2;
        private CoordinateEdit aou => coordinateEdit1;
        private CoordinateEdit brg => coordinateEdit2;
        private CoordinateEdit brk => coordinateEdit3;
        private NumericEdit brm => numericEdit1;
        private NumericEdit brl => numericEdit2;
        private NumericEdit bsg => numericEdit3;
        private NumericEdit bse => numericEdit4;
        private NumericEdit bsc => numericEdit5;
        private NumericEdit bsa => numericEdit6;
        private TextBox brn => textBox1;
        private TextBox brq => textBox2;
        private Brimeto.Vce.UI.Controls.Layer bsk => layer1;
        private Brimeto.Vce.UI.Controls.Layer bsi => layer2;
        private Brimeto.Vce.UI.Controls.Layer brp => layer3;
        private Brimeto.Vce.UI.Controls.Layer bst => layer4;
        private Brimeto.Vce.UI.Controls.TextStyle bsm => textStyle1;
        private Brimeto.Vce.UI.Controls.TextStyle bsn => textStyle2;
        private Brimeto.Vce.UI.Controls.TextStyle bro => textStyle3;
        private CheckBox bsq => checkBox1;
        private CheckBox brz => checkBox2;
        private CheckBox bsx => checkBox3;
        private CheckBox bsu => checkBox4;
        private DistanceEdit nd => distanceEdit1;
        private DistanceEdit bsv => distanceEdit2;
        private GridEntityAndLayer bsr => gridEntityAndLayer1;
        private GridEntityAndLayer bsz => gridEntityAndLayer2;

        // The checks and computations under their other names.
        private bool btz(NumericEdit numericEdit) => HasNumericValueError(numericEdit);
        private bool bua(NumericEdit numericEdit) => HasIntervalError(numericEdit);
        private bool btx(CoordinateEdit coordinateEdit) => HasCoordinateError(coordinateEdit);
        private bool bty() => HasBottomCardinalPointError();
        private bool bub() => HasTopCardinalLineError();
        private bool buc() => HasSurfaceProfileError();
        private bool bud() => HasCrossSectionFiguresError();
        private bool bue() => HasSelectedDataError();
        private bool HasXOffsetError() => HasSelectPointsError();
        private bool HasYOffsetError() => HasHatchSizeError();
        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> bur(out PolySeg line) => GetCrossSection(out line);
        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> bus(out PolySeg line) => GetCrossSectionFromPoints(out line);
        private PolySeg but(ISnapIn snapIn, bool is3d) => ExtractPolySeg(snapIn, is3d);
        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> ComputeCrossSectionFigures(out PolySeg line, out bool isVertical) => GetCrossSectionFigure(out line, out isVertical);
        private SurfaceCrossSectionFigureBuilder BuildSurfaceCrossSectionFigure() => CreateCrossSectionFigureBuilder();
        private PolySeg GetSurfaceProfileLine(ISnapIn entity, out bool isVertical) => GetPolySeg(entity, out isVertical);
        private string bul(string name) => GetNextName(name);
        private void ICSecondaryEventHandler_MouseEvent(object sender, GdiCursorEventArgs e) => MouseMove(sender, e);
        private void grd_OnCheckedChanged(object sender, DataGridViewCellEventArgs e) => pointCloudGridEntityAndLayer_ValueUpdated(sender, e);
        private void Ok_Click(object sender, EventArgs e) => OnOk(sender, e);
        private bool IsLegalForOk() => !HasError();
        private void OnEditTextBoxSelection() => OnInputModeChanged();
        private void RestoreState() => LoadSettings();
        private void SaveState() => SetSettings();
        private void ck() => SetSettings();
        private void gy() => RefreshGraphics();
        private void bth() => UpdateFromTextBoxFilenames();
        private void bti() => UpdateFromUseReport();
        private void btf() => OnPointCloudGridEntityAndLayer();
        private void buy() => UpdateControlStates();
        private void MarkFormAsModified() => UpdateControlStates();
        private void OnlySurfaceComboboxSelected() => UpdateControlStates();
        private void UpdateFromDistances(NumericEdit numericEdit) => HasNumericValueError(numericEdit);
        private bool UpdateHeightFromRange() => !HasBottomCardinalPointError();
        private bool UpdateFromBeginCenterline() => !HasSurfaceProfileError();
        private bool UpdateFromSampleInterval() => !HasSelectedDataError();
        private void OnGoToNextEditControl() => brg.Focus();
        private void OnTopCardinalLineMovementEnableCheckBoxChecked() => ShowGraphics();

        /// <summary>The ruler intervals (ticks between labels) the panel accepts.</summary>
        private const double MinimumInterval = 1;
        private const double MaximumInterval = 100;

        /// <summary>The host's node kinds (the line's nodes are compared against them).</summary>
        private static class NodeType
        {
            internal const Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType Line = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType.Line;
        }

        /// <summary>The outline of the figure under the cursor: a polyline cursor through the corners.</summary>
        private class CreateLineByHorizontalOffsetGesture : PolylineCursor
        {
            public CreateLineByHorizontalOffsetGesture(List<System.Drawing.Point> points) : base(points) { }
        }

        private static bool IsEmptyCrossSectionFigure(SurfaceCrossSectionFigureHelper.CrossSectionFigure figure) => !figure.Valid;

        private static bool IsInvalid3DPoint(Point3D point) => double.IsNaN(point.Z);

        /// <summary>The panel's settings keys: hidden strings, read through the string-hiding helper.</summary>
        private static string GetString(int offset) => d.daw("", offset);

        /// <summary>The point cloud settings can be changed while a point cloud is checked.</summary>
        private void OnPointCloudGridEntityAndLayer()
        {
            bool points = bsz.GetSelectedEntities().Any();
            nd.Enabled = points;
            bsx.Enabled = points;
            bsy.Enabled = points;
            bss.Enabled = points;
            btk();
        }

        /// <summary>The hatch size and boundary layer go with hatched points; the layer with its check box.</summary>
        private void btk()
        {
            bsv.Enabled = bsy.Enabled && bsy.Checked;
            bsu.Enabled = bsv.Enabled;
            bst.Enabled = bsu.Enabled && bsu.Checked;
        }

        /// <summary>Each input mode enables its own picks.</summary>
        private void UpdateControlStates()
        {
            brj.Enabled = brf.Checked;
            bri.Enabled = bre.Checked;
            aou.Enabled = brd.Checked;
            brg.Enabled = brd.Checked;
            bsr.SetEnable(!brf.Checked);
            bsz.SetEnable(!brf.Checked);
            OnPointCloudGridEntityAndLayer();
            UpdateFromTextBoxFilenames();
            UpdateFromUseReport();
        }

        /// <summary>The lines the pickers offer may have changed with the view: the picks are taken again.</summary>
        private void RefreshEntityLists()
        {
            brj.Clear();
            bri.Clear();
        }

        private void ReleaseResources()
        {
            UnsubscribeEntityEdited();
            RefreshGraphics();
        }

        /// <summary>Builds the panel's controls: the input mode, the surfaces and point clouds, the point settings, the figure's scale
        /// and rulers, and its names, each group in the explorer bar.</summary>
        private void InitComponent()
        {
            components = new System.ComponentModel.Container();
            statusProvider = new StatusProvider(components);
            explorerBar = new UltraExplorerBar { Dock = DockStyle.Fill };
            radioButton1 = new RadioButton { Checked = true };
            radioButton2 = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton4 = new RadioButton();
            radioButton5 = new RadioButton { Checked = true };
            radioButton6 = new RadioButton();
            radioButton7 = new RadioButton { Checked = true };
            radioButton8 = new RadioButton();
            entityPicker0 = new SelectEntity();
            entityPicker2 = new SelectEntity();
            coordinateEdit1 = new CoordinateEdit();
            coordinateEdit2 = new CoordinateEdit();
            coordinateEdit3 = new CoordinateEdit();
            numericEdit1 = new NumericEdit();
            numericEdit2 = new NumericEdit();
            numericEdit3 = new NumericEdit();
            numericEdit4 = new NumericEdit();
            numericEdit5 = new NumericEdit();
            numericEdit6 = new NumericEdit();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            layer1 = new Brimeto.Vce.UI.Controls.Layer();
            layer2 = new Brimeto.Vce.UI.Controls.Layer();
            layer3 = new Brimeto.Vce.UI.Controls.Layer();
            layer4 = new Brimeto.Vce.UI.Controls.Layer();
            textStyle1 = new Brimeto.Vce.UI.Controls.TextStyle();
            textStyle2 = new Brimeto.Vce.UI.Controls.TextStyle();
            textStyle3 = new Brimeto.Vce.UI.Controls.TextStyle();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            distanceEdit1 = new DistanceEdit();
            distanceEdit2 = new DistanceEdit();
            gridEntityAndLayer1 = new GridEntityAndLayer();
            gridEntityAndLayer2 = new GridEntityAndLayer();
            explorerBarContainerControl1 = Container(radioButton1, radioButton2, radioButton3, entityPicker0, entityPicker2, coordinateEdit1, coordinateEdit2);
            explorerBarContainerControl2 = Container(gridEntityAndLayer1);
            explorerBarContainerControl3 = Container(gridEntityAndLayer2, distanceEdit1, checkBox3, radioButton7, radioButton8, distanceEdit2, checkBox4, layer4);
            explorerBarContainerControl4 = Container(numericEdit1, numericEdit2, numericEdit3, numericEdit4, numericEdit5, numericEdit6, checkBox1, layer1, textStyle1, layer2, textStyle2);
            explorerBarContainerControl5 = Container(radioButton4, radioButton5, radioButton6, textBox1, textBox2, checkBox2, layer3, textStyle3, coordinateEdit3);
            foreach (var (key, container) in new[] { (GetString(0), explorerBarContainerControl1), (GetString(0), explorerBarContainerControl2), (GetString(60064), explorerBarContainerControl3), (GetString(59263), explorerBarContainerControl4), (GetString(0), explorerBarContainerControl5) })
                explorerBar.Groups.Add(new UltraExplorerBarGroup { Key = key, Container = container });
            foreach (var radioButton in new[] { radioButton1, radioButton2, radioButton3 })
                radioButton.CheckedChanged += RadioButtonEvents;
            foreach (var radioButton in new[] { radioButton4, radioButton5, radioButton6 })
                radioButton.CheckedChanged += (sender, e) => UpdateFromTextBoxFilenames();
            foreach (var radioButton in new[] { radioButton7, radioButton8 })
                radioButton.CheckedChanged += (sender, e) => btk();
            checkBox4.CheckedChanged += (sender, e) => btk();
            checkBox2.CheckedChanged += OnUseReport;
            coordinateEdit1.ValueChanged += new ValueChangedEventHandler(startPointCoordinateEdit_ValueUpdated);
            coordinateEdit2.ValueChanged += new ValueChangedEventHandler(topCardinalPointCoordinateEdit_ValueUpdated);
            coordinateEdit3.ValueChanged += new ValueChangedEventHandler(bottomCardinalPointCoordinateEdit_ValueUpdated);
            Ok.Click += OnOk;
            Cancel.Click += OnCancel;
            Controls.Add(explorerBar);
            SubscribeEntityEdited();
        }

        private static UltraExplorerBarContainerControl Container(params Control[] controls)
        {
            var container = new UltraExplorerBarContainerControl();
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panel.Controls.AddRange(controls);
            container.Controls.Add(panel);
            return container;
        }
    }
}
