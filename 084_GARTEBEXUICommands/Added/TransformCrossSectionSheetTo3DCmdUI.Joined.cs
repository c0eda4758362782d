// The cross-section transform panel: its files name the same fields and methods under several sets of names (the readable
// ones of TransformCrossSectionSheetTo3DCmdUI.cs, .EventHandlers, .SheetAndLineHandlers, .TransformedEntities and
// .TransformAndDetectionResults, the scrambled ones of its other pieces). Here the scrambled names are joined to the readable
// members they stand for (the designer, .Designer, creates the controls .cs declares, in the same order; the callers in
// .ControlsAndSettings, .EventHandlers and .HighlightsAndChecks tell which box is which), and the members no file holds are
// written from their callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands.Corridor;

namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI
    {
        // The controls the designer (.Designer) creates, under the names .cs declares.
        private IContainer f { get => components; set => components = value; }
        private StatusProvider g { get => statusProvider; set => statusProvider = value; }
        private UltraExplorerBar vu { get => explorerBar; set => explorerBar = value; }
        private UltraExplorerBarContainerControl bk { get => generalContainer; set => generalContainer = value; }
        private Brimeto.Vce.UI.Controls.Layer atw { get => layerControl; set => layerControl = value; }
        private Label mj { get => layerLabel; set => layerLabel = value; }
        private Label atx { get => sheetLabel; set => sheetLabel = value; }
        private ComboBoxEntityPicker aty { get => sheetPicker; set => sheetPicker = value; }
        private Label atz { get => specifyLayerLabel; set => specifyLayerLabel = value; }
        private UltraExplorerBarContainerControl bl { get => autoDetectionContainer; set => autoDetectionContainer = value; }
        private UltraExplorerBarContainerControl bm { get => resultContainer; set => resultContainer = value; }
        private ComboBox aua { get => specifyLayerComboBox; set => specifyLayerComboBox = value; }
        private Brimeto.Vce.UI.Controls.Layer aub { get => datumLineTextLayerControl; set => datumLineTextLayerControl = value; }
        private Brimeto.Vce.UI.Controls.Layer auc { get => datumLineLayerControl; set => datumLineLayerControl = value; }
        private Brimeto.Vce.UI.Controls.Layer aud { get => centerLineLayerControl; set => centerLineLayerControl = value; }
        private Brimeto.Vce.UI.Controls.Layer aue { get => stationTextLayerControl; set => stationTextLayerControl = value; }
        private TextBox auf { get => datumLinePrefixTextBox; set => datumLinePrefixTextBox = value; }
        private TextBox aug { get => stationPrefixTextBox; set => stationPrefixTextBox = value; }
        private Label auh { get => stationTextLayerLabel; set => stationTextLayerLabel = value; }
        private Label aui { get => stationPrefixLabel; set => stationPrefixLabel = value; }
        private Label auj { get => centerLineLayerLabel; set => centerLineLayerLabel = value; }
        private Label auk { get => datumLineLayerLabel; set => datumLineLayerLabel = value; }
        private Label aul { get => datumLineTextLayerLabel; set => datumLineTextLayerLabel = value; }
        private Label aum { get => datumLinePrefixLabel; set => datumLinePrefixLabel = value; }
        private NumericEdit aun { get => rowCountEdit; set => rowCountEdit = value; }
        private Label auo { get => rowCountLabel; set => rowCountLabel = value; }
        private NumericEdit aup { get => columnCountEdit; set => columnCountEdit = value; }
        private Label auq { get => columnCountLabel; set => columnCountLabel = value; }
        private NumericEdit aur { get => verticalScaleEdit; set => verticalScaleEdit = value; }
        private Label aus { get => verticalScaleLabel; set => verticalScaleLabel = value; }
        private NumericEdit aut { get => horizontalScaleEdit; set => horizontalScaleEdit = value; }
        private Label auu { get => horizontalScaleLabel; set => horizontalScaleLabel = value; }
        private Label auv { get => sheetListLabel; set => sheetListLabel = value; }
        private CheckedListBox auw { get => sheetCheckedListBox; set => sheetCheckedListBox = value; }
        private Button aux { get => detectButton; set => detectButton = value; }
        private Button auy { get => applyButton; set => applyButton = value; }
        private Button auz { get => selectAllButton; set => selectAllButton = value; }
        private Button bi { get => clearButton; set => clearButton = value; }
        private MemberSelection ava { get => alignmentSelection; set => alignmentSelection = value; }
        private Label avb { get => elevationLabel; set => elevationLabel = value; }
        private ElevationEdit avc { get => elevationEdit; set => elevationEdit = value; }
        private Label avd { get => alignmentLabel; set => alignmentLabel = value; }
        private SelectEntity ave { get => alignmentEntity; set => alignmentEntity = value; }
        private Label avf { get => surfaceLabel; set => surfaceLabel = value; }
        private SelectEntity avg { get => surfaceEntity; set => surfaceEntity = value; }
        private Label avh { get => stationLabel; set => stationLabel = value; }
        private StationEdit avi { get => stationEdit; set => stationEdit = value; }
        private Label ig { get => resultLabel; set => resultLabel = value; }
        private ListView avj { get => resultListView; set => resultListView = value; }
        private ColumnHeader avk { get => resultColumn1; set => resultColumn1 = value; }
        private ColumnHeader avl { get => resultColumn2; set => resultColumn2 = value; }
        private ColumnHeader avm { get => resultColumn3; set => resultColumn3 = value; }
        private ColumnHeader avn { get => resultColumn4; set => resultColumn4 = value; }
        private Label avo { get => marginLabel; set => marginLabel = value; }
        private RadioButton avp { get => marginEvenlyRadioButton; set => marginEvenlyRadioButton = value; }
        private RadioButton avq { get => marginIndividualRadioButton; set => marginIndividualRadioButton = value; }
        private DistanceEdit avr { get => marginEvenEdit; set => marginEvenEdit = value; }
        private DistanceEdit avs { get => marginLeftEdit; set => marginLeftEdit = value; }
        private DistanceEdit avt { get => marginTopEdit; set => marginTopEdit = value; }
        private DistanceEdit avu { get => marginRightEdit; set => marginRightEdit = value; }
        private DistanceEdit avv { get => marginBottomEdit; set => marginBottomEdit = value; }
        private Label avw { get => marginEvenLabel; set => marginEvenLabel = value; }
        private Label avx { get => marginLeftLabel; set => marginLeftLabel = value; }
        private Label avy { get => marginTopLabel; set => marginTopLabel = value; }
        private Label avz { get => marginRightLabel; set => marginRightLabel = value; }
        private Label awa { get => marginBottomLabel; set => marginBottomLabel = value; }
        private UltraExplorerBarContainerControl ame { get => transformContainer; set => transformContainer = value; }
        private Label awb { get => transformLabel; set => transformLabel = value; }
        private CheckBox awc { get => transformCheckBox; set => transformCheckBox = value; }
        private Label awd { get => transformModeLabel; set => transformModeLabel = value; }
        private RadioButton awe { get => transformModeRadioButton1; set => transformModeRadioButton1 = value; }
        private RadioButton awf { get => transformModeRadioButton2; set => transformModeRadioButton2 = value; }
        private CheckBox awg { get => deletePreviousFiguresCheckBox; set => deletePreviousFiguresCheckBox = value; }
        private ContextMenuStrip awh { get => resultContextMenu; set => resultContextMenu = value; }
        private ToolStripMenuItem awi { get => resultMenuItem1; set => resultMenuItem1 = value; }
        private ToolStripMenuItem awj { get => resultMenuItem2; set => resultMenuItem2 = value; }

        // The panel's state.
        private AutoDetectionSettingsData axi { get => AutoDetectionSettings; set => AutoDetectionSettings = value; }
        private AutoDetectionSettingsData m_dlgData => AutoDetectionSettings;
        private AutoDetectionSettingsData layerSettings => AutoDetectionSettings;
        private List<AutoDetectionResultData> axj { get => AutoDetectionResultDatas; set => AutoDetectionResultDatas = value; }
        private int axk { get => selectedResultIndex; set => selectedResultIndex = value; }
        private bool ho { get => suppressEvents; set => suppressEvents = value; }
        private EntityNameCollection axh { get => entityNames; set => entityNames = value; }
        private uint axl { get => layerIndex; set => layerIndex = value; }
        /// <summary>Whether the panel listens to the model's and the office's events (.SelectionSettingsAndEvents).</summary>
        private bool ib;
        /// <summary>Whether the panel listens to the station unit and the sheet view (.EventHandlers).</summary>
        private bool ic;
        private RadioButton useTargetLayer => awe;
        private Brimeto.Vce.UI.Controls.Layer targetLayer => atw;

        // Members under their other names.
        private void InitializeComponent() => ak();
        private Project axr() => GetCurrentProject();
        private Project GetProject() => GetCurrentProject();
        private void axs(Brimeto.Vce.Alignment.ProfileView profileView) => FillVerticalAlignments(profileView);
        private void axt() => LoadExistingMappedCrossSections();
        private void axv(string text) => SetStatusText(text);
        private void ShowFoundedResultCountMessage(string text) => SetStatusText(text);
        private ISnapIn bav() => GetActiveSheetContainer();
        private bool bae(bool suppressErrors) => VerifyHorizontalScaleValid(suppressErrors);
        private bool baf(bool suppressErrors) => VerifyVerticalScaleValid(suppressErrors);
        private bool bag(bool suppressErrors) => VerifyNumOfColumnValid(suppressErrors);
        private bool bah(bool suppressErrors) => VerifyNumOfRowValid(suppressErrors);
        private bool bai(DistanceEdit distanceEdit, bool suppressErrors) => VerifyDistanceEditValid(distanceEdit, suppressErrors);
        private bool bas(string text, out int station, out double offset, out string stationText) => TryParseStationText(text, out station, out offset, out stationText);
        private Vector3D bbh(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, out Point3D start) => GetPlanVector(line, out start);
        private Vector3D GetVecAndPoint(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, out Point3D start) => GetPlanVector(line, out start);
        private bool ComputeStationDistancePoint(double station, out Point3D point, out Vector3D direction) => TryGetPointAtStation(station, out point, out direction);
        /// <summary>.TransformedEntities hands over the section direction's plane angle (radians, as the host's vectors give it); .TransformAndDetectionResults' transform takes degrees.</summary>
        private static Matrix4D ComputeTransformationMatrix(Point3D sheetOrigin, Point3D worldOrigin, double rotation, double horizontalScale, double verticalScale) => ComputeSheetTransform(sheetOrigin, worldOrigin, rotation * 180 / Math.PI, horizontalScale, verticalScale);
        private static Point3D Transform(Matrix4D transform, Point3D point) => TransformPoint(transform, point);
        private ISnapIn CreateTransformedPolyLine(Brimeto.Vce.ForeignCad.LinearEntity source, List<Point3D> points, Matrix4D transform, IMemberManagement members) => CreatePolylineEntity(source, points, transform, members);
        private ISnapIn CreateTransformedCircle(Brimeto.Vce.ForeignCad.Circle circle, Matrix4D transform, Vector3D normal, IMemberManagement members, double angle) => CreateCircleEntity(circle, transform, normal, members, angle);
        private void ShowResult(List<AutoDetectionResultData> results) => ShowDetectionResults(results);
        private void FillDetailedParameters(int index) => ShowDetectionResult(index);
        private void bbm(List<AutoDetectionResultData> results) => ShowDetectionResults(results);
        private void bbn() => ClearDetectionResults();

        // The designer's handlers (.Designer) under the names .EventHandlers and .SheetAndLineHandlers give them.
        private void axz(object sender, ValueChangedEventArgs e) => profileViewEntityPicker_SelectedValueChanged(sender, e);
        private void aya(object sender, EventArgs e) => profileTextStylePicker_SelectedIndexChanged(sender, e);
        private void ayb(object sender, ValueChangedEventArgs e) => profileTextStylePicker_SelectedValueChanged(sender, e);
        private void ayc(object sender, ValueChangedEventArgs e) => StationLayerEntityPicker_SelectedIndexChanged(sender, e);
        private void ayd(object sender, EventArgs e) => stationTextPrefixTextBox_TextChanged(sender, e);
        private void aye(object sender, EventArgs e) => deltaLengthTextPrefixTextBox_TextChanged(sender, e);
        private void ayf(object sender, ValueChangedEventArgs e) => CrossSectionLayerEntityPicker_SelectedIndexChanged(sender, e);
        private void ayg(object sender, ValueChangedEventArgs e) => DeltaLineLayerEntityPicker_SelectedIndexChanged(sender, e);
        private void ayh(object sender, ValueChangedEventArgs e) => deltaTextLayerEntityPicker_SelectedIndexChanged(sender, e);
        private void ayi(object sender, ValueChangedEventArgs e) => hStationScaleEditor_TextChanged(sender, e);
        private void ayj(object sender, ValueChangedEventArgs e) => verticalElevScaleEditor_TextChanged(sender, e);
        private void ayk(object sender, ValueChangedEventArgs e) => sheetColumnCountNumericEdit_ValueChanged(sender, e);
        private void ayl(object sender, ValueChangedEventArgs e) => sheetRowCountNumericEdit_ValueChanged(sender, e);
        private void aym(object sender, EventArgs e) => autoMarginCheckBox_CheckedStateChanged(sender, e);
        private void ayn(object sender, EventArgs e) => autoMarginCheckBox_CheckedChanged(sender, e);
        private void ayp(object sender, ValueChangedEventArgs e) => UniformMarginDistanceEdit_ValueChanged(sender, e);
        private void ayq(object sender, ValueChangedEventArgs e) => MarginDistanceEdit_ValueChanged(sender, e);
        private void cn(object sender, CancelableGroupEventArgs e) => exploreBar_GroupSettingsExpansionIndicatorChanging(sender, e);
        private void axy(object sender, GroupEventArgs e) => exploreBar_GroupExpandedChanged(sender, e);
        private void ayw(object sender, EventArgs e) => OnFullTransformBTN_Click(sender, e);
        private void ayx(object sender, EventArgs e) => OnSheetListCheckedStateChange(sender, e);
        private void ayy(object sender, EventArgs e) => OnSelectLinesFromViewBTN_Click(sender, e);
        private void ys(object sender, ValueChangedEventArgs e) => OnStationEditValueChanged(sender, e);
        private void azb(object sender, ValueChangedEventArgs e) => OnSelectEntityCL_ValueChanged(sender, e);
        private void ayz(object sender, EventArgs e) => OnSelectBTN_CL_Click(sender, e);
        private void aza(object sender, EventArgs e) => OnClearBTN_CL_Click(sender, e);
        private void aze(object sender, ValueChangedEventArgs e) => OnSelectEntityDL1_ValueChanged(sender, e);
        private void azc(object sender, EventArgs e) => OnSelectBTN_CLs_Click(sender, e);
        private void azd(object sender, EventArgs e) => OnClearBTN_CLs_Click(sender, e);
        private void azf(object sender, ValueChangedEventArgs e) => OnElevationEditValueChanged(sender, e);
        private void azi(object sender, ValueChangedEventArgs e) => OnSelectEntityPlanData_ValueChanged(sender, e);
        private void azg(object sender, EventArgs e) => OnFullTransformBTN_On_View_Click(sender, e);
        private void azh(object sender, EventArgs e) => OnFullTransformBTN_Cancel_View_Click(sender, e);
        private void azk(object sender, EventArgs e) => OnSelectBTN_DLs_Click(sender, e);
        private void azj(object sender, EventArgs e) => OnClearBTN_DLs_Click(sender, e);
        private void azm(object sender, EventArgs e) => OnCheckboxChooseAllView_Click(sender, e);
        private void azn(object sender, EventArgs e) => OnCheckboxMergeColinearLines_Click(sender, e);
        private void azl(object sender, EventArgs e) => OnOptionCloseTheFormAndDisplayInAllView_Click(sender, e);
        private void azo(object sender, EventArgs e) => OnSelectAll_Click(sender, e);
        private void azp(object sender, EventArgs e) => OnSelectNone_Click(sender, e);
        private void apc(object sender, EventArgs e) => OnButtonChooseView_Click(sender, e);
        private void cp(object sender, EventArgs e) => OnFullTransformBTN_RunCmd(sender, e);
        private void cq(object sender, EventArgs e) => OnFullTransformBTN_CloseCmd(sender, e);

        // More members under their other names (the callers in the pieces and the members they stand for).
        private void axp() => SaveSelectionSettings();
        private void axq() => SaveTransformationSettings();
        private void ck() => SaveSettings();
        private void ayr(bool useUniformMargin) => UpdateSheetMargins(useUniformMargin);
        private void cd() => AttachEvents();
        private void ce() => DetachEvents();
        private void kl() => ProjectOpenEvent();
        private void cv() => ShowHighlights();
        private void cw() => HideHighlights();
        private void ShowAllHighlight() => ShowHighlights();
        private void kk(object sender, Brimeto.Vce.Core.EntityEventArgs e) => PlanSetSheetEntityDeletedFromProject(sender, e);
        private void kj(object sender, Brimeto.Vce.Core.EntityEventArgs e) => ProfileEntityChangedFromProject(sender, e);
        private void od(object sender, Brimeto.Vce.Core.EntityEventArgs e) => ProfileEntityChangedFromProject(sender, e);
        private void axx(object sender, Brimeto.Vce.Core.ProjectEventArgs e) => daySession_ProjectOpenEvent(sender, e);
        private void cf(object sender, EventArgs e) => TransformCrossSectionSheetTo3DCmdUI_Load(sender, e);
        private void ki(Brimeto.DiskIO.OptionValueChangeArgs valueChange) => This_DisplayOptionsChangedEvent(valueChange);
        private void bbq() => UpdateCurrentDetectionResultStationRange();
        private void bbp() => ShowDetectionResults(axj);
        private List<a> ayv(Brimeto.Vce.PlanSet.PlanSetSheetView sheet) => GetCrossSheetDataList(sheet).Cast<a>().ToList();
        private void bax(List<System.Drawing.RectangleF> areas) => GetSheetCellAreas(areas);
        private void CreateListRectangles(List<System.Drawing.RectangleF> areas) => GetSheetCellAreas(areas);
        private CheckedListBox sheetGrid => auw;
        private void ShowHighlight(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindow, uint id) => HighlightOverlays(ref bag, viewWindow, id);
        private void ShowAllHighlight(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindow, uint id) => HighlightLinesSelectedInReview(ref bag, viewWindow, id);
        private bool IsTransformBlocked(bool suppressErrors) => InputParamAreValid(suppressErrors);
        private void RunTransformFunc(List<AutoDetectionResultData> results) => Process(results);
        private bool ShowChooseViewDlg() => ApplyMappedCrossSections();
        private void bby() => UpdateAutoDetectionSettings();
        private bool bbr(bool suppressErrors) => InputParamAreValid(suppressErrors);
        private bool bbs(bool suppressErrors) => !CheckContentOfDetectionUIIsValid(!suppressErrors);
        private bool bbt(bool suppressErrors) => !CheckCheckboxesAreValid(!suppressErrors);
        private void bba(Brimeto.Vce.PlanSet.MappedCrossSection mapped, AutoDetectionResultData result, out int count) => CreateTransformedSheetAutoDetectionObjects(mapped, result, out count);
        private void axw(int transformedCount, int resultCount) => ShowResultMessage(transformedCount, resultCount);
        private bool ju(double station, out double elevation) => TryGetElevationAtStation(station, out elevation);
        private double azs() => CalculateGeneratedStepInterval();
        private double KMToMM() => CalculateGeneratedStepInterval();
        private double KMIndexToColumnIndexOfLandXmlData(double station) => SnapToEndStation(station);
        private bool ParsePlusApproachedPattern(string text, out int station, out double offset, out string stationText) => TryParseStationText(text, out station, out offset, out stationText);
        private bool ParseElevationPattern(string text, out double value) => TryParseDLText(text, out value);
        private string GetStationDistanceWithString(string text) => NormalizeText(text);
        private double ConvertStationStringToDouble(string text) => ParseStation(text);
        private bool GetPositionAndDirection(double station, out Point3D position, out Vector3D direction) => TryGetPointAtStation(station, out position, out direction);
        private static Brimeto.Vce.Geometry.PolySeg.Segment.Line FindIntersectObj(ISnapIn entity) => GetFirstLine(entity);
        private static bool IsConnected(ISnapIn entity) => IsVerticalLine(entity);
        private static bool IsDLConnected(ISnapIn entity) => IsHorizontalLine(entity);
        private Brimeto.Vce.Geometry.PolySeg.Segment.Line GetLine(ISnapIn entity, Point3D point) => GetLineNearPoint(entity, point);

        // Written from their callers.

        /// <summary>A sheet of the sheet list (.EventHandlers lists them as a, .SheetAndLineHandlers makes them as CrossSheetData, .Processing reads them as rows).</summary>
        private class AssociateSheetDataRow
        {
            public AssociateSheetDataRow(Brimeto.Vce.PlanSet.BasicSheet basicSheet) { BasicSheet = basicSheet; }
            public Brimeto.Vce.PlanSet.BasicSheet BasicSheet { get; }
            public override string ToString() => BasicSheet == null ? string.Empty : BasicSheet.Name;
        }
        private class a : AssociateSheetDataRow { public a(Brimeto.Vce.PlanSet.BasicSheet basicSheet) : base(basicSheet) { } }
        private class CrossSheetData : a { public CrossSheetData(Brimeto.Vce.PlanSet.BasicSheet basicSheet) : base(basicSheet) { } }

        /// <summary>Whether a listed sheet is the one with the serial number (.EventHandlers asks the sheet list).</summary>
        private class b
        {
            public uint serial;
            public bool dqe(a sheet) => sheet != null && sheet.BasicSheet != null && sheet.BasicSheet.SerialNumber == serial;
        }

        /// <summary>Whether the angle of an arc on the sheet can't be used (not a number).</summary>
        private static bool IsInvalidAngle(double angle) => double.IsNaN(angle) || double.IsInfinity(angle);

        /// <summary>The sheet the detection ran on (axl), or null when it is gone from the project.</summary>
        private Brimeto.Vce.PlanSet.BasicSheet GetCrossSectionViewFromSerial() => axr()?.Concordance.Lookup(axl) as Brimeto.Vce.PlanSet.BasicSheet;

        /// <summary>How far along the chosen alignment the station lies; false when it lies outside it.</summary>
        private bool GetRange(double station, out double range)
        {
            range = double.NaN;
            Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = (this.aty.SelectedEntity() as Brimeto.Vce.Alignment.ProfileView)?.ComputePolySeg();
            if (polySeg == null || polySeg.FirstNode == null || polySeg.LastNode == null)
                return false;
            if (station < polySeg.FirstNode.Station || station > polySeg.LastNode.Station)
                return false;
            range = station - polySeg.FirstNode.Station;
            return true;
        }

        /// <summary>Whether the station edit still shows the existing data's station (no station was typed or picked over it).</summary>
        private static bool IsPickingOneExistingIndicator(double station, bool isExisting) => isExisting && double.IsNaN(station);

        /// <summary>Whether the elevation edit still shows the existing data's elevation.</summary>
        private static bool IsPickingOneExistingElevationIndicator(double elevation, bool isExisting) => isExisting && double.IsNaN(elevation);

        /// <summary>Whether no result is chosen to add picked entities to (the picks are then dropped).</summary>
        private bool IsInExpandingSelectionMode(bool showError) => this.axj == null || this.axk < 0 || this.axj.Count <= this.axk;

        /// <summary>Whether the transform can place the entity (the kinds CreateTransformedSheetAutoDetectionObjects handles).</summary>
        private static bool AddCandTargetToFeaturelineList(ISnapIn entity) =>
            entity is Brimeto.Vce.ForeignCad.Line || entity is Brimeto.Vce.ForeignCad.PolyLine || entity is Brimeto.Vce.ForeignCad.Text
            || entity is Brimeto.Vce.ForeignCad.MText || entity is Brimeto.Vce.ForeignCad.Arc || entity is Brimeto.Vce.ForeignCad.Circle
            || entity is Brimeto.Vce.ForeignCad.LinearDimension || entity is Brimeto.Vce.ForeignCad.AngularDimension || entity is Brimeto.Vce.ForeignCad.Leader;

        /// <summary>The picked centre line is shown by the review highlight: redraw it.</summary>
        private void SetCLLookAndFeel(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool isExisting) => ShowHighlights();

        /// <summary>The picked datum line is shown by the review highlight: redraw it.</summary>
        private void SetDLLookAndFeel1(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, bool isExisting) => ShowHighlights();

        /// <summary>Starts the panel with empty settings and no detection results (the constructor, before the controls are filled).</summary>
        private void InitializeSettings()
        {
            this.AutoDetectionSettings = new AutoDetectionSettingsData();
            this.AutoDetectionResultDatas = new List<AutoDetectionResultData>();
            this.selectedResultIndex = -1;
        }
    }
}
