/*
 * Shows each monitoring point of the current project as one row of a spreadsheet grid, bound to a
 * DataTable keyed by point serial number, and writes edited threshold cells back to the model. The
 * constructor resolves the monitoring services, finds or creates the spreadsheet settings inside a
 * transaction, builds and binds the table, lays out the columns and fills one row per point.
 * OnLoad then subscribes to model, selection and settings events; their handlers add, rewrite or
 * remove rows and refresh the columns. A threshold edit first passes BeforeCellUpdate, which
 * cancels it when the service forbids changes, then AfterCellUpdate, which stores the value in a
 * transaction, recalculates dependencies and shows any validation message as a cell error. Row
 * selection in the grid is pushed into the global selection under a suppression flag, so the
 * selection event it triggers is not applied back to the grid.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.DataBinding.Validation;
using Brimeto.Properties;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;

namespace Brimeto.Vce.UI.MonitoringCommands.Views
{
    /// <summary>
    /// The class is its own IComparer: CustomizeColumns installs this instance as the sort comparer
    /// of the parent point ID column, and IComparer.Compare below does that comparison.
    /// </summary>
    [ViewWindow(true)]
    [Guid("A3FF09CD-9F13-4915-90C9-DE029F5058E8")]
    [ViewSettings(typeof(MonitoringPointsSpreadsheetSettingsUI))]
    public class MonitoringPointsSpreadsheetCmdUi : SpreadsheetViewBase, IComparer
    {
        private readonly System.ComponentModel.Container components;
        private readonly IMonitoringPointsCollection monitoringPointsCollection;
        private readonly IMonitoringSettingsService monitoringSettingsService;
        private readonly IMonitoringService monitoringService;
        private readonly IProject project;
        /// <summary>
        /// The grid's data source: one row per monitoring point, with the serial number as primary
        /// key, so handlers can look rows up with Rows.Find.
        /// </summary>
        private readonly DataTable dataTable;

        private DisposingUltraGrid ultraGrid;
        private SelectWithMousePolicy selectWithMousePolicy;
        private IndependentZHelpProvider helpProvider;
        /// <summary>
        /// Not readonly because HandleMonitoringPointEdited re-fetches it when the settings entity
        /// itself is edited. The visibility getters and setters read this field on every call, so
        /// they follow the replacement.
        /// </summary>
        private IMonitoringPointsSpreadsheetSettings monitoringPointsSpreadsheetSettings;
        /// <summary>
        /// The five handler delegates are kept in fields so that OnClosing detaches the same
        /// instances that OnLoad attached.
        /// </summary>
        private ProjectEventHandler selectionEditedHandler;
        private EventHandler<EntityEventArgs> entityEditedHandler;
        private EventHandler<EntityEventArgs> entityDeletingHandler;
        private EventHandler<EntityEventArgs> entityAddedHandler;
        private UIEventHandler projectSettingsChangedHandler;

        /// <summary>
        /// Hands the grid to the base spreadsheet view, which works on it through this property.
        /// </summary>
        protected override DisposingUltraGrid GridControl
        {
            get { return ultraGrid; }
        }

        /// <summary>
        /// Reassigned from Bands[0] wherever columns are touched, because binding a new DataSource
        /// rebuilds the band collection.
        /// </summary>
        protected override UltraGridBand MainBand { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MonitoringPointsSpreadsheetCmdUi()
        {
            // The project is captured once at construction, and services, settings and
            // transactions all come from it. Some handlers below read
            // BrimetoOffice.TheOffice.CurrentProject again instead.
            project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var monitoringPointsCollectionService = project.ResolveService<IMonitoringPointsCollectionService>();

            monitoringSettingsService = project.ResolveService<IMonitoringSettingsService>();

            // A plain lookup first. Only when it yields null does the code below open a
            // transaction, so an existing settings object is reused without recording an undo
            // step.
            monitoringPointsSpreadsheetSettings = monitoringSettingsService.FindMonitoringPointsSpreadsheetSettings(project);

            monitoringService = project.ResolveService<IMonitoringService>();

            if (monitoringPointsSpreadsheetSettings == null)
            {
                // The begin mark, TransactMethodCall, Commit and end mark run in this order around
                // any model change; UpdateMonitoringPoint repeats the same pattern.
                project.TransactionManager.AddBeginMark(CommandGranularity.Client, "Find or create monitoring points spreadsheet settings");
                using (var tmc = new TransactMethodCall(project.TransactionCollector))
                {
                    monitoringPointsSpreadsheetSettings = monitoringSettingsService.FindOrCreateMonitoringPointsSpreadsheetSettings(project);
                    tmc.Commit();
                }
                project.TransactionManager.AddEndMark(CommandGranularity.Client);
            }

            // Fill monitoring points collection
            monitoringPointsCollection = monitoringPointsCollectionService.Find(project);

            // InitializeComponent creates ultraGrid and helpProvider, so it must run before any
            // step below that touches the grid.
            InitializeComponent();

            // No mouse policy exists until the view is entered; OnEnter creates one each time and
            // OnLeave disposes it.
            selectWithMousePolicy = null;

            // Fill new datatable
            dataTable = CreateEmptyDataTable();

            // Binds dataTable to the grid and configures each column. It must follow
            // CreateEmptyDataTable, and it must precede UpdateGridSelection, which indexes the
            // columns by key.
            CustomizeColumns();

            // Set the column order
            UpdateGridSelection();

            // The base column customization runs after the local SetColumn calls, so it sees every
            // column already registered.
            base.CustomizeColumns();

            // Customize grid
            GridHelper.SetDefaults(ultraGrid);
            // Lets the grid display the errors that AfterCellUpdate stores with
            // DataRow.SetColumnError, both on the row and on the offending cell.
            ultraGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;

            // Runs after binding, so the rows added to dataTable show up at once.
            FillGridContent();

            // Subscribed here rather than in InitializeComponent. The handler limits the filter
            // list of the severity column and empties the list for every other column.
            ultraGrid.BeforeRowFilterDropDown += HandleBeforeDropDownDropDown_DisplacementSeveritiesMax;

            // Runs last, so the rows it works on already exist.
            SelectUsingGlobalSelection();
        }

        /// <summary>
        /// Visible index of the first row shown before a sort, saved by BeforeSortChange and used
        /// by AfterSortChange. The value -1 means no position has been saved.
        /// </summary>
        private int rowVisibleIndex = -1;

        /// <summary>
        /// Sets only the header visible positions: the hidden serial number goes to slot 0, the
        /// parent point ID to slot 1, severity to slot 2, then the five displacement deltas, then
        /// the six thresholds, up to slot 13.
        /// </summary>
        private void UpdateGridSelection()
        {
            MainBand = ultraGrid.DisplayLayout.Bands[0];

            MainBand.Columns[ColumnNames.SerialNumber].Header.VisiblePosition = 0;
            MainBand.Columns[ColumnNames.ParentPointPointId].Header.VisiblePosition = 1;
            MainBand.Columns[ColumnNames.DisplacementSeveritiesMax].Header.VisiblePosition = 2;
            MainBand.Columns[ColumnNames.DisplacementDelta2D].Header.VisiblePosition = 3;
            MainBand.Columns[ColumnNames.DisplacementDelta3D].Header.VisiblePosition = 4;
            MainBand.Columns[ColumnNames.DisplacementDeltaEasting].Header.VisiblePosition = 5;
            MainBand.Columns[ColumnNames.DisplacementDeltaElevation].Header.VisiblePosition = 6;
            MainBand.Columns[ColumnNames.DisplacementDeltaNorthing].Header.VisiblePosition = 7;
            MainBand.Columns[ColumnNames.Thresholds2DYellow].Header.VisiblePosition = 8;
            MainBand.Columns[ColumnNames.Thresholds2DRed].Header.VisiblePosition = 9;
            MainBand.Columns[ColumnNames.Thresholds3DYellow].Header.VisiblePosition = 10;
            MainBand.Columns[ColumnNames.Thresholds3DRed].Header.VisiblePosition = 11;
            MainBand.Columns[ColumnNames.ThresholdsElevationYellow].Header.VisiblePosition = 12;
            MainBand.Columns[ColumnNames.ThresholdsElevationRed].Header.VisiblePosition = 13;
        }

        /// <summary>
        /// Customize displayed columns
        /// </summary>
        private void CustomizeColumns()
        {
            // DataMember is cleared before DataSource is set, so the grid binds to the table
            // itself and not to a member path kept from earlier.
            ultraGrid.DataMember = null;
            ultraGrid.DataSource = dataTable;
            // Re-read after binding, because setting DataSource rebuilds the bands.
            MainBand = ultraGrid.DisplayLayout.Bands[0];
            {
                #region Thresholds

                // Each SetColumn call passes the key, width, caption, activation, a visibility
                // setter and getter backed by the settings, the cell and header alignment, and the
                // summary option. It returns the column, so one extra property can be set in the
                // same statement. The six threshold columns use AllowEdit; the displacement
                // columns use NoEdit.
                SetColumn(
                    ColumnNames.ThresholdsElevationYellow,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_ThresholdsElevationYellow,
                    Activation.AllowEdit,
                    SetIsVisibleThresholdsElevationYellow,
                    GetIsVisibleThresholdsElevationYellow,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.Thresholds2DRed,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Thresholds2DRed,
                    Activation.AllowEdit,
                    SetIsVisibleThresholds2DRed,
                    GetIsVisibleThresholds2DRed,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                // Displacement values come only from the model. NoEdit keeps them read-only, so
                // AfterCellUpdate only ever sees the six threshold keys.
                SetColumn(
                    ColumnNames.DisplacementDeltaElevation,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementDeltaElevation,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementDeltaElevation,
                    GetIsVisibleDisplacementDeltaElevation,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.Thresholds3DRed,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Thresholds3DRed,
                    Activation.AllowEdit,
                    SetIsVisibleThresholds3DRed,
                    GetIsVisibleThresholds3DRed,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.ThresholdsElevationRed,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_ThresholdsElevationRed,
                    Activation.AllowEdit,
                    SetIsVisibleThresholdsElevationRed,
                    GetIsVisibleThresholdsElevationRed,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.DisplacementDeltaNorthing,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementDeltaNorthing,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementDeltaNorthing,
                    GetIsVisibleDisplacementDeltaNorthing,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.Thresholds3DYellow,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Thresholds3DYellow,
                    Activation.AllowEdit,
                    SetIsVisibleThresholds3DYellow,
                    GetIsVisibleThresholds3DYellow,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                // The serial number stays in the table as the key that links each row to its model
                // point, but it is never shown.
                MainBand.Columns[ColumnNames.SerialNumber].Hidden = true;

                // Its SetColumn result is used to set the custom comparer, so row filtering for
                // this column is switched off in a separate statement further down.
                SetColumn(
                    ColumnNames.ParentPointPointId,
                    200,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_ParentPointPointID,
                    Activation.NoEdit,
                    SetIsVisibleParentPointId,
                    GetIsVisibleParentPointId,
                    HAlign.Left, HAlign.Center, AllowRowSummaries.False).SortComparer = this;

                SetColumn(
                    ColumnNames.DisplacementDeltaEasting,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementDeltaEasting,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementDeltaEasting,
                    GetIsVisibleDisplacementDeltaEasting,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.Thresholds2DYellow,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Thresholds2DYellow,
                    Activation.AllowEdit,
                    SetIsVisibleThresholds2DYellow,
                    GetIsVisibleThresholds2DYellow,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                SetColumn(
                    ColumnNames.DisplacementDelta2D,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementDelta2D,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementDelta2D,
                    GetIsVisibleDisplacementDelta2D,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                // Together with the other numeric columns, this leaves severity as the only column
                // whose filtering is not turned off here.
                MainBand
                    .Columns[ColumnNames.ParentPointPointId]
                    .AllowRowFiltering = DefaultableBoolean.False;

                // The column holds localized text. SeverityComparer is installed so that sorting
                // uses that comparer instead of the plain string order of the labels.
                SetColumn(
                    ColumnNames.DisplacementSeveritiesMax,
                    200,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementSeveritiesMax,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementSeveritiesMax,
                    GetIsVisibleDisplacementSeveritiesMax,
                    HAlign.Left, HAlign.Center, AllowRowSummaries.False)
                        .SortComparer = new SeverityComparer();

                SetColumn(
                    ColumnNames.DisplacementDelta3D,
                    100,
                    StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_DisplacementDelta3D,
                    Activation.NoEdit,
                    SetIsVisibleDisplacementDelta3D,
                    GetIsVisibleDisplacementDelta3D,
                    HAlign.Right,
                    HAlign.Center,
                    AllowRowSummaries.False).AllowRowFiltering = DefaultableBoolean.False;

                #endregion
            }
        }

        /// <summary>
        /// Set the distance editors of the numeric columns.
        /// </summary>
        protected override void SetEditors(DisposingUltraGrid gridControl)
        {
            // The base class passes a gridControl argument, but the local field is used instead.
            // It gets its own editor instance for each of the eleven numeric columns: five
            // displacement deltas and six thresholds.
            MainBand = ultraGrid.DisplayLayout.Bands[0];

            MainBand.Columns[ColumnNames.DisplacementDelta2D].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.DisplacementDelta3D].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.DisplacementDeltaEasting].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.DisplacementDeltaElevation].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.DisplacementDeltaNorthing].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.Thresholds2DYellow].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.Thresholds2DRed].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.Thresholds3DYellow].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.Thresholds3DRed].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.ThresholdsElevationYellow].Editor = new LinearDistanceGridEditorRaw();
            MainBand.Columns[ColumnNames.ThresholdsElevationRed].Editor = new LinearDistanceGridEditorRaw();
        }

        /// <summary>
        /// Attaching the handlers here and detaching them in OnClosing ties the event subscriptions
        /// to the time the view is open.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            selectionEditedHandler = new ProjectEventHandler(OnSelectionEdited);
            entityEditedHandler = new EventHandler<EntityEventArgs>(HandleMonitoringPointEdited);
            entityDeletingHandler = new EventHandler<EntityEventArgs>(HandleMonitoringPointDeleted);
            entityAddedHandler = new EventHandler<EntityEventArgs>(HandleMonitoringPointAdded);
            projectSettingsChangedHandler = new UIEventHandler(OnSpreadsheetSettingsChanged);

            GlobalSelection.SelectionEdited += selectionEditedHandler;
            ModelEvents.EntityEdited += entityEditedHandler;
            ModelEvents.EntityDeleting += entityDeletingHandler;
            ModelEvents.EntityAdded += entityAddedHandler;
            UIEvents.ProjectSettingsChanged += projectSettingsChangedHandler;

            // The help file is taken from the application at load time; the keyword and navigator
            // for it come from resources in InitializeComponent.
            helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;

            // A default ascending sort by parent point ID is added only when no sort exists yet.
            // The second argument of Add is the descending flag.
            if (MainBand.SortedColumns.Count == 0)
            {
                MainBand.SortedColumns.Add(MainBand.Columns[ColumnNames.ParentPointPointId], false);
            }

            // Clears any active cell and row first, then activates and scrolls to the first row
            // when there is one. An empty grid is left with no active row.
            ultraGrid.ActiveCell = null;
            ultraGrid.ActiveRow = null;
            if (ultraGrid.Rows.Count > 0)
            {
                ultraGrid.ActiveRowScrollRegion.ScrollRowIntoView(ultraGrid.Rows[0]);
                ultraGrid.ActiveRow = ultraGrid.Rows[0];
            }

            // The theme is applied last, after the sort and the active row are set.
            ThemeManager.ApplyThemeSpreadSheet(GridControl);
        }

        /// <summary>
        /// Each subscription from OnLoad is removed with the same stored delegate. Without this,
        /// the model events would keep calling into a closed view.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            GlobalSelection.SelectionEdited -= selectionEditedHandler;
            ModelEvents.EntityEdited -= entityEditedHandler;
            ModelEvents.EntityDeleting -= entityDeletingHandler;
            ModelEvents.EntityAdded -= entityAddedHandler;
            UIEvents.ProjectSettingsChanged -= projectSettingsChangedHandler;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed container is disposed here. Everything else is left to the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. It creates the grid with a single "ContentTable" band whose rows
        /// cannot be deleted, enables multi-column sorting on header click, turns off cell
        /// selection so only rows are selected, and wires the grid events to the handlers in this
        /// class. It also sets up the help provider from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringPointsSpreadsheetCmdUi));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ContentTable", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraGrid = new DisposingUltraGrid();
            this.helpProvider = new IndependentZHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid
            // 
            this.ultraGrid.ContextMenu = this.GridContext;
            this.ultraGrid.Cursor = Cursors.Default;
            this.ultraGrid.DisplayLayout.AddNewBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.AddNewBox.Prompt = resources.GetString("ultraGrid.DisplayLayout.AddNewBox.Prompt");
            this.ultraGrid.DisplayLayout.AddNewBox.Style = AddNewBoxStyle.Compact;
            appearance1.BackColor = Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.Override.AllowDelete = DefaultableBoolean.False;
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;
            appearance2.BackColor = Color.LightSteelBlue;
            this.ultraGrid.DisplayLayout.CaptionAppearance = appearance2;
            this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid.DisplayLayout.GroupByBox.Prompt = resources.GetString("ultraGrid.DisplayLayout.GroupByBox.Prompt");
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            appearance3.BackColor = Color.GhostWhite;
            this.ultraGrid.DisplayLayout.Override.RowAlternateAppearance = appearance3;
            appearance4.ForeColor = Color.Blue;
            appearance4.ForegroundAlpha = Alpha.Transparent;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance4;
            this.ultraGrid.DisplayLayout.Override.RowSelectorWidth = 20;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            resources.ApplyResources(this.ultraGrid, "ultraGrid");
            this.ultraGrid.Name = "ultraGrid";
            this.helpProvider.SetShowHelp(this.ultraGrid, ((bool)(resources.GetObject("ultraGrid.ShowHelp"))));
            this.ultraGrid.UseOsThemes = DefaultableBoolean.False;
            this.ultraGrid.InitializeRow += new InitializeRowEventHandler(this.InitializeRow);
            this.ultraGrid.AfterSelectChange += new AfterSelectChangeEventHandler(this.AfterSelectChange);
            this.ultraGrid.AfterCellUpdate += new CellEventHandler(this.AfterCellUpdate);
            this.ultraGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.BeforeCellUpdate);
            this.ultraGrid.DoubleClickRow += new DoubleClickRowEventHandler(this.SelectandScroll);
            this.ultraGrid.BeforeSortChange += new BeforeSortChangeEventHandler(this.BeforeSortChange);
            this.ultraGrid.AfterSortChange += new BandEventHandler(this.AfterSortChange);
            // 
            // MonitoringPointsSpreadsheetCmdUi
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ultraGrid);
            this.Cursor = Cursors.Default;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "MonitoringPointsSpreadsheetCmdUi";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Create a new DataTable and add it the required columns.
        /// </summary>
        /// <returns></returns>
        private DataTable CreateEmptyDataTable()
        {
            // The table name matches the "ContentTable" band key built in InitializeComponent.
            var table = new DataTable("ContentTable");

            // The uint serial number is the primary key, so Rows.Find works and a second row for
            // the same point is rejected.
            var columnSerialNumber = new DataColumn(ColumnNames.SerialNumber, typeof(uint));
            table.Columns.Add(columnSerialNumber);
            table.PrimaryKey = new[] { columnSerialNumber };

            // Severity is the only column without a default value. CreateRow always fills it with
            // a label or with the undefined marker.
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementSeveritiesMax, typeof(string)));
            table.Columns.Add(new DataColumn(ColumnNames.ParentPointPointId, typeof(string)) { DefaultValue = string.Empty });
            // Numeric columns default to 0.0. CreateRow also turns missing model values into 0.0,
            // so a cell reads 0 whether the value is zero or not set.
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementDeltaElevation, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementDeltaNorthing, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementDeltaEasting, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementDelta2D, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.DisplacementDelta3D, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.Thresholds2DRed, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.Thresholds2DYellow, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.Thresholds3DRed, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.Thresholds3DYellow, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.ThresholdsElevationRed, typeof(double)) { DefaultValue = 0.0 });
            table.Columns.Add(new DataColumn(ColumnNames.ThresholdsElevationYellow, typeof(double)) { DefaultValue = 0.0 });

            return table;
        }


        /// <summary>
        /// The cell has updated and the displayed information needs to be updated with the data that was entered.
        /// This method wires the grid and the underlying model together.
        /// </summary>
        /// <param name="sender">The sender in this scenario is the Monitoring Points Spreadsheet grid.</param>
        /// <param name="e"><see cref="CellEventArgs"/></param>
        private void AfterCellUpdate(object sender, CellEventArgs e)
        {
            // ListObject is the DataRowView the grid is bound to. Its Row gives the DataRow whose
            // serial number identifies the model point.
            var row = ((DataRowView)e.Cell.Row.ListObject).Row;
            var serialNumber = (uint)row[ColumnNames.SerialNumber];
            var columnName = e.Cell.Column.Key;

            // Only edits to the six threshold columns reach the model; any other column returns
            // here without changes.
            if (columnName != ColumnNames.Thresholds3DRed &&
                columnName != ColumnNames.Thresholds2DRed &&
                columnName != ColumnNames.Thresholds3DYellow &&
                columnName != ColumnNames.Thresholds2DYellow &&
                columnName != ColumnNames.ThresholdsElevationRed &&
                columnName != ColumnNames.ThresholdsElevationYellow)
            {
                return;
            }

            // An emptied cell holds DBNull rather than a double. It becomes null here, so the
            // matching threshold is cleared in the model, not set to zero.
            var threshold = row[columnName] is double ? (double?)row[columnName] : null;
            var errorText = UpdateMonitoringPoint(threshold, columnName, serialNumber);

            // ClearErrors removes the errors of every column in the row. A successful edit
            // therefore also clears messages left by earlier failed edits of other thresholds.
            if (string.IsNullOrEmpty(errorText))
            {
                row.ClearErrors();
                return;
            }

            // On a validation failure the cell keeps the value the user typed, and the grid marks
            // it with the exception message.
            row.SetColumnError(columnName, errorText);
        }

        /// <summary>
        /// This method allows us to validate the edited cell entry and make the grid read only in case
        /// the thresholds cannot be changed.
        /// </summary>
        /// <param name="sender">The sender in this scenario is the Monitoring Points Spreadsheet grid.</param>
        /// <param name="e"><see cref="BeforeCellUpdateEventArgs"/></param>
        private void BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Returns early when the old and new cell values compare equal as objects.
            if (e.Cell.Value == e.NewValue) return;

            var row = ((DataRowView)e.Cell.Row.ListObject).Row;
            var serialNumber = row[ColumnNames.SerialNumber];

            // First assumes the row's point is in the collection. When the service refuses
            // threshold changes for that point, the edit is cancelled and the cell keeps its old
            // value.
            if (!monitoringService.CanThresholdBeUpdated(monitoringPointsCollection.MonitoringPoints.First(id => id.SerialNumber == (uint)serialNumber)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called either when the monitoring point has been complete or if the user navigates between
        /// cells before completing.
        /// </summary>
        /// <param name="threshold">Threshold used in case that the monitoring point has been complete.</param>
        /// <param name="thrsholdName">Name of the threshold to complete.</param>
        /// <param name="serialNumber">The serial number of the monitoring point.</param>
        /// <returns></returns>
        private string UpdateMonitoringPoint(double? threshold, string thrsholdName, uint serialNumber)
        {
            // If the service does not allow a threshold change, nothing is written and an empty
            // string is returned. AfterCellUpdate then treats the edit as successful and clears
            // the row errors.
            var monitoringPoint = monitoringPointsCollection.MonitoringPoints.First(id => id.SerialNumber == serialNumber);
            if (monitoringService.CanThresholdBeUpdated(monitoringPoint))
            {
                try
                {
                    project.TransactionManager.AddBeginMark(CommandGranularity.Client, "Update threshold and recalculate monitoring point");
                    using (var tmc = new TransactMethodCall(project.TransactionCollector))
                    {
                        // The column key picks exactly one of the six thresholds. A key outside
                        // these six changes nothing, but the dependencies are still recalculated
                        // and the transaction is committed.
                        if (thrsholdName == ColumnNames.Thresholds2DYellow)
                        {
                            monitoringPoint.Thresholds._2D.Yellow = threshold;
                        }
                        else if (thrsholdName == ColumnNames.Thresholds2DRed)
                        {
                            monitoringPoint.Thresholds._2D.Red = threshold;
                        }
                        else if (thrsholdName == ColumnNames.Thresholds3DYellow)
                        {
                            monitoringPoint.Thresholds._3D.Yellow = threshold;
                        }
                        else if (thrsholdName == ColumnNames.Thresholds3DRed)
                        {
                            monitoringPoint.Thresholds._3D.Red = threshold;
                        }
                        else if (thrsholdName == ColumnNames.ThresholdsElevationYellow)
                        {
                            monitoringPoint.Thresholds.Elevation.Yellow = threshold;
                        }
                        else if (thrsholdName == ColumnNames.ThresholdsElevationRed)
                        {
                            monitoringPoint.Thresholds.Elevation.Red = threshold;
                        }

                        // The recalculation runs inside the same transaction as the threshold
                        // change, so both are committed together by the Commit below.
                        monitoringService.RecalculateDependenciesAfterChangeThreshold(monitoringPoint, project);

                        tmc.Commit();
                    }
                    project.TransactionManager.AddEndMark(CommandGranularity.Client);
                }
                catch (ValidationException exception)
                {
                    // Only ValidationException is caught, and its message becomes the cell error
                    // text. Any other exception goes to the caller.
                    return exception.Message;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Update the grid presentation with the model data (model-to-UI).
        /// </summary>
        private void FillGridContent()
        {
            // Clears all rows and adds one row per point in the collection. Because the serial
            // number is the primary key, the rows map one to one to points.
            dataTable.Rows.Clear();

            foreach (var point in monitoringPointsCollection.MonitoringPoints)
            {
                AddMonitoringPointToContentTable(point);
            }
        }

        /// <summary>
        /// Updates one monitoring point in the grid (model-to-UI).
        /// </summary>
        /// <param name="monitoringPoint">The monitoring point to be updated.</param>
        private void AddMonitoringPointToContentTable(IMonitoringPoint monitoringPoint)
        {
            // NewRow creates a row that already has the table's columns and defaults. CreateRow
            // fills it before Rows.Add, so the row is complete when it is added.
            var dataRow = dataTable.NewRow();
            CreateRow(ref dataRow, monitoringPoint);
            dataTable.Rows.Add(dataRow);
        }

        /// <summary>
        /// Create a row to be inserted in the data table (model-to-UI)
        /// </summary>
        /// <param name="row">Data table row for the given monitoring point.</param>
        /// <param name="monitoringPoint">Monitoring point to be set as row.</param>
        private void CreateRow(ref DataRow row, IMonitoringPoint monitoringPoint)
        {
            // Also used to refresh an existing row in place, so it writes every column each time.
            row[ColumnNames.SerialNumber] = monitoringPoint.SerialNumber;
            // The parent point ID is stored trimmed, so the sort comparer and the filter work on
            // the ID without surrounding spaces.
            row[ColumnNames.ParentPointPointId] = monitoringPoint.ParentPoint.PointID.Trim();
            // The null-conditional chain yields null when there is no displacement or no
            // severities, and the conversion then gives the undefined marker.
            row[ColumnNames.DisplacementSeveritiesMax] = GetConvertedMonitoringPointSeverity(monitoringPoint.Displacement?.Severities?.Max);
            row[ColumnNames.DisplacementDelta2D] = monitoringPoint.Displacement?.Delta2D ?? 0.0;
            row[ColumnNames.DisplacementDelta3D] = monitoringPoint.Displacement?.Delta3D ?? 0.0;
            row[ColumnNames.DisplacementDeltaEasting] = monitoringPoint.Displacement?.DeltaEasting ?? 0.0;
            row[ColumnNames.DisplacementDeltaElevation] = monitoringPoint.Displacement?.DeltaElevation ?? 0.0;
            row[ColumnNames.DisplacementDeltaNorthing] = monitoringPoint.Displacement?.DeltaNorthing ?? 0.0;
            // A threshold that is not set shows as 0.0, while an emptied cell is written back to
            // the model as null by AfterCellUpdate.
            row[ColumnNames.Thresholds2DYellow] = monitoringPoint.Thresholds?._2D?.Yellow ?? 0.0;
            row[ColumnNames.Thresholds2DRed] = monitoringPoint.Thresholds?._2D?.Red ?? 0.0;
            row[ColumnNames.Thresholds3DYellow] = monitoringPoint.Thresholds?._3D?.Yellow ?? 0.0;
            row[ColumnNames.Thresholds3DRed] = monitoringPoint.Thresholds?._3D?.Red ?? 0.0;
            row[ColumnNames.ThresholdsElevationYellow] = monitoringPoint.Thresholds?.Elevation?.Yellow ?? 0.0;
            row[ColumnNames.ThresholdsElevationRed] = monitoringPoint.Thresholds?.Elevation?.Red ?? 0.0;
        }

        /// <summary>
        /// Internationalize Monitoring Point Severity for display
        /// </summary>
        /// <param name="severity">The severity to be converted in an string.</param>
        /// <returns></returns>
        private string GetConvertedMonitoringPointSeverity(uint? severity)
        {
            if (severity.HasValue)
            {
                // The known values are 1 for OK, 2 for Warning and 3 for Alarm. For example, 2
                // returns the Warning label, while 0, 4 or null fall through to the undefined
                // marker.
                switch (severity.GetValueOrDefault())
                {
                    case 1:
                        return StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_OK;
                    case 2:
                        return StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Warning;
                    case 3:
                        return StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Alarm;
                }
            }

            // This same undefined string is one of the filter values kept by the severity
            // drop-down handler, so rows without a severity can still be filtered.
            return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue;
        }

        /// <summary>
        /// Implementation of IComparer to compare two points ids.
        /// </summary>
        int IComparer.Compare(object cell1, object cell2)
        {
            // The grid passes cells, not values. Each cell is cast to UltraGridCell, its value to
            // string, and the order comes from the point helper's ID comparison.
            return Brimeto.Vce.Interfaces.Point.Helpers.CompareId((string)((UltraGridCell)cell1).Value, (string)((UltraGridCell)cell2).Value);
        }

        /// <summary>
        /// Handle a change to the selection in the project explorer or a 3D view.
        /// </summary>
        private void OnSelectionEdited(object sender, ProjectEventArgs e)
        {
            // The flag is set while AfterSelectChange writes the grid selection into the global
            // selection. This keeps that write from being applied back to the grid.
            if (m_SuppressSelectionEvent) return;
            
            SelectUsingGlobalSelection();
        }

        private void OnSpreadsheetSettingsChanged(object sender, UIEventArgs args)
        {
            // A settings change outside this view can change which columns are visible, so the
            // columns are customized again.
            RefreshColumns();
        }

        private void RefreshColumns()
        {
            // Re-runs the base column customization, which reads the visibility getters, then
            // repaints the grid.
            base.CustomizeColumns();
            ultraGrid.Refresh();
        }

        /// <summary>
        /// Initialize row-level things
        /// </summary>
        private void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs for each row the grid initializes, including rows added later by the model
            // event handlers.
            GridHelper.SetNonActiveCellForeColor(e.Row);
        }

        /// <summary>
        /// This callback is called when a new monitoring point has been created.
        /// </summary>
        private void HandleMonitoringPointAdded(object sender, EntityEventArgs e)
        {
            // The new point must already be in the collection. Events for other entities, or for
            // points not found there, are ignored.
            var monitoringPoint = monitoringPointsCollection.MonitoringPoints.FirstOrDefault(p => p.SerialNumber == e.EntitySerialNumber);
            if (monitoringPoint == null)
                return;

            // A row is added only if none exists yet for that serial number, so repeated Added
            // events do not break the primary key.
            if (dataTable.Rows.Find(monitoringPoint.SerialNumber) == null)
            {
                AddMonitoringPointToContentTable(monitoringPoint);
            }
        }

        /// <summary>
        /// This callback is called when a monitoring point is edited.
        /// </summary>
        private void HandleMonitoringPointEdited(object sender, EntityEventArgs e)
        {
            // The row is rewritten in place through CreateRow, and the columns are refreshed
            // afterwards. When there is no row for the point, only the refresh happens.
            var monitoringPoint = monitoringPointsCollection.MonitoringPoints.FirstOrDefault(p => p.SerialNumber == e.EntitySerialNumber);
            if (monitoringPoint != null)
            {
                var dataRow = dataTable.Rows.Find(monitoringPoint.SerialNumber);
                if (dataRow != null)
                {
                    CreateRow(ref dataRow, monitoringPoint);
                }
                RefreshColumns();
            }

            // This check runs for every edit event: if the edited entity is the spreadsheet
            // settings object, the settings are fetched again and the columns are refreshed to
            // show the new visibility.
            if (((Project)e.Project).Concordance.Lookup(e.EntitySerialNumber) is IMonitoringPointsSpreadsheetSettings)
            {
                monitoringPointsSpreadsheetSettings = monitoringSettingsService.FindOrCreateMonitoringPointsSpreadsheetSettings(project);
                
                RefreshColumns();
            }
        }

        
        /// <summary>
        /// This callback is called when a monitoring point will be deleted.
        /// </summary>
        private void HandleMonitoringPointDeleted(object sender, EntityEventArgs e)
        {
            // Subscribed to EntityDeleting, so it runs while the point is still in the collection
            // and can be looked up there.
            var monitoringPoint = monitoringPointsCollection.MonitoringPoints.FirstOrDefault(p => p.SerialNumber == e.EntitySerialNumber);
            if (monitoringPoint == null) 
                return;
        
            dataTable.Rows.Remove(dataTable.Rows.Find(monitoringPoint.SerialNumber));
        }

        /// <summary>
        /// This method is called when a cell is selected.
        /// </summary>
        /// <param name="sender">The sender in this scenario is the Monitoring Points Spreadsheet grid.</param>
        /// <param name="e"><see cref="AfterSelectChangeEventArgs"/></param>
        private void AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Only row selection is synchronized. Changes to cell or column selection are ignored.
            if (e.Type != typeof(UltraGridRow))
            {
                return;
            }

            var alg = GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // The flag stays set until the global selection has been written, so OnSelectionEdited
            // ignores the event this causes.
            m_SuppressSelectionEvent = true;

            if ((Control.ModifierKeys != Keys.Shift) && (Control.ModifierKeys != Keys.Control))
            {
                // Without Shift or Ctrl the grid selection replaces the global selection
                alg.Clear();
            }
            // The list starts as the serial numbers already in the global selection. Without Shift
            // or Ctrl, the Clear above has already emptied it.
            var lst = new ArrayList();                                              // tmp list generated from global selection
            foreach (ISnapIn obj in alg)
            {
                lst.Add(((IUnique)obj).SerialNumber);   // add all the current items in the list
            }

            // Each grid row adds its serial when selected and removes it when not; items that are
            // not grid rows keep their place. Example: global {5, 9}, grid rows 5 and 7, the user
            // Ctrl-selects 7 while 5 is not selected: 5 is removed and 7 added, giving {9, 7}.
            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                var serialNumber = SerialFromRow(row);
                if (ultraGrid.Selected.Rows.Contains(row))
                {
                    if (!lst.Contains(serialNumber))
                    {
                        lst.Add(serialNumber);
                    }
                }
                else
                {
                    if (lst.Contains(serialNumber))
                    {
                        lst.Remove(serialNumber);
                    }
                }
            }

            //this will update selection from the user triggered row select changed event
            alg.Set(lst, true);
            // Clears the flag, so selection changes made elsewhere sync into the grid again.
            m_SuppressSelectionEvent = false;
        }

        /// <summary>
        /// Runs the selection command for the double clicked row.
        /// </summary>
        private void SelectandScroll(object sender, DoubleClickRowEventArgs e)
        {
            // The command runs only when something is globally selected and the grid's active row
            // is itself selected. A double click on an unselected row does nothing.
            if (GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Count > 0)
            {
                if (ultraGrid.ActiveRow != null)
                { // if the selection is inside the grid - so we know the active row is a grid selection
                    if (ultraGrid.ActiveRow.Selected)
                    {
                        // The command is run by name with an empty argument array, and it acts on
                        // the current global selection.
                        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("SelectMonitoringObjectInteractiveCmd", new object[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Before column sorting.
        /// </summary>
        private void BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // Saves the visible index of the top row before a sort, so AfterSortChange can scroll
            // back to the same position.
            if (ultraGrid.ActiveRowScrollRegion.FirstRow != null)
            {
                rowVisibleIndex = ultraGrid.ActiveRowScrollRegion.FirstRow.VisibleIndex;
            }
        }

        /// <summary>
        /// After column sorting.
        /// </summary>
        private void AfterSortChange(object sender, BandEventArgs e)
        {
            // When rows are selected, the first selected row is scrolled into view. Otherwise the
            // row at the saved index, or row 0 when no index was saved, is scrolled into view.
            if (ultraGrid.Rows.Count > 0)
            {
                // There is no selection we scroll to the first line.
                if (ultraGrid.Selected.Rows.Count == 0)
                {
                    // Bring the position kept where the sort was before.
                    if (rowVisibleIndex >= 0)
                    {
                        ultraGrid.ActiveRowScrollRegion.ScrollRowIntoView(ultraGrid.Rows[rowVisibleIndex]);
                    }
                    else // Bring the first line display.
                    {
                        if (ultraGrid.Rows.Count > 0)
                        {
                            ultraGrid.ActiveRowScrollRegion.ScrollRowIntoView(ultraGrid.Rows[0]);
                        }
                    }
                }
                else
                {
                    ultraGrid.ActiveRowScrollRegion.ScrollRowIntoView(ultraGrid.Selected.Rows[0]);
                }
            }
        }

        /// <summary>
        /// To catch the call of this view when it comes on.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        { //GestureDispatcher stuff
            base.OnEnter(e);

            // A new policy is created on each enter, and its three handlers are pushed onto the
            // gesture dispatcher. OnLeave removes these same three handlers.
            selectWithMousePolicy = new SelectWithMousePolicy(Server.TheServer.ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);

            GestureDispatcher.PushActiveShowCursorHandler(selectWithMousePolicy.ShowCursorHandler);
            GestureDispatcher.PushActiveMouseDownHandler(selectWithMousePolicy.MouseDownInView);
            GestureDispatcher.PushActiveMouseUpHandler(selectWithMousePolicy.MouseUpInView);

            // Redisplays the cursor after the push, so the new show-cursor handler applies at
            // once.
            GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// To catch the departure from the view when it is about to go off.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        { //GestureDispatcher stuff
            // The three handlers pushed in OnEnter are removed here. The finally block disposes
            // the policy and clears the field even when the base OnLeave or a removal throws.
            try
            {
                base.OnLeave(e);
                GestureDispatcher.RedisplayCursor();
                GestureDispatcher.RemoveActiveMouseUpHandler(selectWithMousePolicy.MouseUpInView);
                GestureDispatcher.RemoveActiveShowCursorHandler(selectWithMousePolicy.ShowCursorHandler);
                GestureDispatcher.RemoveActiveMouseDownHandler(selectWithMousePolicy.MouseDownInView);
            }// try to
            finally
            {
                selectWithMousePolicy.Dispose();
                selectWithMousePolicy = null;
            }//end finally
        }

        private void HandleBeforeDropDownDropDown_DisplacementSeveritiesMax(object sender, BeforeRowFilterDropDownEventArgs e)
        {
            // For every column other than severity, all filter values are removed, so their
            // drop-downs list nothing.
            if (!(e.Column.Key == ColumnNames.DisplacementSeveritiesMax))
            {
                e.ValueList.ValueListItems.Clear();
                return;
            }


            // Only the localized blanks entry, the three severity labels and the undefined marker
            // are kept. Any other value the grid generated for this column is dropped, and the
            // kept items are added back in their original order.
            var valueItems = new ArrayList();
            foreach (ValueListItem item in e.ValueList.ValueListItems)
            {
                var itemText = item.DataValue.ToString();
                if (itemText == Resources.Customizer.GetCustomizedString("(Blanks)") ||
                    itemText == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_OK ||
                    itemText == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Warning ||
                    itemText == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Alarm ||
                    itemText == BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue)
                {
                    valueItems.Add(item);
                }
            }

            e.ValueList.ValueListItems.Clear();

            foreach (ValueListItem item in valueItems)
            {
                e.ValueList.ValueListItems.Add(item);
            }
        }
        /// <summary>
        /// No view state is provided; null is returned for every call.
        /// </summary>
        public override IViewState GetViewState()
        {
            return null;
        }

        #region Grid content visibility

        /// <summary>
        /// Each getter and setter pair below is passed to SetColumn. Each one reads or writes a
        /// single visibility flag on the current settings object.
        /// </summary>
        private void SetIsVisibleParentPointId(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleParentPointId = value;
        }

        private bool GetIsVisibleParentPointId()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleParentPointId;
        }

        private void SetIsVisibleDisplacementSeveritiesMax(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementSeveritiesMax = value;
        }

        private bool GetIsVisibleDisplacementSeveritiesMax()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementSeveritiesMax;
        }

        private void SetIsVisibleDisplacementDelta2D(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDelta2D = value;
        }

        private bool GetIsVisibleDisplacementDelta2D()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDelta2D;
        }

        private void SetIsVisibleDisplacementDelta3D(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDelta3D = value;
        }

        private bool GetIsVisibleDisplacementDelta3D()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDelta3D;
        }

        private void SetIsVisibleDisplacementDeltaEasting(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaEasting = value;
        }

        private bool GetIsVisibleDisplacementDeltaEasting()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaEasting;
        }

        private void SetIsVisibleDisplacementDeltaElevation(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaElevation = value;
        }

        private bool GetIsVisibleDisplacementDeltaElevation()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaElevation;
        }

        private void SetIsVisibleDisplacementDeltaNorthing(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaNorthing = value;
        }

        private bool GetIsVisibleDisplacementDeltaNorthing()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleDisplacementDeltaNorthing;
        }

        private void SetIsVisibleThresholds2DYellow(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholds2DYellow = value;
        }

        private bool GetIsVisibleThresholds2DYellow()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholds2DYellow;
        }

        private void SetIsVisibleThresholds2DRed(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholds2DRed = value;
        }

        private bool GetIsVisibleThresholds2DRed()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholds2DRed;
        }

        private void SetIsVisibleThresholds3DYellow(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholds3DYellow = value;
        }

        private bool GetIsVisibleThresholds3DYellow()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholds3DYellow;
        }

        private void SetIsVisibleThresholds3DRed(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholds3DRed = value;
        }

        private bool GetIsVisibleThresholds3DRed()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholds3DRed;
        }

        private void SetIsVisibleThresholdsElevationYellow(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholdsElevationYellow = value;
        }

        private bool GetIsVisibleThresholdsElevationYellow()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholdsElevationYellow;
        }

        private void SetIsVisibleThresholdsElevationRed(bool value)
        {
            monitoringPointsSpreadsheetSettings.IsVisibleThresholdsElevationRed = value;
        }

        private bool GetIsVisibleThresholdsElevationRed()
        {
            return monitoringPointsSpreadsheetSettings.IsVisibleThresholdsElevationRed;
        }

        #endregion Grid content visibility

        /// <summary>
        /// Shared keys for both the DataTable columns and the grid columns; the strings must match
        /// between the two. They are dotted model paths except the serial number key.
        /// </summary>
        internal static class ColumnNames
        {
            public const string SerialNumber = "Serial";
            public const string ParentPointPointId = "ParentPoint.PointID";
            public const string DisplacementSeveritiesMax = "Displacement.Severities.Max";
            public const string DisplacementDelta2D = "Displacement.Delta2D";
            public const string DisplacementDelta3D = "Displacement.Delta3D";
            public const string DisplacementDeltaEasting = "Displacement.DeltaEasting";
            public const string DisplacementDeltaElevation = "Displacement.DeltaElevation";
            public const string DisplacementDeltaNorthing = "Displacement.DeltaNorthing";
            public const string Thresholds2DYellow = "Thresholds._2D.Yellow";
            public const string Thresholds2DRed = "Thresholds._2D.Red";
            public const string Thresholds3DYellow = "Thresholds._3D.Yellow";
            public const string Thresholds3DRed = "Thresholds._3D.Red";
            public const string ThresholdsElevationYellow = "Thresholds.Elevation.Yellow";
            public const string ThresholdsElevationRed = "Thresholds.Elevation.Red";
        }
    }
}
