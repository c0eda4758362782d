// The finished-surface panel: its files named the same controls, state and helper types under three sets of names. .cs
// declares the readable fields (its settings keys run in the order .SettingsAndGridRows' SaveSettings saves the controls:
// earthwork item, name, initial surface, final entity, the expanded group, the tab, thinning out and its size, measured or
// design, the inspection value, grid output, station range, alignment, start and end station, prefix, the slope edges,
// preview, grid hiding), which its other pieces use. The nested helper types of .HelperTypes/.TriangleAreas stand under
// other names in .ReportUpdate, .SlopeEdgesAndEvents, .TriangleAreas, .TriangleAnalysis and .BoundaryEdgesAndVertexHash
// (file aliases there); the triangle processor is one class in three pieces (.TriangleAreas, .TriangleAnalysis,
// .BoundaryEdgesAndVertexHash). Here are the fields no other file declares, and the members the pieces call that no other
// file holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.UI.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ReportEngine;
using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI
    {
        // The panel's state no file declares.
        /// <summary>The triangle processor of the chosen surface (.BoundariesAndValidation makes it when the boundaries are built).</summary>
        private TriangleProcessor triangleProcessor;
        /// <summary>The station range the boundaries were built for (.BoundariesAndValidation).</summary>
        private VertexHashFinishedSurfaceObject boundaryStationRange;
        /// <summary>Whether the panel listens to the model's and the options' events (.SlopeEdgesAndEvents).</summary>
        private bool isHooked;
        /// <summary>Whether the preview was accepted (.SlopeEdgesAndEvents reads it before the preview step).</summary>
        private bool previewOk;
        /// <summary>The check box that excludes slope edges from the areas (.cs's ExcludeSlopeEdge setting; .ReportUpdate and .SlopeEdgesAndEvents read it).</summary>
        private CheckBox excludeSlopeEdgeCheckBox;
        private bool IsSlopeEdgeExcluded => excludeSlopeEdgeCheckBox.Checked;

        // The feature-licence gate (CheckForEnableState and its call after the licence check) keeps its names.
        private bool aae => hasFeatureLicense;
        private CheckBox abg => stationRangeCheckBox;
        private DisposingUltraGrid abl => grid;
        private Button abj => gridButton;
        private CheckBox abb => excludeSlopeEdgeCheckBox;
        private void ApplyFeatureAvailability() => CheckForEnableState();

        // Steps under the names other files give them.
        private HashSet<LineKey> GetBridge(Dictionary<int, TriangleAreas> groups, List<StandardSetting> standards) => GetSlopeEdgesHashSet(groups, standards);
        private void LoadEarthworkItems() => FillAvailableEarthworkItems(earthworkItems);
    
        // .cs declares these two controls; no file creates or uses them.
        private class StandardControl : UserControl { }
        private class EarthworkItemControl : UserControl { }

        // .ChecksAndRegions' and .PolylineSubtraction's names of .HelperTypes' intersection structures: a station on a boundary with the index of the crossing there
        // (-1 for the boundary's ends), and the stretch between two such stations.
        internal struct IntersectionStat
        {
            public double Station;
            public int IntersectionIndex;
            public IntersectionStat(double station, int intersectionIndex) { Station = station; IntersectionIndex = intersectionIndex; }
            public void CopyFrom(IntersectionStat other) { Station = other.Station; IntersectionIndex = other.IntersectionIndex; }
        }

        internal struct IntersectionInfo
        {
            public IntersectionStat From;
            public IntersectionStat To;
            public IntersectionInfo(IntersectionStat from, IntersectionStat to) { From = from; To = to; }
        }

        // The grid column keys .ReportUpdate reads: the tick, the standard setting's name and the area's number.
        private static class Resources
        {
            public const string Selection = "DoSelect";
            public const string ToleranceName = "Estimate";
            public const string Value = "Nr";
        }

        // The match helpers .ChecksAndRegions builds for its searches.
        private sealed class OutputToleranceMatch
        {
            public string tolerance;
            public bool IsMatch(StandardSetting setting) => setting.Name == tolerance;
        }

        private sealed class DetectionToleranceMatch
        {
            public string tolerance;
            public bool IsMatch(StandardSetting setting) => setting.Name == tolerance;
        }

        /// <summary>Finds a station already listed (stations closer than 1e-5 are one, as in IntersectionPoint).</summary>
        private sealed class StationMatch
        {
            public double sta1;
            public double sta2;
            public bool MatchesStation1(IntersectionStat stat) => Math.Abs(stat.Station - sta1) < 1.0E-05;
            public bool MatchesStation2(IntersectionStat stat) => Math.Abs(stat.Station - sta2) < 1.0E-05;
        }

        /// <summary>Finds the stretch that begins at the crossing where the last one ended.</summary>
        private sealed class IntersectionIndexMatch
        {
            public int findIndex;
            public bool IsMatch(IntersectionInfo info) => info.From.IntersectionIndex == findIndex;
        }

        /// <summary>Lays out the panel's controls (.cs's fields) in its three groups: input, report and options.</summary>
        private void InitializeComponent()
        {
            components = new Container();
            statusProvider = new StatusProvider(components);
            explorerBar = new UltraExplorerBar();
            inputContainer = new UltraExplorerBarContainerControl();
            settingsContainer = new UltraExplorerBarContainerControl();
            outputContainer = new UltraExplorerBarContainerControl();
            optionsContainer = new UltraExplorerBarContainerControl();
            standardLabel = new Label();
            standardComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            nameLabel = new Label();
            nameTextBox = new TextBox();
            initialSurfaceLabel = new Label();
            initialSurfacePicker = new CustomComboBoxEntityPicker();
            initialSurfaceInfoLabel = new Label();
            finalEntityLabel = new Label();
            finalEntityPicker = new CustomComboBoxEntityPicker();
            finalEntityInfoLabel = new Label();
            memberSelectionLabel = new Label();
            memberSelection = new MemberSelection();
            reportTabControl = new UltraTabControl();
            sharedControlsPage = new UltraTabSharedControlsPage();
            firstTabPage = new UltraTabPageControl();
            secondTabPage = new UltraTabPageControl();
            extractionLabel = new Label();
            measuredRadioButton = new RadioButton();
            designRadioButton = new RadioButton();
            inspectionValueLabel = new Label();
            inspectionValueComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            inspectionValueButton = new Button();
            gridOutputCheckBox = new CheckBox();
            hideGridCheckBox = new CheckBox();
            gridButton = new Button();
            grid = new DisposingUltraGrid();
            gridDataSource = new UltraDataSource();
            secondGrid = new DisposingUltraGrid();
            secondGridDataSource = new UltraDataSource();
            excludeSlopeEdgeCheckBox = new CheckBox();
            thinningOutCheckBox = new CheckBox();
            thinningSizeLabel = new Label();
            thinningSizeEdit = new NumericEdit();
            stationRangeCheckBox = new CheckBox();
            alignmentCheckBox = new CheckBox();
            alignmentLabel = new Label();
            alignmentPicker = new ComboBoxEntityPicker();
            startStationLabel = new Label();
            startStationEdit = new StationEdit();
            endStationLabel = new Label();
            endStationEdit = new StationEdit();
            prefixLabel = new Label();
            prefixTextBox = new TextBox();
            previewCheckBox = new CheckBox();
            runButton = new Button();
            editButton = new Button();

            Control[] input = { standardLabel, standardComboBox, nameLabel, nameTextBox, initialSurfaceLabel, initialSurfacePicker,
                initialSurfaceInfoLabel, finalEntityLabel, finalEntityPicker, finalEntityInfoLabel, memberSelectionLabel, memberSelection };
            Control[] settings = { extractionLabel, measuredRadioButton, designRadioButton, inspectionValueLabel, inspectionValueComboBox,
                inspectionValueButton, thinningOutCheckBox, thinningSizeLabel, thinningSizeEdit, gridOutputCheckBox, hideGridCheckBox };
            Control[] output = { reportTabControl };
            Control[] options = { excludeSlopeEdgeCheckBox, stationRangeCheckBox, alignmentCheckBox, alignmentLabel, alignmentPicker, startStationLabel, startStationEdit,
                endStationLabel, endStationEdit, prefixLabel, prefixTextBox, previewCheckBox, runButton, editButton };
            PlaceControls(inputContainer, input);
            PlaceControls(settingsContainer, settings);
            PlaceControls(outputContainer, output);
            PlaceControls(optionsContainer, options);
            firstTabPage.Controls.Add(gridButton);
            firstTabPage.Controls.Add(grid);
            secondTabPage.Controls.Add(secondGrid);
            grid.Dock = DockStyle.Fill;
            secondGrid.Dock = DockStyle.Fill;
            gridButton.Dock = DockStyle.Top;
            reportTabControl.Controls.Add(sharedControlsPage);
            reportTabControl.Controls.Add(firstTabPage);
            reportTabControl.Controls.Add(secondTabPage);
            reportTabControl.Tabs.AddRange(new[] { new UltraTab { Key = "Boundaries", TabPage = firstTabPage }, new UltraTab { Key = "Areas", TabPage = secondTabPage } });
            reportTabControl.Height = 200;

            explorerBar.Dock = DockStyle.Fill;
            explorerBar.Controls.Add(inputContainer);
            explorerBar.Controls.Add(settingsContainer);
            explorerBar.Controls.Add(outputContainer);
            explorerBar.Controls.Add(optionsContainer);
            explorerBar.Groups.Add(new UltraExplorerBarGroup("Input") { Container = inputContainer });
            explorerBar.Groups.Add(new UltraExplorerBarGroup("Settings") { Container = settingsContainer });
            explorerBar.Groups.Add(new UltraExplorerBarGroup("Output") { Container = outputContainer });
            explorerBar.Groups.Add(new UltraExplorerBarGroup("SelectTins") { Container = optionsContainer });
            explorerBar.GroupCollapsing += OnChangedBeforeOrAfterCellActivate;

            initialSurfacePicker.ValueChanged += OnEntitySelectionChanged;
            finalEntityPicker.ValueChanged += OnEntitySelectionChanged;
            alignmentPicker.ValueChanged += OnSettingsValueChanged;
            startStationEdit.ValueChanged += OnSettingsValueChanged;
            endStationEdit.ValueChanged += OnSettingsValueChanged;
            thinningSizeEdit.ValueChanged += OnSettingsValueChanged;
            measuredRadioButton.CheckedChanged += OnMeasuredCheckedChanged;
            designRadioButton.CheckedChanged += OnMeasuredCheckedChanged;
            gridOutputCheckBox.CheckedChanged += m_InFillsAreaCheckBox_CheckedChanged;
            gridOutputCheckBox.CheckedChanged += OnGridCheckedChanged;
            thinningOutCheckBox.CheckedChanged += (sender, e) => UpdateMinBetweenMaxControls();
            alignmentCheckBox.CheckedChanged += AlignmentCheckBox_CheckedChanged;
            stationRangeCheckBox.CheckedChanged += (sender, e) => UpdateStationControls();
            standardComboBox.SelectedIndexChanged += (sender, e) => ApplyStandard();
            inspectionValueButton.Click += OnEditColorsClick;
            editButton.Click += OnEditColorsClick;
            gridButton.Click += (sender, e) => CreateBoundaries();
            runButton.Click += OnOk;
            Ok.Click += OnOk;
            Cancel.Click += (sender, e) => CloseCommand();
            grid.AfterCellUpdate += (sender, e) => GridSingleClickmpertiesGrid(grid, e);
            secondGrid.AfterCellUpdate += (sender, e) => GridSingleClickmpertiesGrid(secondGrid, e);
            Controls.Add(explorerBar);
        }

        /// <summary>Stacks a group's controls one under the other.</summary>
        private static void PlaceControls(Control container, Control[] controls)
        {
            int top = 4;
            foreach (Control control in controls)
            {
                control.Top = top;
                control.Left = 4;
                container.Controls.Add(control);
                top += control.Height + 4;
            }
            container.Height = top;
        }
    
        // Steps .cs, .BoundariesAndValidation, .SlopeEdgesAndEvents and .GridClicksAndHighlight call that no other file holds.

        /// <summary>The command's tool: the report list, opened on the finished-surface report (as the report button does).</summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (buttonTool != null && e.Tool.Key.Equals(buttonTool.Key))
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Message.Command_ReportCaption, false, typeof(FinishedSurfaceReport).GUID);
            }
        }

        /// <summary>The grids: the detected areas (.BoundariesAndValidation's result table: tick, number, name, slope, standard setting) and the output boundaries.</summary>
        private void SetupGrids()
        {
            resultTable = new DataTable();
            resultTable.Columns.Add("DoSelect", typeof(bool));
            resultTable.Columns.Add("Nr", typeof(int));
            resultTable.Columns.Add("Name", typeof(string));
            resultTable.Columns.Add("IsSlope", typeof(bool));
            resultTable.Columns.Add("Estimate", typeof(string));
            grid.DataSource = resultTable;
            summaryTable = new DataTable();
            summaryTable.Columns.Add("DoSelect", typeof(bool));
            summaryTable.Columns.Add("Nr", typeof(int));
            summaryTable.Columns.Add("Name", typeof(string));
            summaryTable.Columns.Add("IsSlope", typeof(bool));
            summaryTable.Columns.Add("Estimate", typeof(string));
            secondGrid.DataSource = summaryTable;
            UpdateStandardSettingsValueLists();
        }

        /// <summary>The standard settings a grid row can take: the slope and the flat ones, each list ending with the edit entry.</summary>
        private void UpdateStandardSettingsValueLists()
        {
            primaryValueList.ValueListItems.Clear();
            secondaryValueList.ValueListItems.Clear();
            foreach (StandardSetting setting in standardSettings ?? new List<StandardSetting>())
            {
                (setting.IsSlope ? secondaryValueList : primaryValueList).ValueListItems.Add(new ValueListItem(setting.Name, setting.Name));
            }
            AddUnknown(primaryValueList);
            AddUnknown(secondaryValueList);
        }

        /// <summary>After another earthwork item is chosen: the standard settings' estimates of the grids follow it.</summary>
        private void ApplyStandard()
        {
            if (initializing)
                return;
            CompareSlope();
            UpdateControlStates();
        }

        /// <summary>The controls that depend on the picked surfaces: their labels and the inspection values.</summary>
        private void UpdateEntityDependentControls()
        {
            SetSurfaceClassificationColumnText(initialSurfacePicker.SelectedEntity(), initialSurfaceInfoLabel);
            SetSurfaceClassificationColumnText(finalEntityPicker.SelectedEntity(), finalEntityInfoLabel);
            FillInspectionValues();
            UpdateControlStates();
        }

        /// <summary>Brings the option controls in line with their boxes and the licence.</summary>
        private void UpdateControlStates()
        {
            if (initializing)
                return;
            CheckForEnableState();
            UpdateMinBetweenMaxControls();
            UpdateStationControls();
        }

        /// <summary>The inspection value box follows the thinning-out box (.BoundariesAndValidation calls it with the other thinning controls).</summary>
        private void UpdateInspectionValueButtonEnabled() => inspectionValueButton.Enabled = thinningOutCheckBox.Checked;

        /// <summary>The alignment box turns the alignment picker on and off; the station range needs an alignment.</summary>
        private void AlignmentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            alignmentPicker.Enabled = alignmentCheckBox.Checked;
            if (!alignmentCheckBox.Checked)
                stationRangeCheckBox.Checked = false;
            stationRangeCheckBox.Enabled = alignmentCheckBox.Checked;
            UpdateStationControls();
        }

        /// <summary>The station edits and the prefix are used only with a station range.</summary>
        private void UpdateStationControls()
        {
            bool range = stationRangeCheckBox.Checked;
            startStationEdit.Enabled = range;
            endStationEdit.Enabled = range;
            prefixTextBox.Enabled = range;
        }

        /// <summary>The panel's status line: the error shown on the first control that has one.</summary>
        private new void UpdateStatus()
        {
            HasInvalidSettings();
        }

        /// <summary>The panel reads its settings again (the settings entity was edited).</summary>
        private void ReloadSettings()
        {
            LoadStandards();
            UpdateStandardSettingsValueLists();
        }

        /// <summary>After the settings are read again: the groups are usable again and the grids' estimates follow the settings.</summary>
        private void EnableExplorerbarAndUpdateSubGradeHashTable()
        {
            explorerBar.Enabled = true;
            SetGridEstimates(grid);
            SetGridEstimates(secondGrid);
            CompareSlope();
        }

        /// <summary>The panel becomes the top command (true) or gives way (false): it listens to the model's and the options' events while shown.</summary>
        private void OnToolCommandReplace(bool replaced)
        {
            if (replaced)
                DeinitEvents();
            else
                AfterToolCommandReplace();
        }

        // The checks before a report (.SlopeEdgesAndEvents' OnOk): the surfaces and settings; on the detected-areas tab the detected and the
        // output areas and whether the detection settings changed since (.ChecksAndRegions' question); else the measured points' boundary.
        private bool HasInvalidSettings() => UpdateStationDistanceText() || CheckAlignment();

        /// <summary>The panel's choices handed to the report (.ReportUpdate).</summary>
        private void InitializeReport(FinishedSurfaceReport report)
        {
            SelectedSurfaceBoundaries();
            UpdateFinishedSurfaceReport(report);
        }

        /// <summary>After a report is made: the choices are kept.</summary>
        private void OnReportCompleted()
        {
            SaveSettings();
            AddGemDataSettingsToTransaction();
        }

        /// <summary>The preview step: the report is made once and its preview shown; accepting it presses OK again with the preview accepted.</summary>
        private void ProcessTopLayer()
        {
            FinishedSurfaceReport report = ReportManager.CreateReport(typeof(FinishedSurfaceReport).GUID, (IProject)project) as FinishedSurfaceReport;
            if (report == null)
                return;
            InitializeReport(report);
            BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(report.CreatePreview), true);
            if (report.CreatedPreviewData == null)
            {
                if (!string.IsNullOrEmpty(report.ErrorMessage))
                    VceMessageBox.ShowInformation(report.ErrorMessage);
                return;
            }
            previewOk = true;
            try
            {
                OnOk(Ok, EventArgs.Empty);
            }
            finally
            {
                previewOk = false;
            }
        }

        /// <summary>The text of an inspection value (the string table's FinishedSurfaceReport_InspectionValue_ entries).</summary>
        private string GetInspectionValueText(FinishedSurfaceReport.InspectionValue value)
            => StrongTypedStringTable.ResourceManager.GetString("FinishedSurfaceReport_InspectionValue_" + value, System.Globalization.CultureInfo.CurrentUICulture);

        /// <summary>The inspection value of a measured-points item of the inspection value box.</summary>
        private FinishedSurfaceReport.InspectionValue CleanUpCutString(object item)
            => FinishedSurfaceReport.MeasuredInspectionValueType.FirstOrDefault(v => Equals(GetInspectionValueText(v), item));

        /// <summary>The inspection value of a design (grid) item of the inspection value box.</summary>
        private FinishedSurfaceReport.InspectionValue CleanUpFillString(object item)
            => FinishedSurfaceReport.GridInspectionValueType.Concat(new[] { FinishedSurfaceReport.InspectionValue.Thickness }).FirstOrDefault(v => Equals(GetInspectionValueText(v), item));

        /// <summary>Which way a surface's outlines run in plan: clockwise where its first present triangle's corners run
        /// clockwise seen from above (the outlines are traced from the triangles' corners). Passed on as the orientation of
        /// the loops to keep when an offset outline crosses itself.</summary>
        private static bool IsPlanSurface(Model3D surface)
        {
            for (int i = 0; i < surface.NumberOfTriangles; i++)
            {
                if (!surface.IsTrianglePresent(i))
                    continue;
                Point3D a = surface.GetVertexPoint(surface.GetTriangleIVertex(i, 0));
                Point3D b = surface.GetVertexPoint(surface.GetTriangleIVertex(i, 1));
                Point3D c = surface.GetVertexPoint(surface.GetTriangleIVertex(i, 2));
                return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X) < 0;
            }
            return false;
        }
    }
}
