// The surface cross-section figure panel: its files named the same fields and methods under two sets of names (the readable
// ones of CreateSurfaceCrossSectionFiguresCmdUI.cs, .ValueHandlersAndInputChecks, .ErrorChecksAndFigures and
// .CrossSectionsAndGraphics, the scrambled ones of .SettingsLoading, .SettingsSavingAndButtons, .ValueHandlersAndInputChecks,
// .ErrorChecksAndFigures and .CrossSectionsAndGraphics, which now use the readable ones). Here are the other names some
// pieces give readable members, the state no other file declares, and the members the pieces call that no other file holds.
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
        // The panel's state .cs does not declare.
        /// <summary>Whether the figure outline follows the cursor of the origin pick.</summary>
        private bool followsOriginCursor;
        /// <summary>Whether the panel listens to edited entities.</summary>
        private bool isListeningToEdits;

        // The checks and computations under their other names.
        private bool IsLegalForOk() => !HasError();
        private bool UpdateHeightFromRange() => !HasBottomCardinalPointError();
        private bool UpdateFromBeginCenterline() => !HasSurfaceProfileError();
        private bool UpdateFromSampleInterval() => !HasSelectedDataError();
        private void OnGoToNextEditControl() => coordinateEdit2.Focus();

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
            bool points = gridEntityAndLayer2.GetSelectedEntities().Any();
            distanceEdit1.Enabled = points;
            trueColorCheckBox.Enabled = points;
            hatchPointsRadioButton.Enabled = points;
            pointsAsPointsRadioButton.Enabled = points;
            UpdateHatchControlsEnabled();
        }

        /// <summary>The hatch size and boundary layer go with hatched points; the layer with its check box.</summary>
        private void UpdateHatchControlsEnabled()
        {
            hatchSizeEdit.Enabled = hatchPointsRadioButton.Enabled && hatchPointsRadioButton.Checked;
            hatchBoundaryLayerCheckBox.Enabled = hatchSizeEdit.Enabled;
            hatchBoundaryLayer.Enabled = hatchBoundaryLayerCheckBox.Enabled && hatchBoundaryLayerCheckBox.Checked;
        }

        /// <summary>Each input mode enables its own picks.</summary>
        private void UpdateControlStates()
        {
            entityPicker0.Enabled = line3DRadioButton.Checked;
            entityPicker2.Enabled = lineAcrossSurfacesRadioButton.Checked;
            coordinateEdit1.Enabled = twoPointsRadioButton.Checked;
            coordinateEdit2.Enabled = twoPointsRadioButton.Checked;
            gridEntityAndLayer1.SetEnable(!line3DRadioButton.Checked);
            gridEntityAndLayer2.SetEnable(!line3DRadioButton.Checked);
            OnPointCloudGridEntityAndLayer();
            UpdateFromTextBoxFilenames();
            UpdateFromUseReport();
        }

        /// <summary>The lines the pickers offer may have changed with the view: the picks are taken again.</summary>
        private void RefreshEntityLists()
        {
            entityPicker0.Clear();
            entityPicker2.Clear();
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
            line3DRadioButton = new RadioButton { Checked = true };
            lineAcrossSurfacesRadioButton = new RadioButton();
            twoPointsRadioButton = new RadioButton();
            nameBothEndsRadioButton = new RadioButton();
            lineNameRadioButton = new RadioButton { Checked = true };
            existingNameRadioButton = new RadioButton();
            hatchPointsRadioButton = new RadioButton { Checked = true };
            pointsAsPointsRadioButton = new RadioButton();
            entityPicker0 = new SelectEntity();
            entityPicker2 = new SelectEntity();
            coordinateEdit1 = new CoordinateEdit();
            coordinateEdit2 = new CoordinateEdit();
            originCoordinateEdit = new CoordinateEdit();
            scaleEdit = new NumericEdit();
            verticalExaggerationEdit = new NumericEdit();
            verticalRulerPitchEdit = new NumericEdit();
            verticalRulerIntervalEdit = new NumericEdit();
            horizontalRulerPitchEdit = new NumericEdit();
            horizontalRulerIntervalEdit = new NumericEdit();
            lineNameTextBox = new TextBox();
            nameBothEndsTextBox = new TextBox();
            titleLayer = new Brimeto.Vce.UI.Controls.Layer();
            rulerLayer = new Brimeto.Vce.UI.Controls.Layer();
            figureLayer = new Brimeto.Vce.UI.Controls.Layer();
            hatchBoundaryLayer = new Brimeto.Vce.UI.Controls.Layer();
            titleTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            rulerTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            figureTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            shortenNoTextRulerCheckBox = new CheckBox();
            createOnPlanViewCheckBox = new CheckBox();
            trueColorCheckBox = new CheckBox();
            hatchBoundaryLayerCheckBox = new CheckBox();
            distanceEdit1 = new DistanceEdit();
            hatchSizeEdit = new DistanceEdit();
            gridEntityAndLayer1 = new GridEntityAndLayer();
            gridEntityAndLayer2 = new GridEntityAndLayer();
            explorerBarContainerControl1 = Container(line3DRadioButton, lineAcrossSurfacesRadioButton, twoPointsRadioButton, entityPicker0, entityPicker2, coordinateEdit1, coordinateEdit2);
            explorerBarContainerControl2 = Container(gridEntityAndLayer1);
            explorerBarContainerControl3 = Container(gridEntityAndLayer2, distanceEdit1, trueColorCheckBox, hatchPointsRadioButton, pointsAsPointsRadioButton, hatchSizeEdit, hatchBoundaryLayerCheckBox, hatchBoundaryLayer);
            explorerBarContainerControl4 = Container(scaleEdit, verticalExaggerationEdit, verticalRulerPitchEdit, verticalRulerIntervalEdit, horizontalRulerPitchEdit, horizontalRulerIntervalEdit, shortenNoTextRulerCheckBox, titleLayer, titleTextStyle, rulerLayer, rulerTextStyle);
            explorerBarContainerControl5 = Container(nameBothEndsRadioButton, lineNameRadioButton, existingNameRadioButton, lineNameTextBox, nameBothEndsTextBox, createOnPlanViewCheckBox, figureLayer, figureTextStyle, originCoordinateEdit);
            foreach (var (key, container) in new[] { (GetString(0), explorerBarContainerControl1), (GetString(0), explorerBarContainerControl2), (GetString(60064), explorerBarContainerControl3), (GetString(59263), explorerBarContainerControl4), (GetString(0), explorerBarContainerControl5) })
                explorerBar.Groups.Add(new UltraExplorerBarGroup { Key = key, Container = container });
            foreach (var radioButton in new[] { line3DRadioButton, lineAcrossSurfacesRadioButton, twoPointsRadioButton })
                radioButton.CheckedChanged += RadioButtonEvents;
            foreach (var radioButton in new[] { nameBothEndsRadioButton, lineNameRadioButton, existingNameRadioButton })
                radioButton.CheckedChanged += (sender, e) => UpdateFromTextBoxFilenames();
            foreach (var radioButton in new[] { hatchPointsRadioButton, pointsAsPointsRadioButton })
                radioButton.CheckedChanged += (sender, e) => UpdateHatchControlsEnabled();
            hatchBoundaryLayerCheckBox.CheckedChanged += (sender, e) => UpdateHatchControlsEnabled();
            createOnPlanViewCheckBox.CheckedChanged += OnUseReport;
            coordinateEdit1.ValueChanged += new ValueChangedEventHandler(startPointCoordinateEdit_ValueUpdated);
            coordinateEdit2.ValueChanged += new ValueChangedEventHandler(topCardinalPointCoordinateEdit_ValueUpdated);
            originCoordinateEdit.ValueChanged += new ValueChangedEventHandler(bottomCardinalPointCoordinateEdit_ValueUpdated);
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
