/*
 * A command panel for creating surface cross-section sheets. It keeps its settings under string
 * keys, holds the project it works on, and brings two groups of event subscriptions up and down
 * through flag-guarded helpers. OnLoad does its work only for a real, non-design-time panel with a
 * project: it runs ExecLoadSet, sets up the member selection, the sheet-set picker and the corner
 * edits, and then subscribes. Dispose calls StoreSettings and unsubscribes both groups before base
 * disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands.Plotting;
using Brimeto.Vce.UI.Hoops;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Layer = Brimeto.Vce.UI.Controls.Layer;
using TextStyle = Brimeto.Vce.UI.Controls.TextStyle;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;

public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
{
	/// <summary>
	/// Project the panel works on; when it is null, OnLoad returns before any setup or event
	/// registration happens.
	/// </summary>
	private Project _project;

	private readonly IQueryTextMetrics _queryTextMetrics;

	/// <summary>
	/// The string constants from here to _planViewTextStyleKey each name one setting of this
	/// command, and all share the command-name prefix; changing a value makes a different key be
	/// looked up for that setting.
	/// </summary>
	private const string _radio3DLineCheckedKey = "CreateSurfaceCrossSectionSheetsCmd_Radio3DLineChecked";

	private const string _checkedSurfacesKey = "CreateSurfaceCrossSectionSheetsCmd_CheckedSurfaces";

	private const string _checkedPointCloudsKey = "CreateSurfaceCrossSectionSheetsCmd_CheckedPointClouds";

	private const string _pointCloudSettingOpenKey = "CreateSurfaceCrossSectionSheetsCmd_PointCloudSettingOpen";

	private const string _searchWidthKey = "CreateSurfaceCrossSectionSheetsCmd_SearchWidth";

	private const string _pointsTrueColorKey = "CreateSurfaceCrossSectionSheetsCmd_PointsTrueColor";

	private const string _createHatchObjectKey = "CreateSurfaceCrossSectionSheetsCmd_CreateHatchObject";

	private const string _hatchSizeKey = "CreateSurfaceCrossSectionSheetsCmd_HatchSize";

	private const string _specifyBoundaryLayerKey = "CreateSurfaceCrossSectionSheetsCmd_SpecifyBoundaryLayer";

	private const string _boundaryLayerKey = "CreateSurfaceCrossSectionSheetsCmd_BoundaryLayer";

	private const string _sheetSettingsOpenKey = "CreateSurfaceCrossSectionSheetsCmd_SheetSettingsOpen";

	private const string _sheetSetKey = "CreateSurfaceCrossSectionSheetsCmd_SheetSet";

	private const string _sheetNamePrefixKey = "CreateSurfaceCrossSectionSheetsCmd_SheetNamePrefix";

	private const string _startNoKey = "CreateSurfaceCrossSectionSheetsCmd_StartNo";

	private const string _sheetStartXKey = "CreateSurfaceCrossSectionSheetsCmd_SheetStartX";

	private const string _sheetStartYKey = "CreateSurfaceCrossSectionSheetsCmd_SheetStartY";

	private const string _sheetEndXKey = "CreateSurfaceCrossSectionSheetsCmd_SheetEndX";

	private const string _sheetEndYKey = "CreateSurfaceCrossSectionSheetsCmd_SheetEndY";

	private const string _numOfColumnKey = "CreateSurfaceCrossSectionSheetsCmd_NumOfColmun";

	private const string _numOfRowKey = "CreateSurfaceCrossSectionSheetsCmd_NumOfRow";

	private const string _autoScaleCheckedKey = "CreateSurfaceCrossSectionSheetsCmd_AutoScaleChecked";

	private const string _specifiedScaleKey = "CreateSurfaceCrossSectionSheetsCmd_SpecifiedScale";

	private const string _verticalExaggerationKey = "CreateSurfaceCrossSectionSheetsCmd_VerticalExaggeration";

	private const string _drawingSettingsOpenKey = "CreateSurfaceCrossSectionSheetsCmd_DrawingSettingsOpen";

	private const string _createNameBothCheckedKey = "CreateSurfaceCrossSectionSheetsCmd_CreateNameBothChecked";

	private const string _useExistingNameCheckedKey = "CreateSurfaceCrossSectionSheetsCmd_UseExistingNameChecked";

	private const string _lineNamePrefixKey = "CreateSurfaceCrossSectionSheetsCmd_LineNamePrefix";

	private const string _startSymbolKey = "CreateSurfaceCrossSectionSheetsCmd_StartSymbol";

	private const string _verticalRulerPitchKey = "CreateSurfaceCrossSectionSheetsCmd_VerticalRulerPitch";

	private const string _verticalRulerIntervalKey = "CreateSurfaceCrossSectionSheetsCmd_VerticalRulerInterval";

	private const string _horizontalRulerPitchKey = "CreateSurfaceCrossSectionSheetsCmd_HorizontalRulerPitch";

	private const string _horizontalRulerIntervalKey = "CreateSurfaceCrossSectionSheetsCmd_HorizontalRulerInterval";

	private const string _crossSectionTitleLayerKey = "CreateSurfaceCrossSectionSheetsCmd_CrossSectionTitleLayer";

	private const string _crossSectionTitleTextStyleKey = "CreateSurfaceCrossSectionSheetsCmd_CrossSectionTitleTextStyleTextStyle";

	private const string _createShortRulerKey = "CreateSurfaceCrossSectionSheetsCmd_CreateShortRuler";

	private const string _drawRulerEndOfRangeKey = "CreateSurfaceCrossSectionSheetsCmd_DrawRulerEndOfRange";

	private const string _rulerLayerKey = "CreateSurfaceCrossSectionSheetsCmd_RulerLayer";

	private const string _rulerTextStyleKey = "CreateSurfaceCrossSectionSheetsCmd_RulerTextStyle";

	private const string _createTextOnPlanViewKey = "CreateSurfaceCrossSectionSheetsCmd_CreateTextOnPlanView";

	private const string _planViewTextLayerKey = "CreateSurfaceCrossSectionSheetsCmd_PlanViewTextLayer";

	private const string _planViewTextStyleKey = "CreateSurfaceCrossSectionSheetsCmd_PlanViewTextStyle";

	/// <summary>
	/// True only while OnLoad's ExecLoadSet call runs, and false at all other times.
	/// </summary>
	private bool _isLoaded;

	private bool _selectionChangePaused;

	/// <summary>
	/// Uints here match the uint type of SerialNumber, which OnLoad passes to the picker's search
	/// container.
	/// </summary>
	private List<uint> _lineSet;

	private const double _defaultTolerance = 0.02;

	/// <summary>
	/// Guards the ModelEvents subscriptions so the register and unregister helpers act at most once
	/// per state change.
	/// </summary>
	private bool _registeredForProjectEvents;

	/// <summary>
	/// Same guard as the project-event flag, but for the main-window MDI activation and
	/// visible-sheet subscriptions.
	/// </summary>
	private bool _registeredforcrosssectionevents;

	private readonly double[] _sectionIntervalArray;

	private IContainer _components;

	private UltraExplorerBar ultraExplorerBar1;

	private UltraExplorerBarContainerControl _standardLine;

	private UltraExplorerBarContainerControl _cSBoundary;

	private UltraExplorerBarContainerControl _Sheceting;

	private StatusProvider statusProvider1;

	private RadioButton _line3DFigureRadioButton;

	private RadioButton _surfaceFigureRadioButton;

	private TextStyle mTextStyleTextStyle;

	private TextStyle cSTitleTextStyleTextStyle;

	private Label label9;

	private Label label11;

	private Label RulerIntervalOff;

	private MemberSelection memberSelection1;

	private Button button1;

	private Button button2;

	private Button AddAllTOList;

	private Button button4;

	private DataGridView dataGridView1;

	private DataGridViewTextBoxColumn FileName_Value;

	private DataGridViewImageColumn Paste_Icon;

	private Layer _TitleLayer;

	private Label label7;

	private Layer _RulerLayer;

	private Label label8;

	private NumericEdit _horizontalRulerIntervalEdit;

	private RadioButton _nameBothEndsRadioButton;

	private RadioButton _existingNameRadioButton;

	private NumericEdit _rowCountEdit;

	private NumericEdit _columnCountEdit;

	private CoordinateEdit _areaFirstCornerEdit;

	private CoordinateEdit _areaSecondCornerEdit;

	private NumericEdit _firstSheetNumberEdit;

	private TextBox _sheetNamePrefixTextBox;

	private ComboBoxEntityPicker OPEDEntityPicker;

	private Label label13;

	private Label label12;

	private Label label15;

	private Label label17;

	private Label label18;

	private Label Coordinatelabel;

	private Label label19;

	private Label label20;

	private Label label21;

	private TextStyle _planViewTextStyle;

	private Layer _PlanViewLayer;

	private CheckBox _shortRulersCheckBox;

	private NumericEdit _verticalExaggerationEdit;

	private TextBox _lineNamePrefixTextBox;

	private TextBox _firstSymbolTextBox;

	private RadioButton AllsurfaceradioButton;

	private RadioButton _autoScaleRadioButton;

	private RadioButton _givenScaleRadioButton;

	private Label label24;

	private Label label16;

	private Label label10;

	private NumericEdit LTIntervalnumericEdit;

	private Label label14;

	private NumericEdit HoizontalRulernumericEdit;

	private Label label2;

	private NumericEdit VerticalRulernumericEdit;

	private Label label3;

	private NumericEdit SectionIntervalnumericEdit;

	private Label label1;

	private CheckBox drawingsettingOpen;

	private CheckBox _planViewTextCheckBox;

	private GridEntityAndLayer _surfacesGrid;

	private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;

	private DistanceEdit _hatchSizeEdit;

	private Label label4;

	private RadioButton _hatchPointsRadioButton;

	private Brimeto.Vce.UI.Controls.Layer _hatchBoundaryLayer;

	private CheckBox PointCloudssettingOpen;

	private DistanceEdit searchWidth;

	private Label label5;

	private CheckBox PointTrueColorCheckBox;

	private RadioButton button7;

	private UltraExplorerBarContainerControl _PointCloudSetting;

	private GridEntityAndLayer _pointCloudsGrid;

    /// <summary>
    /// Settings are stored and events unhooked only when disposing with a non-null _components; if
    /// _components is null, only base.Dispose runs and neither step happens.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && _components!=null)
        {
            StoreSettings();
            // Without these calls the handlers would stay attached to their event sources after
            // this panel is disposed and could still be invoked.
            UnregisterForProjectEvents();
            UnregisterForCrossSectionEvents();
            _components.Dispose();
        }
        base.Dispose(disposing);
    }

    internal void ToolClick(ToolClickEventArgs args)
    {
    }

    /// <summary>
    /// Setup runs in OnLoad, after base.OnLoad, so that the designer-created controls already exist
    /// when they are configured.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
		// In design mode, or with no project, the method returns before _isLoaded is touched, so
		// no controls are configured and no events are subscribed.
		if (base.DesignMode || _project==null)
		{
            return;
		}
		// The flag brackets ExecLoadSet, so code that runs during that call sees true, and code
		// that runs afterwards sees false.
		_isLoaded = true;
        ExecLoadSet();
        _isLoaded = false;
        // The world-view container is cast to WorldView; if that container has another type, the
        // cast throws and the rest of the setup, including event registration, is skipped.
        memberSelection1.LockedCoordinateSystem = ((WorldView)_project.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;
        SelectionContextMenuHandler button= new SelectionContextMenuHandler();
        button.ExcludedCommands = "";
        memberSelection1.ButtonContextMenu=button;
        // The plan-set container found here serves both the sheet-set picker search and the
        // coordinate system of the two area-corner edits.
        PlanSetSheetViews planSetContainer = PlanSetSheetView.GetPlanSetContainer(_project);
        // Restricts the picker to SheetSetBase entities; its New action runs
        // CreateSheetSetCmd.RunThisCmd, and a newly added sheet set is not selected automatically.
        OPEDEntityPicker.SetEntityType(typeof(SheetSetBase), true);
        OPEDEntityPicker.NewCmdCallback = CreateSheetSetCmd.RunThisCmd;
        OPEDEntityPicker.SelectOnAdd = false;
        // The picker searches the plan-set container by its serial number and also its
        // subcontainers, so sheet sets nested below it are found.
        OPEDEntityPicker.SearchContainer = planSetContainer.SerialNumber;
        OPEDEntityPicker.SearchSubContainer = true;
        // The picker is set to follow model events other than additions and, separately, additions
        // too, so it covers both edits and newly added sheet sets.
        OPEDEntityPicker.RegisteredForModelEventsExceptAdded = true;
        OPEDEntityPicker.RegisteredForEntityAdded = true;
        // Both corners of the sheet area are locked to the plan-set coordinate system, unlike the
        // member selection, which uses the world-view system.
        _areaFirstCornerEdit.LockedCoordinateSystem = ((ViewContainerBase)planSetContainer).CoordinateSystemDefinition;
        _areaSecondCornerEdit.LockedCoordinateSystem = ((ViewContainerBase)planSetContainer).CoordinateSystemDefinition;
        // Only the first corner edit is given the crosshair cursor; the second keeps its default.
        _areaFirstCornerEdit.CursorStyle = CursorStyle.Crosshair;
        // Subscribing comes last, after ExecLoadSet and the control setup, so no handler from
        // these helpers is attached during loading.
        RegisterForProjectEvents();
        RegisterForCrossSectionEvents();
    }

    /// <summary>
    /// The flag check means repeated calls add the handlers only once; adding a delegate twice with
    /// += would make each event run the handler twice.
    /// </summary>
    private void RegisterForProjectEvents()
    {
        if (!_registeredForProjectEvents)
        {
            ModelEvents.EntityEdited += OnEntityChanged;
            ModelEvents.EntityDeleting += OnEntityRemoved;
            _registeredForProjectEvents = true;
        }
    }

    /// <summary>
    /// Does nothing when the flag shows the handlers are not attached, so Dispose can call it even
    /// when OnLoad returned early.
    /// </summary>
    private void UnregisterForProjectEvents()
    {
        if (_registeredForProjectEvents)
        {
            ModelEvents.EntityEdited -= OnEntityChanged;
            ModelEvents.EntityDeleting -= OnEntityRemoved;
            _registeredForProjectEvents = false;
        }
    }

    /// <summary>
    /// OnViewChanged runs when the main window's active MDI child changes, and
    /// OnVisibleSheetChanged runs when the sheet view reports a change of the visible sheet.
    /// </summary>
    private void RegisterForCrossSectionEvents()
    {
        if (!_registeredforcrosssectionevents)
        {
            TheOffice.MainWindow.Form.MdiChildActivate += OnViewChanged;
            HoopsSheetView.VisibleSheetChanged += OnVisibleSheetChanged;
            _registeredforcrosssectionevents = true;
        }
    }

    /// <summary>
    /// Removes exactly the two handlers added in RegisterForCrossSectionEvents and then clears the
    /// flag, so a later register call can attach them again.
    /// </summary>
    private void UnregisterForCrossSectionEvents()
    {
        if (_registeredforcrosssectionevents)
        {
            TheOffice.MainWindow.Form.MdiChildActivate -= OnViewChanged;
            HoopsSheetView.VisibleSheetChanged -= OnVisibleSheetChanged;
            _registeredforcrosssectionevents = false;
        }
    }
}
