// The surface cross-section sheets panel: CreateSurfaceCrossSectionSheetsCmdUI.cs declares its fields under readable names and
// .SettingsSelection, .EventHandlers, .ValidationAndCreation, .FigureBuilders and .Highlights read them under scrambled ones.
// Here the scrambled names are joined to the readable fields slot by slot (by kind and by what the settings keys and the figure
// builder's properties tell; where several fields of one kind tell nothing more, the order of their declaration is followed),
// the handlers .cs hooks are joined to .EventHandlers', and the members no file holds are written from their callers: the
// constructor, the controls (InitComponent: .Designer.cs lays out another panel), the settings, and the checks before the
// sheets are made.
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
        internal CreateSurfaceCrossSectionSheetsCmdUI(CreateSurfaceCrossSectionSheetsCmd command, IQueryTextMetrics queryTextMetrics)
            : base(command)
        {
            _queryTextMetrics = queryTextMetrics;
            _lineSet = new List<uint>();
            // The drawing scales the automatic scale steps through, in each power of ten (a choice: the usual 1-2-2.5-5 series).
            _sectionIntervalArray = new[] { 1.0, 2.0, 2.5, 5.0 };
            _project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            InitComponent();
        }

        // The panel's state: the project, the flag that holds events back while values are set, the lines listed, the scale steps.
        private Project an { get => _project; set => _project = value; }
        private bool ho { get => _isLoaded; set => _isLoaded = value; }
        private List<uint> bvb => _lineSet;
        private double[] bve => _sectionIntervalArray;
        private IQueryTextMetrics buz => _queryTextMetrics;
        /// <summary>Set and cleared by the preview around its checks; while it is clear, the layout checks mark the controls at fault.</summary>
        private bool bva;

        // The controls.
        private UltraExplorerBar bj => ultraExplorerBar1;
        private StatusProvider g => statusProvider1;
        private RadioButton brf => radioButton1;      // the figure of a 3D line
        private RadioButton bre => radioButton2;      // the surfaces and point clouds under each line
        private RadioButton brr => _radioButton4;     // a name at both ends (_createNameBothCheckedKey)
        private RadioButton brt => _radioButton5;     // the line's existing name (_useExistingNameCheckedKey)
        private RadioButton bsy => radioButton3;      // points as hatches (_createHatchObjectKey)
        private RadioButton bwl => radioButton7;      // automatic scale (_autoScaleCheckedKey)
        private RadioButton bwk => radioButton8;      // the scale given
        private Brimeto.Vce.UI.Controls.TextStyle bsm => cSTitleTextStyleTextStyle;
        private Brimeto.Vce.UI.Controls.TextStyle bsn => mTextStyleTextStyle;   // the rulers' text
        private Brimeto.Vce.UI.Controls.TextStyle bxa => _TextStyle;            // the text on the plan view
        private Brimeto.Vce.UI.Controls.Layer bsk => _TitleLayer;
        private Brimeto.Vce.UI.Controls.Layer bsi => _RulerLayer;
        private Brimeto.Vce.UI.Controls.Layer bxb => _PlanViewLayer;
        private Brimeto.Vce.UI.Controls.Layer bst => layer2;                    // the hatch boundary layer
        private MemberSelection bwb => memberSelection1;
        private DataGridView bwg => dataGridView1;
        private DataGridViewTextBoxColumn bwh => FileName_Value;
        private DataGridViewImageColumn bwi => Paste_Icon;
        private ComboBoxEntityPicker bwr => OPEDEntityPicker;                   // the sheet set
        private CoordinateEdit bwo => coordinateEdit1;                          // the sheets' area: first corner
        private CoordinateEdit bwn => coordinateEdit2;                          // the sheets' area: second corner
        private TextBox bwq => bal1;                                            // the sheet name prefix
        private TextBox bxd => TextBal;                                         // the line name prefix
        private TextBox bxe => bal4;                                            // the first symbol
        private CheckBox bsq => checkBox1;                                      // short rulers
        private CheckBox brz => checkBox2;                                      // text on the plan view
        private CheckBox bsx => PointTrueColorCheckBox;
        /// <summary>The boundary layer is given (_specifyBoundaryLayerKey); .cs declares no check box for it.</summary>
        private CheckBox bsu;
        /// <summary>The rulers run to the ends of the cell (_drawRulerEndOfRangeKey); .cs declares no check box for it.</summary>
        private CheckBox bxj;
        private GridEntityAndLayer bsr => gridEntityAndLayer1;                  // the surfaces
        private GridEntityAndLayer bsz => _HatchLayer;                          // the point clouds
        private DistanceEdit nd => searchWidth;
        private DistanceEdit bsv => distanceEdit1;                              // the hatch size
        private NumericEdit bsg => VerticalRulernumericEdit;
        private NumericEdit bse => LTIntervalnumericEdit;
        private NumericEdit bsc => HoizontalRulernumericEdit;
        private NumericEdit bsa => _numericEdit3;
        private NumericEdit bxc => SectionIntervalnumericEdit;                 // the scale given
        private NumericEdit bwj => _numericEdit1;                               // the vertical exaggeration
        private NumericEdit bwp => numericEdit1;                                // the first sheet number
        private NumericEdit aun => numericEdit2;                                // rows of figures on a sheet
        private NumericEdit bwm => numericEdit5;                                // columns of figures on a sheet

        // The handlers .cs hooks, and the checks and steps under their other names.
        private void Model_TrackedEntityEdited(object sender, EntityEventArgs e) => OnEntityChanged(sender, e);
        private void Model_EntityRemoving(object sender, EntityEventArgs e) => OnEntityRemoved(sender, e);
        private void Model_ChageActiveWindow(object sender, EventArgs e) => OnViewChanged(sender, e);
        private void PlanViewVisibleChageAction(object sender, VisibleSheetChangedEventArgs e) => OnVisibleSheetChanged(sender, e);
        private bool bym(IViewSupportsCursor view) => IsSheetView(view);
        private bool qp(NumericEdit control) => ValidateSurfaceSelectionIntervalControl(control);
        private bool bua(NumericEdit control) => ValidateDistanceControl(control);
        private void byp(bool up) => MoveSelectedRows(up);
        private List<SurfaceCrossSectionFigureBuilder> bys() => CreateCrossSectionSheetBuilderList();
        private List<SurfaceCrossSectionFigureBuilder> CreateFigureBuilders() => CreateCrossSectionSheetBuilderList();
        private bool cy() => ValidateData();
        private string IncreaseNumber(string name, bool beingNested) => RetrieveValidSheetName(name, beingNested);
        private void bti() => UpdateDimensioningControlsEnabled();
        private void byf() => cv();
        private void byl() => cv();
        private void byi() => cv();

        /// <summary>The host's node kinds (the line's nodes are compared against them).</summary>
        private static class NodeType
        {
            internal const Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType LINE = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType.Line;
        }

        /// <summary>The preview is drawn again.</summary>
        private void cv()
        {
            ShowHighlightsIfTopCommand();
            RefreshViews();
        }

        private void RefreshViews() => BrimetoOffice.TheOffice?.MainWindow?.AppViewManager?.RefreshViewWindows();

        /// <summary>A moved row is selected again.</summary>
        private void BuildList(DataGridViewRow row) => row.Selected = true;

        private void BlinkError(string name, Control control)
        {
            g.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            control.Focus();
        }

        /// <summary>The point cloud settings go with a point cloud checked; the hatch size and boundary layer with hatched points.</summary>
        private void btk()
        {
            bool points = bre.Checked && HasSelectedEntities();
            nd.Enabled = points;
            bsx.Enabled = points;
            bsy.Enabled = points;
            bsv.Enabled = points && bsy.Checked;
            bsu.Enabled = bsv.Enabled;
            bst.Enabled = bsu.Enabled && bsu.Checked;
        }

        /// <summary>An add is refused while no line is picked.</summary>
        private bool bye()
        {
            g.SetError(bwb, "");
            if (bwb.SelectedMembers(an).OfType<IPolyseg>().Any())
                return false;
            if (!bva)
                g.SetError(bwb, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NoValidLine);
            return true;
        }

        /// <summary>A corner of the sheets' area must be a point on the sheet set's paper; the second one must lie 10 or more from the first.</summary>
        private bool byj(CoordinateEdit coordinateEdit, bool checkDuplicate)
        {
            g.SetError(coordinateEdit, "");
            Point3D coordinate = coordinateEdit.Coordinate;
            string error = null;
            if (double.IsNaN(coordinate.X) || double.IsNaN(coordinate.Y))
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPoint;
            else if (checkDuplicate && Point3D.Distance2D(bwo.Coordinate, bwn.Coordinate) < 10.0)
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidDuplicatePoint;
            else if (bwr.SelectedEntity() is SheetSetBase sheetSet && (coordinate.X < 1E-10 || coordinate.Y < 1E-10 || coordinate.X > sheetSet.PrintedWidth || coordinate.Y > sheetSet.PrintedHeight))
                error = StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidPointRange;
            if (error == null)
                return false;
            if (!bva)
                g.SetError(coordinateEdit, error);
            return true;
        }

        /// <summary>A ruler pitch must be a number above zero.</summary>
        private bool ValidateDistanceControl(NumericEdit control)
        {
            g.SetError(control, "");
            if (!double.IsNaN(control.Value) && control.Value > 1E-10)
                return false;
            if (!bva)
                g.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
            return true;
        }

        /// <summary>Numbered names need a first symbol (the line's own names need none).</summary>
        private bool HasInvalidSheetName()
        {
            g.SetError(bxe, "");
            if (brt.Checked || !string.IsNullOrEmpty(bxe.Text))
                return false;
            if (!bva)
                g.SetError(bxe, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSymbol);
            return true;
        }

        /// <summary>Every line listed must still give a line.</summary>
        private bool HasInvalidLinesList()
        {
            g.SetError(bwg, "");
            foreach (DataGridViewRow row in bwg.Rows)
            {
                if (row.Tag is uint serialNumber && GetSelected3DPolyseg(serialNumber) != null)
                    continue;
                if (!bva)
                {
                    row.Selected = true;
                    g.SetError(bwg, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_Invalid3DLine);
                }
                return true;
            }
            return false;
        }

        /// <summary>Sections across surfaces need a surface or point cloud checked, and a search width for the point clouds.</summary>
        private bool HasInvalidAxisSettings(out Control control)
        {
            control = null;
            g.SetError(bsr, "");
            g.SetError(nd, "");
            if (!bsr.GetSelectedEntities().Concat(bsz.GetSelectedEntities()).Any())
            {
                control = bsr;
                if (!bva)
                    g.SetError(bsr, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_SelectValidData);
                return true;
            }
            if (HasSelectedEntities() && (double.IsNaN(nd.Distance) || nd.Distance <= 1E-10))
            {
                control = nd;
                if (!bva)
                    g.SetError(nd, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidValue);
                return true;
            }
            return false;
        }

        /// <summary>The sheets go into the sheet set picked, within the area its two corners give.</summary>
        private bool HasInvalidAlignmentSelection(out Control control)
        {
            control = null;
            g.SetError(bwr, "");
            if (bwr.SelectedEntity() == null)
            {
                control = bwr;
                if (!bva)
                    g.SetError(bwr, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidSheet);
                return true;
            }
            if (byj(bwo, false))
            {
                control = bwo;
                return true;
            }
            if (byj(bwn, true))
            {
                control = bwn;
                return true;
            }
            return false;
        }

        /// <summary>Whole numbers of rows, columns and the first sheet; a scale given and the exaggeration above zero.</summary>
        private bool HasInvalidFigurePointsParameters(out Control control)
        {
            control = null;
            foreach (NumericEdit numericEdit in new[] { aun, bwm, bwp })
            {
                if (qp(numericEdit))
                {
                    control = numericEdit;
                    return true;
                }
            }
            foreach (NumericEdit numericEdit in bwk.Checked ? new[] { bxc, bwj } : new[] { bwj })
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
            g.SetError(bsn, "");
            GetViewVector(out double cellX, out double cellY);
            double textHeight = bsn.SelectedStyle().GetSheetHeight(an);
            if (cellX * 0.79 - textHeight * 5.7153 >= 1E-10 && cellY * 0.79 - textHeight * 5.7153 >= 1E-10)
                return false;
            if (!bva)
                g.SetError(bsn, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_TextToBig);
            return true;
        }

        /// <summary>Reads the panel's last settings from the project's command settings.</summary>
        private void ExecLoadSet()
        {
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings == null)
                return;
            brf.Checked = settings.GetBoolean(_radio3DLineCheckedKey, false);
            bre.Checked = !brf.Checked;
            bsr.LoadSetting(settings.GetString(_checkedSurfacesKey, ""));
            bsz.LoadSetting(settings.GetString(_checkedPointCloudsKey, ""));
            PointCloudssettingOpen.Checked = settings.GetBoolean(_pointCloudSettingOpenKey, false);
            nd.SetDistance(settings.GetDouble(_searchWidthKey, 1.0), _project);
            bsx.Checked = settings.GetBoolean(_pointsTrueColorKey, true);
            bsy.Checked = settings.GetBoolean(_createHatchObjectKey, true);
            button7.Checked = !bsy.Checked;
            bsv.SetDistance(settings.GetDouble(_hatchSizeKey, 1.05), _project);
            bsu.Checked = settings.GetBoolean(_specifyBoundaryLayerKey, false);
            SelectLayerFromSettings(bst, settings, _boundaryLayerKey);
            uint sheetSet = settings.GetUInt32(_sheetSetKey, 0u);
            if (sheetSet != 0)
                bwr.SelectBySerialNumber(sheetSet);
            bwq.Text = settings.GetString(_sheetNamePrefixKey, bwq.Text);
            bwp.Value = settings.GetInt32(_startNoKey, 1);
            bwo.SetCoordinate(new Point3D(settings.GetDouble(_sheetStartXKey, double.NaN), settings.GetDouble(_sheetStartYKey, double.NaN), 0.0), _project);
            bwn.SetCoordinate(new Point3D(settings.GetDouble(_sheetEndXKey, double.NaN), settings.GetDouble(_sheetEndYKey, double.NaN), 0.0), _project);
            bwm.Value = settings.GetInt32(_numOfColumnKey, 1);
            aun.Value = settings.GetInt32(_numOfRowKey, 1);
            bwl.Checked = settings.GetBoolean(_autoScaleCheckedKey, true);
            bwk.Checked = !bwl.Checked;
            bxc.Value = settings.GetDouble(_specifiedScaleKey, 100.0);
            bwj.Value = settings.GetDouble(_verticalExaggerationKey, 1.0);
            drawingsettingOpen.Checked = settings.GetBoolean(_drawingSettingsOpenKey, false);
            brr.Checked = settings.GetBoolean(_createNameBothCheckedKey, false);
            brt.Checked = settings.GetBoolean(_useExistingNameCheckedKey, false);
            AllsurfaceradioButton.Checked = !brr.Checked && !brt.Checked;
            bxd.Text = settings.GetString(_lineNamePrefixKey, bxd.Text);
            bxe.Text = settings.GetString(_startSymbolKey, bxe.Text);
            bsg.Value = settings.GetDouble(_verticalRulerPitchKey, 1.0);
            bse.Value = settings.GetInt32(_verticalRulerIntervalKey, 1);
            bsc.Value = settings.GetDouble(_horizontalRulerPitchKey, 10.0);
            bsa.Value = settings.GetInt32(_horizontalRulerIntervalKey, 1);
            SelectLayerFromSettings(bsk, settings, _crossSectionTitleLayerKey);
            SelectTextStyleFromSettings(bsm, settings, _crossSectionTitleTextStyleKey);
            bsq.Checked = settings.GetBoolean(_createShortRulerKey, false);
            bxj.Checked = settings.GetBoolean(_drawRulerEndOfRangeKey, false);
            SelectLayerFromSettings(bsi, settings, _rulerLayerKey);
            SelectTextStyleFromSettings(bsn, settings, _rulerTextStyleKey);
            brz.Checked = settings.GetBoolean(_createTextOnPlanViewKey, false);
            SelectLayerFromSettings(bxb, settings, _planViewTextLayerKey);
            SelectTextStyleFromSettings(bxa, settings, _planViewTextStyleKey);
            bsr.SetEnable(bre.Checked);
            bsz.SetEnable(bre.Checked);
            bxc.Enabled = bwk.Checked;
            UpdateNameControlsEnabled();
            UpdateDimensioningControlsEnabled();
            btk();
        }

        /// <summary>Keeps the panel's settings in the project's command settings for the next time.</summary>
        private void StoreSettings()
        {
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings == null)
                return;
            settings.SetBoolean(_radio3DLineCheckedKey, brf.Checked);
            settings.SetString(_checkedSurfacesKey, bsr.GetSettingString());
            settings.SetString(_checkedPointCloudsKey, bsz.GetSettingString());
            settings.SetBoolean(_pointCloudSettingOpenKey, PointCloudssettingOpen.Checked);
            settings.SetDouble(_searchWidthKey, nd.Distance);
            settings.SetBoolean(_pointsTrueColorKey, bsx.Checked);
            settings.SetBoolean(_createHatchObjectKey, bsy.Checked);
            settings.SetDouble(_hatchSizeKey, bsv.Distance);
            settings.SetBoolean(_specifyBoundaryLayerKey, bsu.Checked);
            settings.SetUInt32(_boundaryLayerKey, bst.SelectedSerialNumber());
            settings.SetUInt32(_sheetSetKey, (bwr.SelectedEntity() as IUnique)?.SerialNumber ?? 0u);
            settings.SetString(_sheetNamePrefixKey, bwq.Text);
            settings.SetInt32(_startNoKey, (int)bwp.Value);
            settings.SetDouble(_sheetStartXKey, bwo.Coordinate.X);
            settings.SetDouble(_sheetStartYKey, bwo.Coordinate.Y);
            settings.SetDouble(_sheetEndXKey, bwn.Coordinate.X);
            settings.SetDouble(_sheetEndYKey, bwn.Coordinate.Y);
            settings.SetInt32(_numOfColumnKey, (int)bwm.Value);
            settings.SetInt32(_numOfRowKey, (int)aun.Value);
            settings.SetBoolean(_autoScaleCheckedKey, bwl.Checked);
            settings.SetDouble(_specifiedScaleKey, bxc.Value);
            settings.SetDouble(_verticalExaggerationKey, bwj.Value);
            settings.SetBoolean(_drawingSettingsOpenKey, drawingsettingOpen.Checked);
            settings.SetBoolean(_createNameBothCheckedKey, brr.Checked);
            settings.SetBoolean(_useExistingNameCheckedKey, brt.Checked);
            settings.SetString(_lineNamePrefixKey, bxd.Text);
            settings.SetString(_startSymbolKey, bxe.Text);
            settings.SetDouble(_verticalRulerPitchKey, bsg.Value);
            settings.SetInt32(_verticalRulerIntervalKey, (int)bse.Value);
            settings.SetDouble(_horizontalRulerPitchKey, bsc.Value);
            settings.SetInt32(_horizontalRulerIntervalKey, (int)bsa.Value);
            settings.SetUInt32(_crossSectionTitleLayerKey, bsk.SelectedSerialNumber());
            settings.SetUInt32(_crossSectionTitleTextStyleKey, bsm.SelectedSerialNumber());
            settings.SetBoolean(_createShortRulerKey, bsq.Checked);
            settings.SetBoolean(_drawRulerEndOfRangeKey, bxj.Checked);
            settings.SetUInt32(_rulerLayerKey, bsi.SelectedSerialNumber());
            settings.SetUInt32(_rulerTextStyleKey, bsn.SelectedSerialNumber());
            settings.SetBoolean(_createTextOnPlanViewKey, brz.Checked);
            settings.SetUInt32(_planViewTextLayerKey, bxb.SelectedSerialNumber());
            settings.SetUInt32(_planViewTextStyleKey, bxa.SelectedSerialNumber());
        }

        /// <summary>Builds the panel's controls: the lines and how their sections are taken, the point cloud settings, the sheets
        /// (set, names, area, rows and columns, scale), and the drawing (rulers, titles, names, plan view text), each group in the
        /// explorer bar.</summary>
        private void InitComponent()
        {
            _components = new System.ComponentModel.Container();
            statusProvider1 = new StatusProvider(_components);
            ultraExplorerBar1 = new UltraExplorerBar { Dock = DockStyle.Fill };
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton { Checked = true };
            radioButton3 = new RadioButton { Checked = true };
            button7 = new RadioButton();
            _radioButton4 = new RadioButton();
            _radioButton5 = new RadioButton();
            AllsurfaceradioButton = new RadioButton { Checked = true };
            radioButton7 = new RadioButton { Checked = true };
            radioButton8 = new RadioButton();
            cSTitleTextStyleTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            mTextStyleTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            _TextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            _TitleLayer = new Brimeto.Vce.UI.Controls.Layer();
            _RulerLayer = new Brimeto.Vce.UI.Controls.Layer();
            _PlanViewLayer = new Brimeto.Vce.UI.Controls.Layer();
            layer2 = new Brimeto.Vce.UI.Controls.Layer();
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
            coordinateEdit1 = new CoordinateEdit();
            coordinateEdit2 = new CoordinateEdit();
            bal1 = new TextBox();
            TextBal = new TextBox();
            bal4 = new TextBox { Text = "1" };
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            PointTrueColorCheckBox = new CheckBox { Checked = true };
            PointCloudssettingOpen = new CheckBox();
            drawingsettingOpen = new CheckBox();
            bsu = new CheckBox();
            bxj = new CheckBox();
            gridEntityAndLayer1 = new GridEntityAndLayer();
            _HatchLayer = new GridEntityAndLayer();
            searchWidth = new DistanceEdit();
            distanceEdit1 = new DistanceEdit();
            VerticalRulernumericEdit = new NumericEdit { Value = 1 };
            LTIntervalnumericEdit = new NumericEdit { Value = 1 };
            HoizontalRulernumericEdit = new NumericEdit { Value = 10 };
            _numericEdit3 = new NumericEdit { Value = 1 };
            SectionIntervalnumericEdit = new NumericEdit { Value = 100 };
            _numericEdit1 = new NumericEdit { Value = 1 };
            numericEdit1 = new NumericEdit { Value = 1 };
            numericEdit2 = new NumericEdit { Value = 1 };
            numericEdit5 = new NumericEdit { Value = 1 };
            _standardLine = Container(radioButton1, radioButton2, memberSelection1, AddAllTOList, button4, button1, button2, dataGridView1);
            _cSBoundary = Container(gridEntityAndLayer1);
            _PointCloudSetting = Container(PointCloudssettingOpen, _HatchLayer, searchWidth, PointTrueColorCheckBox, radioButton3, button7, distanceEdit1, bsu, layer2);
            _Sheceting = Container(OPEDEntityPicker, bal1, numericEdit1, coordinateEdit1, coordinateEdit2, numericEdit2, numericEdit5, radioButton7, radioButton8, SectionIntervalnumericEdit, _numericEdit1);
            ultraExplorerBarContainerControl1 = Container(drawingsettingOpen, _radioButton4, AllsurfaceradioButton, _radioButton5, TextBal, bal4,
                VerticalRulernumericEdit, LTIntervalnumericEdit, HoizontalRulernumericEdit, _numericEdit3, checkBox1, bxj, _TitleLayer, cSTitleTextStyleTextStyle,
                _RulerLayer, mTextStyleTextStyle, checkBox2, _PlanViewLayer, _TextStyle);
            foreach (var container in new[] { _standardLine, _cSBoundary, _PointCloudSetting, _Sheceting, ultraExplorerBarContainerControl1 })
                ultraExplorerBar1.Groups.Add(new UltraExplorerBarGroup { Container = container });
            ultraExplorerBar1.GroupCollapsing += OnGroupCollapsing;
            radioButton1.CheckedChanged += OnLayerOptionCheckedChanged;
            radioButton2.CheckedChanged += OnLayerOptionCheckedChanged;
            radioButton3.CheckedChanged += (sender, e) => btk();
            bsu.CheckedChanged += (sender, e) => btk();
            gridEntityAndLayer1.OnCheckedChanged += OnEntityAndLayerCellValueChanged;
            _HatchLayer.OnCheckedChanged += OnEntityAndLayerCellValueChanged;
            searchWidth.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            AddAllTOList.Click += OnAddClick;
            button4.Click += OnRemoveClick;
            button1.Click += OnToggleOnClick;
            button2.Click += OnToggleOffClick;
            dataGridView1.CellClick += OnGridCellClick;
            dataGridView1.CellPainting += OnGridCellPainting;
            dataGridView1.SelectionChanged += OnSectionOptionChanged;
            OPEDEntityPicker.ValueChanged += new EventHandler(OnSheetOptionChanged);
            coordinateEdit1.ValueChanged += new ValueChangedEventHandler(OnEndPointValueChanged);
            coordinateEdit2.ValueChanged += new ValueChangedEventHandler(OnStartPointValueChanged);
            numericEdit2.ValueChanged += new ValueChangedEventHandler(OnNumericValueChanged);
            numericEdit5.ValueChanged += new ValueChangedEventHandler(OnNumericValueChanged);
            numericEdit1.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            radioButton7.CheckedChanged += OnIntervalOptionCheckedChanged;
            radioButton8.CheckedChanged += OnIntervalOptionCheckedChanged;
            SectionIntervalnumericEdit.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            _numericEdit1.ValueChanged += new ValueChangedEventHandler(OnSettingValueChanged);
            VerticalRulernumericEdit.ValueChanged += new ValueChangedEventHandler(OnDistanceValueChanged);
            HoizontalRulernumericEdit.ValueChanged += new ValueChangedEventHandler(OnDistanceValueChanged);
            LTIntervalnumericEdit.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            _numericEdit3.ValueChanged += new ValueChangedEventHandler(OnCheckedNumericValueChanged);
            _radioButton5.CheckedChanged += (sender, e) => UpdateNameControlsEnabled();
            checkBox2.CheckedChanged += OnLayerSelectionChanged;
            Ok.Click += (sender, e) => CreateSheets();
            Cancel.Click += (sender, e) => CloseCommand();
            Controls.Add(ultraExplorerBar1);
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
