// The surface cross-section sheets panel: CreateSurfaceCrossSectionSheetsCmdUI.cs declares its fields under readable names,
// which .SettingsSelection, .EventHandlers, .ValidationAndCreation, .FigureBuilders and .Highlights use (they named them
// otherwise; the names were matched slot by slot, by kind and by what the settings keys and the figure builder's properties
// tell; where several fields of one kind tell nothing more, the order of their declaration is followed); .cs hooks the
// handlers of .EventHandlers. Here are the members the pieces call that no other file holds: the constructor, the controls
// (InitComponent: .Designer.cs lays out another panel), the settings, and the checks before the sheets are made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Project = Brimeto.Vce.Core.Components.Project;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI
    {
        /// <summary>
        /// Both the point cloud and sheet checks read _project, so it is fetched before the
        /// controls are built and kept for the life of the panel.
        /// </summary>
        internal CreateSurfaceCrossSectionSheetsCmdUI(CreateSurfaceCrossSectionSheetsCmd command, IQueryTextMetrics queryTextMetrics)
            : base(command)
        {
            _queryTextMetrics = queryTextMetrics;
            // The list of line serial numbers starts empty on every opening of the panel.
            _lineSet = new List<uint>();
            // The drawing scales the automatic scale steps through, in each power of ten (a choice: the usual 1-2-2.5-5 series).
            _sectionIntervalArray = new[] { 1.0, 2.0, 2.5, 5.0 };
            // This is null when no office or no project is open.
            _project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            InitComponent();
        }

        // The panel's state .cs does not declare.
        /// <summary>Set and cleared by the preview around its checks; while it is clear, the layout checks mark the controls at fault.</summary>
        private bool _isPreviewChecking;

        // The controls .cs does not declare.
        /// <summary>The boundary layer is given (_specifyBoundaryLayerKey); .cs declares no check box for it.</summary>
        private CheckBox _specifyBoundaryLayerCheckBox;
        /// <summary>The rulers run to the ends of the cell (_drawRulerEndOfRangeKey); .cs declares no check box for it.</summary>
        private CheckBox _drawRulerEndOfRangeCheckBox;

        /// <summary>The host's node kinds (the line's nodes are compared against them).</summary>
        private static class NodeType
        {
            /// <summary>
            /// This is an alias for the host's line node kind, so comparisons in other files can
            /// stay short.
            /// </summary>
            internal const Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType LINE = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType.Line;
        }

        /// <summary>The preview is drawn again.</summary>
        private void RefreshPreview()
        {
            // Highlights are set before the views are redrawn, so the same redraw shows them.
            ShowHighlightsIfTopCommand();
            RefreshViews();
        }

        /// <summary>
        /// If the office, window or view manager is missing, nothing is redrawn.
        /// </summary>
        private void RefreshViews() => BrimetoOffice.TheOffice?.MainWindow?.AppViewManager?.RefreshViewWindows();

        /// <summary>A moved row is selected again.</summary>
        private void BuildList(DataGridViewRow row) => row.Selected = true;

        private void BlinkError(string name, Control control)
        {
            // The blink style is a property of the provider, so it stays in force for every error
            // set after this call.
            statusProvider1.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            control.Focus();
        }

        /// <summary>The point cloud settings go with a point cloud checked; the hatch size and boundary layer with hatched points.</summary>
        private void UpdatePointCloudControlsEnabled()
        {
            // The order of these lines matters, because each Enabled is read by the line below it.
            // If points is false, everything down to the boundary layer is disabled, whatever the
            // check box holds.
            bool points = _surfaceFigureRadioButton.Checked && HasSelectedEntities();
            searchWidth.Enabled = points;
            PointTrueColorCheckBox.Enabled = points;
            _hatchPointsRadioButton.Enabled = points;
            _hatchSizeEdit.Enabled = points && _hatchPointsRadioButton.Checked;
            _specifyBoundaryLayerCheckBox.Enabled = _hatchSizeEdit.Enabled;
            _hatchBoundaryLayer.Enabled = _specifyBoundaryLayerCheckBox.Enabled && _specifyBoundaryLayerCheckBox.Checked;
        }

        /// <summary>An add is refused while no line is picked.</summary>
        private bool HasNoLineToAdd()
        {
            // The old error is cleared first, so a fault that has been fixed stops showing even
            // during a preview check. Every check below follows this rule.
            statusProvider1.SetError(memberSelection1, "");
            if (memberSelection1.SelectedMembers(_project).OfType<IPolyseg>().Any())
                return false;
            // During a preview check the fault is still reported through the return value, but no
            // control is marked.
            if (!_isPreviewChecking)
                statusProvider1.SetError(memberSelection1, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NoValidLine);
            return true;
        }

        /// <summary>A corner of the sheets' area must be a point on the sheet set's paper; the second one must lie 10 or more from the first.</summary>
        private bool IsCornerInvalid(CoordinateEdit coordinateEdit, bool checkDuplicate)
        {
            statusProvider1.SetError(coordinateEdit, "");
            Point3D coordinate = coordinateEdit.Coordinate;
            string error = null;
            // Corners that were never stored load as NaN, so a fresh panel fails here until both
            // corners are given.
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPoint;
            else if (checkDuplicate && Point3D.Distance2D(_areaFirstCornerEdit.Coordinate, _areaSecondCornerEdit.Coordinate) < 10.0)
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidDuplicatePoint;
            else if (OPEDEntityPicker.SelectedEntity() is SheetSetBase sheetSet && (coordinate.X < 1E-10 || coordinate.Y < 1E-10 || coordinate.X > sheetSet.PrintedWidth || coordinate.Y > sheetSet.PrintedHeight))
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPointRange;
            if (error == null)
                return false;
            if (!_isPreviewChecking)
                statusProvider1.SetError(coordinateEdit, error);
            return true;
        }

        /// <summary>A ruler pitch must be a number above zero.</summary>
        private bool ValidateDistanceControl(NumericEdit control)
        {
            statusProvider1.SetError(control, "");
            // Zero, negative values and NaN all fail.
            if (!double.IsNaN(control.Value) && control.Value > 1E-10)
                return false;
            if (!_isPreviewChecking)
                statusProvider1.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
            return true;
        }

        /// <summary>Numbered names need a first symbol (the line's own names need none).</summary>
        private bool HasInvalidSheetName()
        {
            statusProvider1.SetError(_firstSymbolTextBox, "");
            // With the line's own names chosen, an empty first symbol passes. Null and empty text
            // both fail.
            if (_existingNameRadioButton.Checked || !string.IsNullOrEmpty(_firstSymbolTextBox.Text))
                return false;
            if (!_isPreviewChecking)
                statusProvider1.SetError(_firstSymbolTextBox, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSymbol);
            return true;
        }

        /// <summary>Every line listed must still give a line.</summary>
        private bool HasInvalidLinesList()
        {
            statusProvider1.SetError(dataGridView1, "");
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A row whose Tag is not a uint fails as well. The loop stops at the first bad row
                // and selects only that row. An empty grid passes.
                if (row.Tag is uint serialNumber && GetSelected3DPolyseg(serialNumber) != null)
                    continue;
                if (!_isPreviewChecking)
                {
                    row.Selected = true;
                    statusProvider1.SetError(dataGridView1, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_Invalid3DLine);
                }
                return true;
            }
            return false;
        }

        /// <summary>Sections across surfaces need a surface or point cloud checked, and a search width for the point clouds.</summary>
        private bool HasInvalidAxisSettings(out Control control)
        {
            control = null;
            statusProvider1.SetError(_surfacesGrid, "");
            statusProvider1.SetError(searchWidth, "");
            // When no surface and no point cloud is checked, the error goes on the surfaces grid,
            // and that grid is the control returned.
            if (!_surfacesGrid.GetSelectedEntities().Concat(_pointCloudsGrid.GetSelectedEntities()).Any())
            {
                control = _surfacesGrid;
                if (!_isPreviewChecking)
                    statusProvider1.SetError(_surfacesGrid, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                return true;
            }
            // The search width is checked only while HasSelectedEntities() holds.
            if (HasSelectedEntities() && (double.IsNaN(searchWidth.Distance) || searchWidth.Distance <= 1E-10))
            {
                control = searchWidth;
                if (!_isPreviewChecking)
                    statusProvider1.SetError(searchWidth, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
                return true;
            }
            return false;
        }

        /// <summary>The sheets go into the sheet set picked, within the area its two corners give.</summary>
        private bool HasInvalidAlignmentSelection(out Control control)
        {
            control = null;
            statusProvider1.SetError(OPEDEntityPicker, "");
            // Without a sheet set, the corners are not checked at all. The first corner is checked
            // before the second, so the control returned is the first one at fault.
            if (OPEDEntityPicker.SelectedEntity() == null)
            {
                control = OPEDEntityPicker;
                if (!_isPreviewChecking)
                    statusProvider1.SetError(OPEDEntityPicker, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSheet);
                return true;
            }
            if (IsCornerInvalid(_areaFirstCornerEdit, false))
            {
                control = _areaFirstCornerEdit;
                return true;
            }
            if (IsCornerInvalid(_areaSecondCornerEdit, true))
            {
                control = _areaSecondCornerEdit;
                return true;
            }
            return false;
        }

        /// <summary>Whole numbers of rows, columns and the first sheet; a scale given and the exaggeration above zero.</summary>
        private bool HasInvalidFigurePointsParameters(out Control control)
        {
            control = null;
            // These are checked in the order rows, columns, first sheet number, and the first
            // failing control is returned.
            foreach (NumericEdit numericEdit in new[] { _rowCountEdit, _columnCountEdit, _firstSheetNumberEdit })
            {
                if (ValidateSurfaceSelectionIntervalControl(numericEdit))
                {
                    control = numericEdit;
                    return true;
                }
            }
            // Under the automatic scale, the given-scale edit is not checked, even when it holds a
            // value that is not valid.
            foreach (NumericEdit numericEdit in _givenScaleRadioButton.Checked ? new[] { SectionIntervalnumericEdit, _verticalExaggerationEdit } : new[] { _verticalExaggerationEdit })
            {
                if (ValidateDistanceControl(numericEdit))
                {
                    control = numericEdit;
                    return true;
                }
            }
            return false;
        }

        /// <summary>A figure's cell must hold the rulers' text: the space a figure takes of its cell (0.79 of it) above 5.7153 text heights.</summary>
        private bool HasInvalidFigureBounds()
        {
            statusProvider1.SetError(mTextStyleTextStyle, "");
            GetViewVector(out double cellX, out double cellY);
            double textHeight = mTextStyleTextStyle.SelectedStyle().GetSheetHeight(_project);
            // Both directions must pass. For example, with a cell of 100 by 80 and a text height
            // of 2.5: 79 − 14.29 and 63.2 − 14.29 are both positive, so this passes. With a text
            // height of 12, 68.58 exceeds 63.2 and it fails.
            if (cellX * 0.79 - textHeight * 5.7153 >= 1E-10 && cellY * 0.79 - textHeight * 5.7153 >= 1E-10)
                return false;
            if (!_isPreviewChecking)
                statusProvider1.SetError(mTextStyleTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_TextToBig);
            return true;
        }

        /// <summary>Reads the panel's last settings from the project's command settings.</summary>
        private void ExecLoadSet()
        {
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(_project);
            // Without settings, the panel keeps the defaults InitComponent set. Most defaults
            // below repeat those values.
            if (settings == null)
                return;
            _line3DFigureRadioButton.Checked = settings.GetBoolean(_radio3DLineCheckedKey, false);
            // Only one of each radio pair is stored; its partner is derived from it here, as
            // StoreSettings expects.
            _surfaceFigureRadioButton.Checked = !_line3DFigureRadioButton.Checked;
            _surfacesGrid.LoadSetting(settings.GetString(_checkedSurfacesKey, ""));
            _pointCloudsGrid.LoadSetting(settings.GetString(_checkedPointCloudsKey, ""));
            PointCloudssettingOpen.Checked = settings.GetBoolean(_pointCloudSettingOpenKey, false);
            searchWidth.SetDistance(settings.GetDouble(_searchWidthKey, 1.0), _project);
            PointTrueColorCheckBox.Checked = settings.GetBoolean(_pointsTrueColorKey, true);
            _hatchPointsRadioButton.Checked = settings.GetBoolean(_createHatchObjectKey, true);
            button7.Checked = !_hatchPointsRadioButton.Checked;
            _hatchSizeEdit.SetDistance(settings.GetDouble(_hatchSizeKey, 1.05), _project);
            _specifyBoundaryLayerCheckBox.Checked = settings.GetBoolean(_specifyBoundaryLayerKey, false);
            SelectLayerFromSettings(_hatchBoundaryLayer, settings, _boundaryLayerKey);
            // A stored 0 means no sheet set was picked, so nothing is selected.
            uint sheetSet = settings.GetUInt32(_sheetSetKey, 0u);
            if (sheetSet != 0)
                OPEDEntityPicker.SelectBySerialNumber(sheetSet);
            // When a text key is missing, each text box keeps its current text.
            _sheetNamePrefixTextBox.Text = settings.GetString(_sheetNamePrefixKey, _sheetNamePrefixTextBox.Text);
            _firstSheetNumberEdit.Value = settings.GetInt32(_startNoKey, 1);
            _areaFirstCornerEdit.SetCoordinate(new Point3D(settings.GetDouble(_sheetStartXKey, double.NaN), settings.GetDouble(_sheetStartYKey, double.NaN), 0.0), _project);
            _areaSecondCornerEdit.SetCoordinate(new Point3D(settings.GetDouble(_sheetEndXKey, double.NaN), settings.GetDouble(_sheetEndYKey, double.NaN), 0.0), _project);
            _columnCountEdit.Value = settings.GetInt32(_numOfColumnKey, 1);
            _rowCountEdit.Value = settings.GetInt32(_numOfRowKey, 1);
            _autoScaleRadioButton.Checked = settings.GetBoolean(_autoScaleCheckedKey, true);
            _givenScaleRadioButton.Checked = !_autoScaleRadioButton.Checked;
            SectionIntervalnumericEdit.Value = settings.GetDouble(_specifiedScaleKey, 100.0);
            _verticalExaggerationEdit.Value = settings.GetDouble(_verticalExaggerationKey, 1.0);
            drawingsettingOpen.Checked = settings.GetBoolean(_drawingSettingsOpenKey, false);
            _nameBothEndsRadioButton.Checked = settings.GetBoolean(_createNameBothCheckedKey, false);
            _existingNameRadioButton.Checked = settings.GetBoolean(_useExistingNameCheckedKey, false);
            // All surfaces is checked only when neither of the other two naming choices was stored
            // as checked.
            AllsurfaceradioButton.Checked = !_nameBothEndsRadioButton.Checked && !_existingNameRadioButton.Checked;
            _lineNamePrefixTextBox.Text = settings.GetString(_lineNamePrefixKey, _lineNamePrefixTextBox.Text);
            _firstSymbolTextBox.Text = settings.GetString(_startSymbolKey, _firstSymbolTextBox.Text);
            VerticalRulernumericEdit.Value = settings.GetDouble(_verticalRulerPitchKey, 1.0);
            LTIntervalnumericEdit.Value = settings.GetInt32(_verticalRulerIntervalKey, 1);
            HoizontalRulernumericEdit.Value = settings.GetDouble(_horizontalRulerPitchKey, 10.0);
            _horizontalRulerIntervalEdit.Value = settings.GetInt32(_horizontalRulerIntervalKey, 1);
            SelectLayerFromSettings(_TitleLayer, settings, _crossSectionTitleLayerKey);
            SelectTextStyleFromSettings(cSTitleTextStyleTextStyle, settings, _crossSectionTitleTextStyleKey);
            _shortRulersCheckBox.Checked = settings.GetBoolean(_createShortRulerKey, false);
            _drawRulerEndOfRangeCheckBox.Checked = settings.GetBoolean(_drawRulerEndOfRangeKey, false);
            SelectLayerFromSettings(_RulerLayer, settings, _rulerLayerKey);
            SelectTextStyleFromSettings(mTextStyleTextStyle, settings, _rulerTextStyleKey);
            _planViewTextCheckBox.Checked = settings.GetBoolean(_createTextOnPlanViewKey, false);
            SelectLayerFromSettings(_PlanViewLayer, settings, _planViewTextLayerKey);
            SelectTextStyleFromSettings(_planViewTextStyle, settings, _planViewTextStyleKey);
            // The enabled states are set last, after every value they depend on has been loaded.
            _surfacesGrid.SetEnable(_surfaceFigureRadioButton.Checked);
            _pointCloudsGrid.SetEnable(_surfaceFigureRadioButton.Checked);
            SectionIntervalnumericEdit.Enabled = _givenScaleRadioButton.Checked;
            UpdateNameControlsEnabled();
            UpdateDimensioningControlsEnabled();
            UpdatePointCloudControlsEnabled();
        }

        /// <summary>Keeps the panel's settings in the project's command settings for the next time.</summary>
        private void StoreSettings()
        {
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings == null)
                return;
            settings.SetBoolean(_radio3DLineCheckedKey, _line3DFigureRadioButton.Checked);
            settings.SetString(_checkedSurfacesKey, _surfacesGrid.GetSettingString());
            settings.SetString(_checkedPointCloudsKey, _pointCloudsGrid.GetSettingString());
            settings.SetBoolean(_pointCloudSettingOpenKey, PointCloudssettingOpen.Checked);
            settings.SetDouble(_searchWidthKey, searchWidth.Distance);
            settings.SetBoolean(_pointsTrueColorKey, PointTrueColorCheckBox.Checked);
            settings.SetBoolean(_createHatchObjectKey, _hatchPointsRadioButton.Checked);
            settings.SetDouble(_hatchSizeKey, _hatchSizeEdit.Distance);
            settings.SetBoolean(_specifyBoundaryLayerKey, _specifyBoundaryLayerCheckBox.Checked);
            settings.SetUInt32(_boundaryLayerKey, _hatchBoundaryLayer.SelectedSerialNumber());
            // 0 is stored when no sheet set is picked or the entity is not IUnique; loading treats
            // 0 as none.
            settings.SetUInt32(_sheetSetKey, (OPEDEntityPicker.SelectedEntity() as IUnique)?.SerialNumber ?? 0u);
            settings.SetString(_sheetNamePrefixKey, _sheetNamePrefixTextBox.Text);
            // The cast drops any fraction from the numeric edits.
            settings.SetInt32(_startNoKey, (int)_firstSheetNumberEdit.Value);
            // NaN corners are stored as they are, and loading reads them back as corners not yet
            // given.
            settings.SetDouble(_sheetStartXKey, _areaFirstCornerEdit.Coordinate.X);
            settings.SetDouble(_sheetStartYKey, _areaFirstCornerEdit.Coordinate.Y);
            settings.SetDouble(_sheetEndXKey, _areaSecondCornerEdit.Coordinate.X);
            settings.SetDouble(_sheetEndYKey, _areaSecondCornerEdit.Coordinate.Y);
            settings.SetInt32(_numOfColumnKey, (int)_columnCountEdit.Value);
            settings.SetInt32(_numOfRowKey, (int)_rowCountEdit.Value);
            settings.SetBoolean(_autoScaleCheckedKey, _autoScaleRadioButton.Checked);
            settings.SetDouble(_specifiedScaleKey, SectionIntervalnumericEdit.Value);
            settings.SetDouble(_verticalExaggerationKey, _verticalExaggerationEdit.Value);
            settings.SetBoolean(_drawingSettingsOpenKey, drawingsettingOpen.Checked);
            settings.SetBoolean(_createNameBothCheckedKey, _nameBothEndsRadioButton.Checked);
            settings.SetBoolean(_useExistingNameCheckedKey, _existingNameRadioButton.Checked);
            settings.SetString(_lineNamePrefixKey, _lineNamePrefixTextBox.Text);
            settings.SetString(_startSymbolKey, _firstSymbolTextBox.Text);
            settings.SetDouble(_verticalRulerPitchKey, VerticalRulernumericEdit.Value);
            settings.SetInt32(_verticalRulerIntervalKey, (int)LTIntervalnumericEdit.Value);
            settings.SetDouble(_horizontalRulerPitchKey, HoizontalRulernumericEdit.Value);
            settings.SetInt32(_horizontalRulerIntervalKey, (int)_horizontalRulerIntervalEdit.Value);
            settings.SetUInt32(_crossSectionTitleLayerKey, _TitleLayer.SelectedSerialNumber());
            settings.SetUInt32(_crossSectionTitleTextStyleKey, cSTitleTextStyleTextStyle.SelectedSerialNumber());
            settings.SetBoolean(_createShortRulerKey, _shortRulersCheckBox.Checked);
            settings.SetBoolean(_drawRulerEndOfRangeKey, _drawRulerEndOfRangeCheckBox.Checked);
            settings.SetUInt32(_rulerLayerKey, _RulerLayer.SelectedSerialNumber());
            settings.SetUInt32(_rulerTextStyleKey, mTextStyleTextStyle.SelectedSerialNumber());
            settings.SetBoolean(_createTextOnPlanViewKey, _planViewTextCheckBox.Checked);
            settings.SetUInt32(_planViewTextLayerKey, _PlanViewLayer.SelectedSerialNumber());
            settings.SetUInt32(_planViewTextStyleKey, _planViewTextStyle.SelectedSerialNumber());
        }

        /// <summary>Builds the panel's controls: the lines and how their sections are taken, the point cloud settings, the sheets
        /// (set, names, area, rows and columns, scale), and the drawing (rulers, titles, names, plan view text), each group in the
        /// explorer bar.</summary>
        private void InitComponent()
        {
            _components = new System.ComponentModel.Container();
            statusProvider1 = new StatusProvider(_components);
            ultraExplorerBar1 = new UltraExplorerBar { Dock = DockStyle.Fill };
            _line3DFigureRadioButton = new RadioButton();
            // These initial choices match the defaults ExecLoadSet falls back to.
            _surfaceFigureRadioButton = new RadioButton { Checked = true };
            _hatchPointsRadioButton = new RadioButton { Checked = true };
            button7 = new RadioButton();
            _nameBothEndsRadioButton = new RadioButton();
            _existingNameRadioButton = new RadioButton();
            AllsurfaceradioButton = new RadioButton { Checked = true };
            _autoScaleRadioButton = new RadioButton { Checked = true };
            _givenScaleRadioButton = new RadioButton();
            cSTitleTextStyleTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            mTextStyleTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            _planViewTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            _TitleLayer = new Brimeto.Vce.UI.Controls.Layer();
            _RulerLayer = new Brimeto.Vce.UI.Controls.Layer();
            _PlanViewLayer = new Brimeto.Vce.UI.Controls.Layer();
            _hatchBoundaryLayer = new Brimeto.Vce.UI.Controls.Layer();
            memberSelection1 = new MemberSelection();
            button1 = new Button();
            button2 = new Button();
            AddAllTOList = new Button();
            button4 = new Button();
            dataGridView1 = new DataGridView { AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            FileName_Value = new DataGridViewTextBoxColumn();
            Paste_Icon = new DataGridViewImageColumn();
            dataGridView1.Columns.AddRange(FileName_Value, Paste_Icon);
            OPEDEntityPicker = new ComboBoxEntityPicker();
            _areaFirstCornerEdit = new CoordinateEdit();
            _areaSecondCornerEdit = new CoordinateEdit();
            _sheetNamePrefixTextBox = new TextBox();
            _lineNamePrefixTextBox = new TextBox();
            // "1" lets numbered names pass HasInvalidSheetName before any settings are loaded.
            _firstSymbolTextBox = new TextBox { Text = "1" };
            _shortRulersCheckBox = new CheckBox();
            _planViewTextCheckBox = new CheckBox();
            PointTrueColorCheckBox = new CheckBox { Checked = true };
            PointCloudssettingOpen = new CheckBox();
            drawingsettingOpen = new CheckBox();
            _specifyBoundaryLayerCheckBox = new CheckBox();
            _drawRulerEndOfRangeCheckBox = new CheckBox();
            _surfacesGrid = new GridEntityAndLayer();
            _pointCloudsGrid = new GridEntityAndLayer();
            searchWidth = new DistanceEdit();
            _hatchSizeEdit = new DistanceEdit();
            VerticalRulernumericEdit = new NumericEdit { Value = 1 };
            LTIntervalnumericEdit = new NumericEdit { Value = 1 };
            HoizontalRulernumericEdit = new NumericEdit { Value = 10 };
            _horizontalRulerIntervalEdit = new NumericEdit { Value = 1 };
            SectionIntervalnumericEdit = new NumericEdit { Value = 100 };
            _verticalExaggerationEdit = new NumericEdit { Value = 1 };
            _firstSheetNumberEdit = new NumericEdit { Value = 1 };
            _rowCountEdit = new NumericEdit { Value = 1 };
            _columnCountEdit = new NumericEdit { Value = 1 };
            // The order of the containers is the order of the groups in the explorer bar. Within
            // each container, controls stack in the order they are listed.
            _standardLine = Container(_line3DFigureRadioButton, _surfaceFigureRadioButton, memberSelection1, AddAllTOList, button4, button1, button2, dataGridView1);
            _cSBoundary = Container(_surfacesGrid);
            _PointCloudSetting = Container(PointCloudssettingOpen, _pointCloudsGrid, searchWidth, PointTrueColorCheckBox, _hatchPointsRadioButton, button7, _hatchSizeEdit, _specifyBoundaryLayerCheckBox, _hatchBoundaryLayer);
            _Sheceting = Container(OPEDEntityPicker, _sheetNamePrefixTextBox, _firstSheetNumberEdit, _areaFirstCornerEdit, _areaSecondCornerEdit, _rowCountEdit, _columnCountEdit, _autoScaleRadioButton, _givenScaleRadioButton, SectionIntervalnumericEdit, _verticalExaggerationEdit);
            ultraExplorerBarContainerControl1 = Container(drawingsettingOpen, _nameBothEndsRadioButton, AllsurfaceradioButton, _existingNameRadioButton, _lineNamePrefixTextBox, _firstSymbolTextBox,
                VerticalRulernumericEdit, LTIntervalnumericEdit, HoizontalRulernumericEdit, _horizontalRulerIntervalEdit, _shortRulersCheckBox, _drawRulerEndOfRangeCheckBox, _TitleLayer, cSTitleTextStyleTextStyle,
                _RulerLayer, mTextStyleTextStyle, _planViewTextCheckBox, _PlanViewLayer, _planViewTextStyle);
            foreach (var container in new[] { _standardLine, _cSBoundary, _PointCloudSetting, _Sheceting, ultraExplorerBarContainerControl1 })
                ultraExplorerBar1.Groups.Add(new UltraExplorerBarGroup { Container = container });
            ultraExplorerBar1.GroupCollapsing += OnGroupCollapsing;
            _line3DFigureRadioButton.CheckedChanged += OnLayerOptionCheckedChanged;
            _surfaceFigureRadioButton.CheckedChanged += OnLayerOptionCheckedChanged;
            // Both the hatch choice and the boundary check box feed the chain in
            // UpdatePointCloudControlsEnabled, so both recompute it.
            _hatchPointsRadioButton.CheckedChanged += (sender, e) => UpdatePointCloudControlsEnabled();
            _specifyBoundaryLayerCheckBox.CheckedChanged += (sender, e) => UpdatePointCloudControlsEnabled();
            _surfacesGrid.OnCheckedChanged += OnEntityAndLayerCellValueChanged;
            _pointCloudsGrid.OnCheckedChanged += OnEntityAndLayerCellValueChanged;
            searchWidth.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            AddAllTOList.Click += OnAddClick;
            button4.Click += OnRemoveClick;
            button1.Click += OnToggleOnClick;
            button2.Click += OnToggleOffClick;
            dataGridView1.CellClick += OnGridCellClick;
            dataGridView1.CellPainting += OnGridCellPainting;
            dataGridView1.SelectionChanged += OnSectionOptionChanged;
            OPEDEntityPicker.ValueChanged += new EventHandler(OnSheetOptionChanged);
            _areaFirstCornerEdit.ValueChanged += new ValueChangedEventHandler(OnEndPointValueChanged);
            _areaSecondCornerEdit.ValueChanged += new ValueChangedEventHandler(OnStartPointValueChanged);
            _rowCountEdit.ValueChanged += new ValueChangedEventHandler(OnNumericValueChanged);
            _columnCountEdit.ValueChanged += new ValueChangedEventHandler(OnNumericValueChanged);
            _firstSheetNumberEdit.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            _autoScaleRadioButton.CheckedChanged += OnIntervalOptionCheckedChanged;
            _givenScaleRadioButton.CheckedChanged += OnIntervalOptionCheckedChanged;
            SectionIntervalnumericEdit.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            _verticalExaggerationEdit.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            VerticalRulernumericEdit.ValueChanged += new ValueChangedEventHandler(OnDistanceValueChanged);
            HoizontalRulernumericEdit.ValueChanged += new ValueChangedEventHandler(OnDistanceValueChanged);
            LTIntervalnumericEdit.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            _horizontalRulerIntervalEdit.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            _existingNameRadioButton.CheckedChanged += (sender, e) => UpdateNameControlsEnabled();
            _planViewTextCheckBox.CheckedChanged += OnLayerSelectionChanged;
            Ok.Click += (sender, e) => CreateSheets();
            Cancel.Click += (sender, e) => CloseCommand();
            // Only the explorer bar is added to the panel; every other control is reached through
            // its groups.
            Controls.Add(ultraExplorerBar1);
        }

        private static UltraExplorerBarContainerControl Container(params Control[] controls)
        {
            var container = new UltraExplorerBarContainerControl();
            // The controls stack top-down, and the panel scrolls when a group's controls exceed
            // its height.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panel.Controls.AddRange(controls);
            container.Controls.Add(panel);
            return container;
        }
    }
}
