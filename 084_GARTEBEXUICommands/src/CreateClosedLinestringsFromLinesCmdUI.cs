/*
 * Hosts the panel for a command that builds closed linestrings from lines. It holds search inputs
 * and a grid of candidate partitions, and draws each partition as a coloured preview polygon in
 * the world view. The view model is attached through BindTo, and grid events then drive
 * UpdatePreview. UpdatePreview records the highlighted rows in _lockedPartitionIndices and
 * re-registers DrawPreviewPolygons, which reads that set to pick colours. _hasPartitionEdits
 * records grid edits made since the last preview, so that Preview or Close can warn before
 * discarding them. _suspendPreviewUpdate stops redraws while a header checkbox changes many rows
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinExplorerBar;

using GARTEBEX.ViewModel.CreateClosedLinestringsFromLines.TargetExtraction;

using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Serialization;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Data.SDE;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.AutoBinder;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using DistanceEdit = Brimeto.Vce.UI.Controls.DistanceEdit;
using Label = System.Windows.Forms.Label;
using NumericEdit = Brimeto.Vce.UI.Controls.NumericEdit;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using ViewModelBase = Brimeto.Sdk.UI.ViewModelBase;

namespace GARTEBEX.UI.Commands
{
    #region Definition

    /// <summary>
    /// Implements IAutoBind, so the auto-binder can pair this panel's controls with the view
    /// model's properties.
    /// </summary>
    public class CreateClosedLinestringsFromLinesCmdUI : CommandUI, IAutoBind<CreateClosedLinestringsFromLinesViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Created in the constructor with this panel as its target; BindTo and BindableControls
        /// delegate to it.
        /// </summary>
        private AutoBinderBase<CreateClosedLinestringsFromLinesCmdUI, CreateClosedLinestringsFromLinesViewModel> _autoBinder;
        /// <summary>
        /// Taken from the current project and may be null; UpdatePreview and ClearPreviewGraphics
        /// then do nothing.
        /// </summary>
        private readonly Brimeto.Vce.Core.Components.Project _project;
        /// <summary>
        /// Row indices highlighted at the last UpdatePreview; DrawPreviewPolygons paints these red.
        /// It stays null until the first redraw, and the drawing code reads null as an empty set.
        /// </summary>
        private HashSet<int> _lockedPartitionIndices;
        /// <summary>
        /// Set by a grid value change while partitions exist and cleared when a preview completes;
        /// while set, Preview and Close ask before discarding the edits.
        /// </summary>
        private bool _hasPartitionEdits;
        /// <summary>
        /// True only between the before and after events of a multi-checkbox change, and blocks
        /// UpdatePreview during that span.
        /// </summary>
        private bool _suspendPreviewUpdate;
        private CreateClosedLinestringsFromLinesViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private UltraExplorerBar MainExplorerBar;
        private UltraExplorerBarContainerControl SelectMethodGroupContainer;
        private UltraExplorerBarContainerControl OptionsGroupContainer;
        private StatusProvider _statusProvider;
        private LayerVisibilityProvider _layerVisibilityProvider;
        private Label LayerLbl;
        private Brimeto.Vce.UI.Controls.Layer SearchLayer;
        private Label SearchLabel;
        private Brimeto.Vce.UI.Controls.MemberSelection SelectButton;
        private Label SearchDistLbl;
        private DistanceEdit SearchDistTxt;
        private Label AreaLbl;
        private NumericEdit AreaTxt;
        private System.Windows.Forms.Button PreviewOptionsBtn;
        private DataGridViewMultipleCheckBoxCellsChanged PartitionsListCtrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn PolygonCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LinesColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckedColumn;
        private System.Windows.Forms.CheckBox PreviewOnlySelectedCheckCtrl;

        #endregion Private Fields

        #region Constructors

        public CreateClosedLinestringsFromLinesCmdUI(ICommand command) : base(command)
        {
            _autoBinder = new AutoBinderBase<CreateClosedLinestringsFromLinesCmdUI, CreateClosedLinestringsFromLinesViewModel>(this);
            // The null-conditional leaves _project null when no project is open.
            _project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            // Must run before the following lines, which use controls created here.
            InitializeComponent();

            SelectButton.ButtonContextMenu = new SelectionContextMenuHandler
                                             {
                                                 ExcludedCommands = "UICommands:GARTEBEX.UI.CreateClosedLinestringsFromLines.Target, UICommands:CYRAREX.Add, UICommands:CYRAREX.Edit"
                                             };
            // The preview and edit state starts empty and becomes meaningful once a view model is
            // bound.
            _lockedPartitionIndices = null;
            _hasPartitionEdits = false;
            _suspendPreviewUpdate = false;
            SelectButton.LockedCoordinateSystem = ((Brimeto.Vce.Core.Components.WorldView)_project?.GetMemberContainer(global::Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldViewMemberContainer)).CoordinateSystemDefinition;
            PartitionsListCtrl.AutoGenerateColumns = false;
            // Runs now so the area field has the project's decimals before the first display;
            // settings changes rerun it.
            UpdateAreaDisplayFormat();
            // These two handlers bracket a header checkbox toggle: redraws are suspended before
            // it, and one redraw follows it.
            PartitionsListCtrl.BeforeMultipleCheckBoxesStateChanged += PartitionsGridLinesColumnHeaderBeforeCheckBoxStateChange;
            PartitionsListCtrl.AfterMultipleCheckBoxesStateChanged += PartitionsGridLinesColumnHeaderAfterCheckBoxStateChange;
        }

        #endregion Constructors

        #region Event Overrides

        /// <summary>
        /// Subscriptions are made on load; Dispose removes them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UIEvents.ProjectSettingsChanged += UIEventsProjectSettingsChanged;
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.ViewActivated += MainWindowViewActivated;
        }

        /// <summary>
        /// The unsubscriptions and graphics removal run whether or not disposing is true. Without
        /// them the project would keep calling the draw callback after the panel is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();

                if (ViewModel != null)
                {
                    ViewModel.Dispose();
                }
            }
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.ViewActivated -= MainWindowViewActivated;
            UIEvents.ProjectSettingsChanged -= UIEventsProjectSettingsChanged;

            ClearPreviewGraphics();
            base.Dispose(disposing);
        }

        #endregion Event Overrides

        #region View Model
        public CreateClosedLinestringsFromLinesViewModel ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = value; }
        }

        /// <summary>
        /// Wires the view model before auto-binding: it sets the entity filter, renames the
        /// buttons, and appends the discard-warning checks and the progress reporter to any
        /// delegates already present. Apply starts disabled. The completion hook is attached after
        /// binding.
        /// </summary>
        public void BindTo(CreateClosedLinestringsFromLinesViewModel viewModel, global::Brimeto.Vce.Interfaces.Client.IProject project)
        {
            SelectButton.IsEntityValidCallback = viewModel.IsValidEntity;
            Ok.Name = "Apply";
            Cancel.Name = "Close";

            viewModel.CanExecuteCloseFunction = viewModel.CanExecuteCloseFunction + CanRunCloseFunctionWithDiscardWarning;
            viewModel.CanExecutePreviewFunction = viewModel.CanExecutePreviewFunction + CanRunPreviewFunctionWithDiscardWarning;
            viewModel.ProgressAction = viewModel.ProgressAction + ProgressBarDisplayAndReporting;
            viewModel.ApplyCommand.Enabled = false;
            _autoBinder.BindTo(viewModel, project);
            viewModel.PreviewCommand.ExecutionCompleted += PreviewCommandExecutionCompleted;
        }

        /// <summary>
        /// Enumerates this panel's controls so the auto-binder can match them.
        /// </summary>
        public IEnumerable<Control> BindableControls => _autoBinder.GetControlEnumerable(this);
        #endregion

        #region Event Regsitrations

        public StatusProvider StatusProvider => _statusProvider;

        internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs sender)
        {
        }

        #endregion Event Regsitrations

        #region Private Event Regsitrations

        /// <summary>
        /// Redraws the preview when another view is activated.
        /// </summary>
        private void MainWindowViewActivated(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void UIEventsProjectSettingsChanged(object sender, Brimeto.Sdk.UI.UIEventArgs e)
        {
            UpdateAreaDisplayFormat();
        }

        /// <summary>
        /// Collapsing is cancelled unless the group shows an expansion indicator; both groups set
        /// it to False, so neither can be collapsed.
        /// </summary>
        private void GroupCollapsed(object sender, CancelableGroupEventArgs e)
        {
            e.Cancel = e.Group.Settings.ShowExpansionIndicator != global::Infragistics.Win.DefaultableBoolean.True;
        }

        private void PartitionsGridLinesColumnHeaderBeforeCheckBoxStateChange(object sender, EventArgs e)
        {
            BeforePartitionsGridCheckBoxStateChange();
        }

        private void PartitionsGridLinesColumnHeaderAfterCheckBoxStateChange(object sender, EventArgs e)
        {
            AfterPartitionsGridCheckBoxStateChange();
            UpdatePreview();
        }

        /// <summary>
        /// While the code cell is being edited, the panel's cancel button is cleared so Escape does
        /// not reach Close; CellEndEdit restores it.
        /// </summary>
        private void PartitionsGridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == PolygonCodeColumn.Index)
            {
                CancelButton = null;
            }
        }

        private void PartitionsGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CancelButton = Cancel;
        }

        /// <summary>
        /// Commits a checkbox click at once, so CellValueChanged fires on the click rather than
        /// when the cell loses focus. The same handler is also wired to content double-click.
        /// </summary>
        private void PartitionsGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == CheckedColumn.Index)
            {
                PartitionsListCtrl.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Double-clicking the lines column pans to that row's partition.
        /// </summary>
        private void PartitionsGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == LinesColumn.Index)
            {
                if (ViewModel != null)
                    PanToPartition(e.RowIndex);
            }
        }

        /// <summary>
        /// Edits made while the partition list is empty do not count as discardable changes.
        /// </summary>
        private void PartitionsGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            if (ViewModel.PartitionsList.Count > 0)
            {
                _hasPartitionEdits = true;
            }
        }

        /// <summary>
        /// Redraws only when the set of highlighted rows differs from the set last drawn. For
        /// example, moving between two cells of row 3 yields {3} both times, so nothing is redrawn.
        /// </summary>
        private void PartitionsGridCurrentCellChanged(object sender, EventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var newHighlights = GetHighlightedPartitionIndices();
            if (_lockedPartitionIndices == null || !_lockedPartitionIndices.SetEquals(newHighlights))
            {
                UpdatePreview();
            }

            // Pans automatically only when exactly one row is highlighted.
            if (ViewModel.AutomaticPan && newHighlights.Count == 1)
            {
                var curCell = PartitionsListCtrl.CurrentCell;
                // A null current cell passes -1, which PanToPartition ignores.
                PanToPartition(curCell == null ? -1 : curCell.RowIndex);
            }
        }

        private void PartitionsGridSorted(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// Only turning the option on pans to the current row; turning it off does nothing here.
        /// </summary>
        private void PartitionsGridOnlyShowPreviewSelectionChanged(object sender, EventArgs e)
        {
            if (PreviewOnlySelectedCheckCtrl.Checked)
            {
                var curCell = PartitionsListCtrl.CurrentCell;
                PanToPartition(curCell == null ? -1 : curCell.RowIndex);
            }
        }

        /// <summary>
        /// A finished preview replaces the partitions, so the edit flag is cleared before the
        /// redraw and before the prompt about unused texts.
        /// </summary>
        private void PreviewCommandExecutionCompleted(object sender, EventArgs e)
        {
            _hasPartitionEdits = false;
            UpdatePreview();
            SelectUnusedTexts();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Copies the decimal count of the project's area display unit into the area field, so
        /// values appear at the project's precision.
        /// </summary>
        private void UpdateAreaDisplayFormat()
        {
            Brimeto.Vce.Units.Area area = _project.Units.Area as Brimeto.Vce.Units.Area;
            Brimeto.Vce.Units.AreaUnit displayUnit = area.Find(area.DisplayType) as Brimeto.Vce.Units.AreaUnit;
            AreaTxt.ShowTrailingZeros = true;
            AreaTxt.InputType = NumericType.Number;
            AreaTxt.NumberOfDecimals = displayUnit.NumberOfDecimals;
        }

        /// <summary>
        /// Collects the row index of each selected cell; the set removes duplicates, so two cells
        /// in one row count once, and no selection gives an empty set.
        /// </summary>
        private HashSet<int> GetHighlightedPartitionIndices()
        {
            return new HashSet<int>(PartitionsListCtrl.SelectedCells.Cast<DataGridViewCell>().Select(x => x.RowIndex));
        }

        private void BeforePartitionsGridCheckBoxStateChange()
        {
            _suspendPreviewUpdate = true;
        }


        private void AfterPartitionsGridCheckBoxStateChange()
        {
            _suspendPreviewUpdate = false;
        }
        /// <summary>
        /// Pans the view to the centroid of the partition boundary. A negative or out-of-range
        /// index is ignored; the area and the third output of Area are discarded.
        /// </summary>
        private void PanToPartition(int rowIndex)
        {
            if (0 <= rowIndex)
            {
                if (rowIndex >= ViewModel.PartitionsList.Count)
                {
                    return;
                }

                ViewModel.PartitionsList[rowIndex].Boundary.Area(out var area, out Point3D centroid, out var _);

                // The centroid is substituted into the pan command template and run through the
                // command processor.
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("PanTo WCS ({0}, {1})", new object[] { centroid });
            }
        }

        /// <summary>
        /// When the view model reports text entities, asks whether to select them. On Yes they
        /// replace the global selection; with none, or on No, nothing changes.
        /// </summary>
        private void SelectUnusedTexts()
        {
            if (ViewModel.MultipleTextEntities.Count == 0)
            {
                return;
            }

            string msg = string.Format(StrongTypedStringTable.CreateClosedLinestringsFromLines_ConfirmSelectUnusedTexts, ViewModel.MultipleTextEntities.Count);
            if (VceMessageBox.ShowWarningYesNo(null, msg, Command.Caption, true) == DialogResult.No)
            {
                return;
            }

            Brimeto.Vce.Core.GlobalSelection.Items(_project).Set(ViewModel.MultipleTextEntities, true);
        }

        /// <summary>
        /// Draws every partition in the list as a filled polygon. Rows highlighted at the last
        /// UpdatePreview are red, other checked rows blue, and the rest gray. For example, index 2
        /// unchecked but highlighted is red; index 4 checked and not highlighted is blue.
        /// </summary>
        private void DrawPreviewPolygons(Brimeto.Vce.Graphics.IBagControl bag, IRenderingFilter filt, IBlockRenderingContext ctx)
        {
            if (ViewModel == null)
            {
                return;
            }

            var activePreviews = _lockedPartitionIndices;
            if (activePreviews == null)
            {
                activePreviews = new HashSet<int>();
            }

            IModel3DCompSettings m3dSettings = Model3DCompSettings.ProvideSettingsObject(_project);
            var selectColor = System.Drawing.Color.Red;
            int selectColorArgb = selectColor.ToArgb();
            var activeColor = System.Drawing.Color.Blue;
            int activeColorArgb = activeColor.ToArgb();
            var inactiveColor = System.Drawing.Color.Gray;
            int inactiveColorArgb = inactiveColor.ToArgb();
            for (int i = 0; i < ViewModel.PartitionsList.Count; i++)
            {
                var p = ViewModel.PartitionsList[i];
                // Linearizes a clone rather than the stored boundary, using the project's
                // horizontal and vertical proximity tolerances and its maximum segment length.
                var polySeg = p.Boundary.Clone() as PolySeg;
                var color = activePreviews.Contains(i) ? selectColorArgb : p.Checked ? activeColorArgb : inactiveColorArgb;
                var linearized = polySeg.Linearize(true, m3dSettings.HorzProximityTolerance, m3dSettings.VertProximityTolerance, m3dSettings.MaximumSegmentLength, 0, null, false, 0).ToPoint3DArray();
                bag.Polygon(global::Brimeto.Vce.Graphics.FillStyle.FillAndOutline, color, color, linearized, linearized.Length, 26, 0, 0, 0);
            }
        }

        /// <summary>
        /// Builds the two groups: search inputs, then the partition grid and the preview option.
        /// The grid columns bind by property name to PolygonCode, LineStation and Checked. Only the
        /// lines column is read-only, and the grid events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateClosedLinestringsFromLinesCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup selectMethodGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup optionsGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.SelectMethodGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.PreviewOptionsBtn = new System.Windows.Forms.Button();
            this.AreaTxt = new NumericEdit();
            this.AreaLbl = new Label();
            this.SearchDistTxt = new DistanceEdit();
            this.SearchDistLbl = new Label();
            this.SelectButton = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.SearchLabel = new Label();
            this.SearchLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.LayerLbl = new Label();
            this.OptionsGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.PartitionsListCtrl = new DataGridViewMultipleCheckBoxCellsChanged();
            this.PolygonCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PreviewOnlySelectedCheckCtrl = new System.Windows.Forms.CheckBox();
            this._layerVisibilityProvider = new LayerVisibilityProvider(this.components);
            this._statusProvider = new StatusProvider(this.components);
            this.MainExplorerBar = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            this.SelectMethodGroupContainer.SuspendLayout();
            this.OptionsGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionsListCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainExplorerBar)).BeginInit();
            this.MainExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            // 
            // SelectMethodGroupContainer
            // 
            this.SelectMethodGroupContainer.Controls.Add(this.PreviewOptionsBtn);
            this.SelectMethodGroupContainer.Controls.Add(this.AreaTxt);
            this.SelectMethodGroupContainer.Controls.Add(this.AreaLbl);
            this.SelectMethodGroupContainer.Controls.Add(this.SearchDistTxt);
            this.SelectMethodGroupContainer.Controls.Add(this.SearchDistLbl);
            this.SelectMethodGroupContainer.Controls.Add(this.SelectButton);
            this.SelectMethodGroupContainer.Controls.Add(this.SearchLabel);
            this.SelectMethodGroupContainer.Controls.Add(this.SearchLayer);
            this.SelectMethodGroupContainer.Controls.Add(this.LayerLbl);
            resources.ApplyResources(this.SelectMethodGroupContainer, "SelectMethodGroupContainer");
            this.SelectMethodGroupContainer.Name = "SelectMethodGroupContainer";
            // 
            // PreviewOptionsBtn
            // 
            resources.ApplyResources(this.PreviewOptionsBtn, "PreviewOptionsBtn");
            this.PreviewOptionsBtn.Name = "PreviewOptionsBtn";
            this.PreviewOptionsBtn.UseVisualStyleBackColor = true;
            // 
            // AreaTxt
            // 
            this.AreaTxt.AllowEmptyString = true;
            this.AreaTxt.AlternateText = "";
            this.AreaTxt.AlternateValue = Double.MaxValue;
            resources.ApplyResources(this.AreaTxt, "AreaTxt");
            this.AreaTxt.InputMethod = global::Brimeto.Sdk.UI.InputMethod.MeasuredInputNumeric;
            this.AreaTxt.MaxValue = Double.MaxValue;
            this.AreaTxt.MinValue = 0D;
            this.AreaTxt.Name = "AreaTxt";
            this.AreaTxt.NumberOfDecimals = 2;
            this.AreaTxt.ShowAlternateText = false;
            this.AreaTxt.ShowTrailingZeros = true;
            this.AreaTxt.StatusProvider = this._statusProvider;
            this.AreaTxt.StatusWarningMessage = "";
            this.AreaTxt.UseEqualToComparision = true;
            // 
            // AreaLbl
            // 
            resources.ApplyResources(this.AreaLbl, "AreaLbl");
            this.AreaLbl.BackColor = System.Drawing.Color.Transparent;
            this.AreaLbl.Name = "AreaLbl";
            // 
            // SearchDistTxt
            // 
            resources.ApplyResources(this.SearchDistTxt, "SearchDistTxt");
            this.SearchDistTxt.BackColor = System.Drawing.Color.Transparent;
            this.SearchDistTxt.CursorStyle = global::Brimeto.Sdk.UI.CursorStyle.PrecisionCrossHair;
            this.SearchDistTxt.DistanceMin = 0D;
            this.SearchDistTxt.Name = "SearchDistTxt";
            this.SearchDistTxt.ShowCircleCursor = false;
            this.SearchDistTxt.StatusProvider = this._statusProvider;
            // 
            // SearchDistLbl
            // 
            resources.ApplyResources(this.SearchDistLbl, "SearchDistLbl");
            this.SearchDistLbl.BackColor = System.Drawing.Color.Transparent;
            this.SearchDistLbl.Name = "SearchDistLbl";
            // 
            // SelectButton
            // 
            resources.ApplyResources(this.SelectButton, "SelectButton");
            this.SelectButton.BackColor = System.Drawing.Color.Transparent;
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.StatusProvider = this._statusProvider;
            // 
            // SearchLabel
            // 
            resources.ApplyResources(this.SearchLabel, "SearchLabel");
            this.SearchLabel.BackColor = System.Drawing.Color.Transparent;
            this.SearchLabel.Name = "SearchLabel";
            // 
            // SearchLayer
            // 
            resources.ApplyResources(this.SearchLayer, "SearchLayer");
            this.SearchLayer.AutoTab = true;
            this.SearchLayer.BackColor = System.Drawing.Color.Transparent;
            this._layerVisibilityProvider.SetLayerVisibilityProvider(this.SearchLayer, this._layerVisibilityProvider);
            this.SearchLayer.Name = "SearchLayer";
            this.SearchLayer.StatusProvider = this._statusProvider;
            this.SearchLayer.UseUndoMarkers = true;
            // 
            // LayerLbl
            // 
            resources.ApplyResources(this.LayerLbl, "LayerLbl");
            this.LayerLbl.BackColor = System.Drawing.Color.Transparent;
            this.LayerLbl.Name = "LayerLbl";
            // 
            // OptionsGroupContainer
            // 
            this.OptionsGroupContainer.Controls.Add(this.PreviewOnlySelectedCheckCtrl);
            this.OptionsGroupContainer.Controls.Add(this.PartitionsListCtrl);
            resources.ApplyResources(this.OptionsGroupContainer, "OptionsGroupContainer");
            this.OptionsGroupContainer.Name = "OptionsGroupContainer";
            // 
            // PreviewOnlySelectedCheckCtrl
            // 
            resources.ApplyResources(this.PreviewOnlySelectedCheckCtrl, "PreviewOnlySelectedCheckCtrl");
            this.PreviewOnlySelectedCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.PreviewOnlySelectedCheckCtrl.Name = "PreviewOnlySelectedCheckCtrl";
            this.PreviewOnlySelectedCheckCtrl.UseVisualStyleBackColor = false;
            this.PreviewOnlySelectedCheckCtrl.CheckedChanged += new System.EventHandler(this.PartitionsGridOnlyShowPreviewSelectionChanged);
            // 
            // PartitionsGrid
            // 
            this.PartitionsListCtrl.AllowUserToAddRows = false;
            this.PartitionsListCtrl.AllowUserToDeleteRows = false;
            this.PartitionsListCtrl.AllowUserToResizeRows = false;
            this.PartitionsListCtrl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.PartitionsListCtrl.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            resources.ApplyResources(this.PartitionsListCtrl, "PartitionsGrid");
            this.PartitionsListCtrl.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.PartitionsListCtrl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PolygonCodeColumn,
            this.LinesColumn,
            this.CheckedColumn});
            this.PartitionsListCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PartitionsListCtrl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.PartitionsListCtrl.Name = "PartitionsGrid";
            this.PartitionsListCtrl.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.PartitionsListCtrl.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.PartitionsGridCellBeginEdit);
            this.PartitionsListCtrl.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartitionsGridCellContentClick);
            this.PartitionsListCtrl.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartitionsGridCellContentClick);
            this.PartitionsListCtrl.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartitionsGridCellDoubleClick);
            this.PartitionsListCtrl.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartitionsGridCellEndEdit);
            this.PartitionsListCtrl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartitionsGridCellValueChanged);
            this.PartitionsListCtrl.CurrentCellChanged += new System.EventHandler(this.PartitionsGridCurrentCellChanged);
            this.PartitionsListCtrl.Sorted += new System.EventHandler(this.PartitionsGridSorted);
            // 
            // PolygonCodeColumn
            // 
            this.PolygonCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PolygonCodeColumn.DataPropertyName = "PolygonCode";
            this.PolygonCodeColumn.FillWeight = 80F;
            resources.ApplyResources(this.PolygonCodeColumn, "PolygonCodeColumn");
            this.PolygonCodeColumn.Name = "PolygonCodeColumn";
            // 
            // LinesColumn
            // 
            this.LinesColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LinesColumn.DataPropertyName = "LineStation";
            this.LinesColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LinesColumn.FillWeight = 80F;
            resources.ApplyResources(this.LinesColumn, "LinesColumn");
            this.LinesColumn.Name = "LinesColumn";
            this.LinesColumn.ReadOnly = true;
            // 
            // CheckedColumn
            // 
            this.CheckedColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CheckedColumn.DataPropertyName = "Checked";
            this.CheckedColumn.FalseValue = false;
            resources.ApplyResources(this.CheckedColumn, "CheckedColumn");
            this.CheckedColumn.Name = "CheckedColumn";
            this.CheckedColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CheckedColumn.TrueValue = true;
            // 
            // MainExplorerBar
            // 
            this.MainExplorerBar.AcceptsFocus = global::Infragistics.Win.DefaultableBoolean.False;
            this.MainExplorerBar.AnimationEnabled = false;
            this.MainExplorerBar.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.None;
            this.MainExplorerBar.Controls.Add(this.SelectMethodGroupContainer);
            this.MainExplorerBar.Controls.Add(this.OptionsGroupContainer);
            resources.ApplyResources(this.MainExplorerBar, "MainExplorerBar");
            selectMethodGroup.Container = this.SelectMethodGroupContainer;
            selectMethodGroup.Key = "SelectMethodGroup";
            selectMethodGroup.Settings.ContainerHeight = 285;
            selectMethodGroup.Settings.ShowExpansionIndicator = global::Infragistics.Win.DefaultableBoolean.False;
            selectMethodGroup.Settings.Style = global::Infragistics.Win.UltraWinExplorerBar.GroupStyle.FloatingOutlookGreen;
            resources.ApplyResources(selectMethodGroup, "SelectMethodGroup");
            ((global::Infragistics.Shared.SubObjectBase)(selectMethodGroup)).ForceApplyResources = "";
            optionsGroup.Container = this.OptionsGroupContainer;
            optionsGroup.Settings.ContainerHeight = 285;
            optionsGroup.Settings.ShowExpansionIndicator = global::Infragistics.Win.DefaultableBoolean.False;
            optionsGroup.Settings.Style = global::Infragistics.Win.UltraWinExplorerBar.GroupStyle.FloatingOutlookGreen;
            resources.ApplyResources(optionsGroup, "OptionsGroup");
            ((global::Infragistics.Shared.SubObjectBase)(optionsGroup)).ForceApplyResources = "";
            this.MainExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            selectMethodGroup,
            optionsGroup});
            this.MainExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.MainExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.MainExplorerBar.GroupSpacing = 10;
            this.MainExplorerBar.Margins.Bottom = 10;
            this.MainExplorerBar.Margins.Left = 10;
            this.MainExplorerBar.Margins.Right = 10;
            this.MainExplorerBar.Margins.Top = 10;
            this.MainExplorerBar.Name = "MainExplorerBar";
            this.MainExplorerBar.SettingsKey = "UltraExplorerBar1";
            this.MainExplorerBar.ShowDefaultContextMenu = false;
            this.MainExplorerBar.TabStop = false;
            this.MainExplorerBar.UseLargeGroupHeaderImages = global::Infragistics.Win.DefaultableBoolean.False;
            this.MainExplorerBar.GroupCollapsing += new global::Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.GroupCollapsed);
            // 
            // CreateClosedLinestringsFromLinesCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.MainExplorerBar);
            this.Name = "CreateClosedLinestringsFromLinesCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.MainExplorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainExplorerBar)).EndInit();
            this.MainExplorerBar.ResumeLayout(false);
            this.SelectMethodGroupContainer.ResumeLayout(false);
            this.SelectMethodGroupContainer.PerformLayout();
            this.OptionsGroupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PartitionsListCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns true when there are no unsaved grid edits or the user agrees to lose them; No
        /// returns false.
        /// </summary>
        private bool CanRunPreviewFunctionWithDiscardWarning()
        {
            if (_hasPartitionEdits)
            {
                string msg = StrongTypedStringTable.CreateClosedLinestringsFromLines_ConfirmLostPartitionsByPreview;
                if (VceMessageBox.ShowWarningYesNo(null, msg, Command.Caption, true) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same check as for Preview, but with the close message.
        /// </summary>
        private bool CanRunCloseFunctionWithDiscardWarning()
        {
            if (_hasPartitionEdits)
            {
                string msg = StrongTypedStringTable.CreateClosedLinestringsFromLines_ConfirmLostPartitionsByClose;
                if (VceMessageBox.ShowWarningYesNo(null, msg, Command.Caption, true) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Skipped without a project or while a multi-checkbox change is in progress. Otherwise it
        /// snapshots the highlighted rows for DrawPreviewPolygons, then registers the draw callback
        /// and invalidates the view.
        /// </summary>
        private void UpdatePreview()
        {
            if (_project == null || _suspendPreviewUpdate)
            {
                return;
            }

            _lockedPartitionIndices = GetHighlightedPartitionIndices();
            WorldViewTransientGraphics.Instance(_project).EnsureAddedAndInvalidate(DrawPreviewPolygons, directAccess: true);
        }

        /// <summary>
        /// Removes the same callback that UpdatePreview adds, so the preview disappears with the
        /// panel.
        /// </summary>
        private void ClearPreviewGraphics()
        {
            if (_project == null)
            {
                return;
            }

            WorldViewTransientGraphics.Instance(_project).EnsureRemovedAndInvalidate(DrawPreviewPolygons, directAccess: true);
        }

        /// <summary>
        /// Sets the title only when the message changes. A total of zero shows 0 and avoids
        /// dividing by zero; otherwise progress is 70 times increment over total in integer
        /// arithmetic, so 3 of 10 gives 21.
        /// </summary>
        private void ProgressBarDisplayAndReporting(string msg, int increment, int total)
        {
            if (CYRAREX_ProgressBar.Title != msg)
            {
                CYRAREX_ProgressBar.Title = msg;
            }

            if (total == 0)
            {
                CYRAREX_ProgressBar.SetProgress(0);
            }
            else
            {
                CYRAREX_ProgressBar.SetProgress(70 * increment / total);
            }
        }
        #endregion
    }

    #endregion Definition
}
