/*
 * A WinForms panel for automatic scan registration. The user picks one entity selection in a combo
 * box: its point-cloud stations fill the reference grid, and every other selection that can take a
 * registration becomes a row of the moving grid. Check marks in both grids decide which stations
 * and registration sets go to the owning command's Register when the register button is clicked. A
 * check-mark click also applies to the other rows that were selected at mouse-down. Picking a
 * region in the object selector finds the station that owns the region's selected scan, switches
 * the combo to that selection and scrolls to the matching row. Model edit and add events make the
 * command rebuild its station list, and those handlers are detached around Register and Validate.
 */
namespace Brimeto.Vce.UI.ScanningCommands
{
    using Brimeto.Vce.UI.BaseCommands;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling.Runtime;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinExplorerBar;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Data.Scanning;
    using Brimeto.Vce.GraphicsEngine.Extensions;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.PointCloud;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;
    using ThemeManager = Brimeto.Sdk.UserInterfaces.ThemeManager;

    /// <summary>
    /// Owns two binding lists (reference stations keyed by serial number, moving sets keyed by
    /// registration-set Guid) and keeps them, the grids and the combo in step with the
    /// entitySelection list.
    /// </summary>
    public class AutomaticScanRegistrationCmdUI : ScanningCommandUI
    {
        /// <summary>
        /// These four names must match the column names the grid generates from the bound item
        /// types, because OnLoad looks the columns up by name and dereferences the result straight
        /// away.
        /// </summary>
        private const string SelectionColumnName = "Selection_Text";
        private const string StationNameColumnName = "RegistrationState_Text";
        private const string LevellingColumnName = "Levelling_Text";
        private const string IconColumnName = "Icon_Text";
        /// <summary>
        /// Name given to the unbound image column added in OnLoad; CellContentClick recognises
        /// unlink clicks by this name, not by column index.
        /// </summary>
        private const string UnlinkColumnName = "ColumnUnlink";
        /// <summary>
        /// Keys of the two button appearances created in InitializeComponent; timer_Tick switches
        /// between them.
        /// </summary>
        private const string NormalAppearanceKey = "Normal";
        private const string BlinkAppearanceKey = "Blink";

        /// <summary>
        /// Created with the components container, so it is disposed together with the other
        /// components.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Set by every model event and cleared by the first deferred OnModelEventChanged, so a
        /// burst of events queued before that callback runs produces a single ClearUI.
        /// </summary>
        private bool registrationSearch;
        /// <summary>
        /// Index into entitySelection and into the combo items, which share one order; -1 means no
        /// selection.
        /// </summary>
        private int currentListOfEntitiesIndex;
        /// <summary>
        /// Raised around statusProvider calls so that objectSelectorUnique_ValueChanged returns at
        /// its first check while it is true.
        /// </summary>
        private bool searchInput;
        /// <summary>
        /// Holds the timer, the stylist runtime and the status provider; Dispose releases it only
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AppStylistRuntime appStylistRuntime;
        private StatusProvider statusProvider;
        private UltraExplorerBar ultraExplorerBar;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.DataGridView RegistrationBindingGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRegistration;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.ComboBox ListOfEntities;
        private UltraButton buttonAssistant;
        private System.Windows.Forms.DataGridView MovingBindingGridView;
        private System.Windows.Forms.Label labelReference;
        private System.Windows.Forms.Label labelMoving;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelection;
        private System.Windows.Forms.CheckBox RegistrationCheckbox;
        private SelectEntity ObjectSelector;

        /// <summary>
        /// Stays null when the parameterless constructor is used; ApplyRegistrationMatch and the
        /// unlink branch of the cell click test for that.
        /// </summary>
        public AutomaticScanRegistrationCmd CommandContainer { get; set; }

        /// <summary>
        /// Write-only switch for the red warning label under the register button.
        /// </summary>
        public bool DisplayWarningMessage
        {
            set
            {
                this.labelWarning.Visible = value;
            }
        }

        /// <summary>
        /// Returns null when the index is out of range, for example -1 after UpdateCombo ran on an
        /// empty entitySelection.
        /// </summary>
        public EntitySelection CurrentEntitySelection
        {
            get
            {
                if (this.currentListOfEntitiesIndex < 0 || this.currentListOfEntitiesIndex >= this.entitySelection.Count)
                {
                    return null;
                }

                return this.entitySelection[this.currentListOfEntitiesIndex];
            }
        }

        /// <summary>
        /// Replaced by AddListOfEntities with the caller's list object itself, so later changes the
        /// caller makes to that list are seen here.
        /// </summary>
        private List<EntitySelection> entitySelection = new List<EntitySelection>();
        private List<PointCloudStation> pointCloudStations = new List<PointCloudStation>();
        /// <summary>
        /// Serial numbers of the reference rows that were selected at the last mouse-down in that
        /// grid; the check and unlink clicks apply to this group.
        /// </summary>
        private List<uint> currentSelections = new List<uint>();
        /// <summary>
        /// Registration-set Guids of the moving rows that were selected at the last mouse-down;
        /// used the same way for the moving grid's check column.
        /// </summary>
        private List<Guid> currentRegistrationsSetSelections = new List<Guid>();
        /// <summary>
        /// Data source of the reference grid; row i of the grid is item i of this list, and the
        /// click handlers rely on that.
        /// </summary>
        private AutomaticScanRegistrationListBindingList registrationBindingSource = new AutomaticScanRegistrationListBindingList();
        /// <summary>
        /// Data source of the moving grid, one GroupInfo per registration set other than the chosen
        /// reference selection.
        /// </summary>
        private AutomaticScanRegistrationMovingListBindingList movingBindingSource = new AutomaticScanRegistrationMovingListBindingList();
        /// <summary>
        /// Unbound image column; it is appended after the generated columns once the grid is bound
        /// in OnLoad.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn ColumnUnlink = new System.Windows.Forms.DataGridViewImageColumn();

        /// <summary>
        /// InitializeComponent must run first because every following line uses controls it
        /// creates. The model handlers attached here are detached again in Dispose.
        /// </summary>
        public AutomaticScanRegistrationCmdUI(AutomaticScanRegistrationCmd cmd)
        {
            this.InitializeComponent();
            this.ObjectSelector.AddTypeFilter(typeof(PointCloudRegion));
            this.ObjectSelector.SetEntity(1, (Brimeto.Vce.Interfaces.Client.IProject)this.Project);
            this.CommandContainer = cmd;
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.buttonAssistant.Click += new System.EventHandler(this.buttonAssistant_Click);
            this.RegisterProjectEvents();
        }

        /// <summary>
        /// Does the same work as the other constructor but leaves CommandContainer null.
        /// </summary>
        public AutomaticScanRegistrationCmdUI()
        {
            this.InitializeComponent();
            this.ObjectSelector.AddTypeFilter(typeof(PointCloudRegion));
            this.ObjectSelector.SetEntity(1, (Brimeto.Vce.Interfaces.Client.IProject)this.Project);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.buttonAssistant.Click += new System.EventHandler(this.buttonAssistant_Click);
            this.RegisterProjectEvents();
        }

        /// <summary>
        /// Detaches the model handlers on every call, not only when disposing is true, so the model
        /// stops calling into this panel once it is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            this.UnregisterProjectEvents();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both edit and add events go to one handler; callers pair this with
        /// UnregisterProjectEvents so the handler is never attached twice.
        /// </summary>
        private void RegisterProjectEvents()
        {
            ModelEvents.EntityEdited += new System.EventHandler<EntityEventArgs>(this.ModelEvents_EntityChanged);
            ModelEvents.EntityAdded += new System.EventHandler<EntityEventArgs>(this.ModelEvents_EntityChanged);
        }

        /// <summary>
        /// Removal works with fresh delegate instances because delegates compare equal when they
        /// share target and method.
        /// </summary>
        private void UnregisterProjectEvents()
        {
            ModelEvents.EntityEdited -= new System.EventHandler<EntityEventArgs>(this.ModelEvents_EntityChanged);
            ModelEvents.EntityAdded -= new System.EventHandler<EntityEventArgs>(this.ModelEvents_EntityChanged);
        }

        /// <summary>
        /// Runs for every edited or added entity. It has the command rebuild its list of stations
        /// at once, then posts OnModelEventChanged to the message loop so the UI reset happens
        /// after the model event has finished. BeginInvoke needs the control's window handle to
        /// exist.
        /// </summary>
        private void ModelEvents_EntityChanged(object sender, EntityEventArgs e)
        {
            long serialnumber = e.EntitySerialNumber;
            ((Brimeto.Vce.Core.Components.Project)((ProjectEventArgs)e).Project).Concordance.Lookup(serialnumber);
            this.CommandContainer.DefineListOfStationsToAnalyze(false);
            this.UpdateStations();
            this.registrationSearch = true;
            this.BeginInvoke(new DelegateCallback(this.OnModelEventChanged));
        }

        /// <summary>
        /// Only the first queued callback after a run of events finds the flag set. For example,
        /// three events in a row post three callbacks; the first clears the UI and resets the flag,
        /// and the other two do nothing.
        /// </summary>
        private void OnModelEventChanged()
        {
            if (this.registrationSearch)
            {
                this.ClearUI();
                this.registrationSearch = false;
            }
        }

        /// <summary>
        /// Fills the combo with the names in list order, so combo index i always means
        /// entitySelection[i]; ChangeEntity and SelectComboIndex depend on this.
        /// </summary>
        public void AddListOfEntities(ref List<EntitySelection> aEntityList)
        {
            this.entitySelection = aEntityList;
            this.ListOfEntities.Items.Clear();
            foreach (EntitySelection entity in this.entitySelection)
            {
                this.ListOfEntities.Items.Add(entity.Name);
            }
        }

        /// <summary>
        /// Overridden OnLoad. This is called automatically when the dialog is shown. Call this base method first.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The tick interval is 500 ms, so one full Normal-to-Blink cycle of the assistant
            // button takes one second.
            base.OnLoad(e);
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // Unbinding and clearing the columns before rebinding makes the grid generate its
            // columns again from the binding list's item type; the name lookups below need those
            // columns.
            this.RegistrationBindingGridView.DataSource = null;
            this.RegistrationBindingGridView.Columns.Clear();
            this.RegistrationBindingGridView.DataSource = this.registrationBindingSource;
            this.RegistrationBindingGridView.RowHeadersVisible = false;

            this.RegistrationBindingGridView.Columns[StationNameColumnName].ToolTipText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.RegistrationBindingGridView.Columns[StationNameColumnName].HeaderText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.RegistrationBindingGridView.Columns[StationNameColumnName].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.RegistrationBindingGridView.Columns[StationNameColumnName].ReadOnly = true;
            // Programmatic sort stops a header click from reordering the grid on its own; the
            // order comes from the binding list's Sort in ChangeEntity, which keeps row index
            // equal to list index.
            this.RegistrationBindingGridView.Columns[StationNameColumnName].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            this.RegistrationBindingGridView.Columns[SelectionColumnName].Width = 100;
            this.RegistrationBindingGridView.Columns[SelectionColumnName].ToolTipText = StrongTypedStringTable.AutomaticScanRegistrationCmd_Selection_Tooltip_Ref;
            this.RegistrationBindingGridView.Columns[SelectionColumnName].HeaderText = StrongTypedStringTable.AutomaticScanRegistrationCmd_Selection_Text_Ref;
            this.RegistrationBindingGridView.Columns[SelectionColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.RegistrationBindingGridView.Columns[SelectionColumnName].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.ColumnUnlink.Name = UnlinkColumnName;
            this.ColumnUnlink.Width = 100;
            this.ColumnUnlink.HeaderText = StrongTypedStringTable.AutomaticScanRegistration_Unlink_HeaderText;
            this.ColumnUnlink.ToolTipText = StrongTypedStringTable.AutomaticScanRegistration_Unlink_ToolTipText;
            this.ColumnUnlink.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnUnlink.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The unlink icon is loaded through the server's image service only once the server is
            // initialized; otherwise the column is added without an image.
            if (!Server.NotInitialized)
            {
                IImageService imageService = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IImageService)) as IImageService;
                ColumnUnlink.Image = imageService.GetImage("AutomaticScanUnlink", ColumnUnlink.MinimumWidth, "16").ToBitmap(false);
            }

            // Added after binding, so this column gets no data from the binding list, and its
            // cells carry no station data of their own.
            this.RegistrationBindingGridView.Columns.Add(ColumnUnlink);

            // The moving grid is bound without clearing its columns first, so its generated column
            // names must also match the constants.
            this.MovingBindingGridView.DataSource = this.movingBindingSource;
            this.MovingBindingGridView.RowHeadersVisible = false;

            this.MovingBindingGridView.Columns[StationNameColumnName].ToolTipText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.MovingBindingGridView.Columns[StationNameColumnName].HeaderText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.MovingBindingGridView.Columns[StationNameColumnName].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MovingBindingGridView.Columns[StationNameColumnName].ReadOnly = true;
            this.MovingBindingGridView.Columns[StationNameColumnName].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            this.MovingBindingGridView.Columns[SelectionColumnName].Width = 60;
            this.MovingBindingGridView.Columns[SelectionColumnName].ToolTipText = StrongTypedStringTable.AutomaticScanRegistrationCmd_Selection_Tooltip_Mov;
            this.MovingBindingGridView.Columns[SelectionColumnName].HeaderText = StrongTypedStringTable.AutomaticScanRegistrationCmd_Selection_Text_Mov;
            this.MovingBindingGridView.Columns[SelectionColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.MovingBindingGridView.Columns[SelectionColumnName].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Read-only text column that shows the Yes/No string ChangeEntity stores in
            // GroupInfo.IsLevelled.
            this.MovingBindingGridView.Columns[LevellingColumnName].Width = 60;
            this.MovingBindingGridView.Columns[LevellingColumnName].HeaderText = StrongTypedStringTable.Levelling_Heading;
            this.MovingBindingGridView.Columns[LevellingColumnName].ToolTipText = StrongTypedStringTable.Levelling_Heading;
            this.MovingBindingGridView.Columns[LevellingColumnName].ReadOnly = true;
            this.MovingBindingGridView.Columns[LevellingColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.MovingBindingGridView.Columns[LevellingColumnName].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.MovingBindingGridView.Columns[LevellingColumnName].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            // ValidateAssistant sets whether the levelling checkbox is enabled, and UpdateCheckBox
            // fills the icon cells. Unchecking the box afterwards raises CheckedChanged only if it
            // was checked, which returns Mode to Default.
            this.ValidateAssistant();
            this.UpdateStations();
            this.UpdateCheckBox();
            this.RegistrationCheckbox.Checked = false;
        }

        /// <summary>
        /// Default unless the levelling checkbox is checked. It decides whether the levelling
        /// warning is shown and sets the last argument passed to Register.
        /// </summary>
        internal RegistrationMode Mode { get; set; }

        /// <summary>
        /// Null when the office has no current project; the callers here dereference the result
        /// without testing it.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project Project
        {
            get
            {
                UIProject current = BrimetoOffice.TheOffice.CurrentProject;
                if (current != null) return current.VceCoreProject;
                return null;
            }
        }

        /// <summary>
        /// For each reference row, looks up the station by serial number and sets the icon cell:
        /// the select icon when the station can apply a registration, and a blank 1x1 bitmap
        /// otherwise. Any exception from the lookup counts as "no station".
        /// </summary>
        private void UpdateCheckBox()
        {
            DataGridViewImageCell cell;

            foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
            {
                AutomaticScanRegistrationStationInfo stationInfo = row.DataBoundItem as AutomaticScanRegistrationStationInfo;
                PointCloudStation stn = null;
                try
                {
                    stn = this.Project.Concordance[stationInfo.GetSerialNumber()] as PointCloudStation;
                }
                catch
                {
                    stn = null;
                }

                // The cast needs the generated Icon column to be an image column, which is what
                // the grid generates for a bound image-typed property.
                cell = (DataGridViewImageCell)row.Cells[IconColumnName];

                if (stn != null && stn.CanApplyRegistration)
                {
                    cell.Value = ThemeManager.GetImage(this.GetType().Assembly, "AUTOMATIC_SCAN_SELECT.ICO", false);
                }
                else
                {
                    cell.Value = new Bitmap(1, 1);
                }

                // Forces a repaint of the cell so the new image shows without waiting for another
                // redraw.
                RegistrationBindingGridView.InvalidateCell(cell);
            }
        }

        private void ClearUI()
        {
        }

        private List<RDImageStation> GetSelectedStations()
        {
            return new List<RDImageStation>();
        }

        private void buttonAssistant_Click(object sender, EventArgs e)
        {
        }

        private void ColumnUnlink_HeaderCellClick(object sender, EventArgs e)
        {
        }

        private void StartAssistantTimer()
        {
            if (timer.Enabled)
            {
                return;
            }

            buttonAssistant.Visible = true;
            buttonAssistant.Enabled = true;
            timer.Start();
            tableLayoutPanelRegistration.Enabled = false;
        }

        private void ResetTimer()
        {
            timer.Stop();
            buttonAssistant.Visible = false;
            buttonAssistant.Enabled = false;
            buttonAssistant.Appearance = buttonAssistant.Appearances[NormalAppearanceKey];
            tableLayoutPanelRegistration.Enabled = true;
        }

        /// <summary>
        /// Each tick swaps the button between the Blink and Normal appearances, keyed on the
        /// current appearance's key.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            buttonAssistant.Appearance = (buttonAssistant.Appearance.Key == BlinkAppearanceKey) ? buttonAssistant.Appearances[NormalAppearanceKey] : buttonAssistant.Appearances[BlinkAppearanceKey];
        }

        /// <summary>
        /// Returns the stations of checked reference rows, in binding-list order. Rows whose serial
        /// number no longer resolves to a point-cloud station are left out, so the result can be
        /// shorter than the number of checked rows.
        /// </summary>
        private List<IPointCloudStation> SelectedStationsSourceList()
        {
            List<IPointCloudStation> aList = new List<IPointCloudStation>();
            foreach (AutomaticScanRegistrationStationInfo stationinfo in this.registrationBindingSource)
            {
                if (stationinfo.IsEnable)
                {
                    IPointCloudStation station = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(stationinfo.GetSerialNumber()) as IPointCloudStation;
                    if (station != null)
                    {
                        aList.Add(station);
                    }
                }
            }

            return aList;
        }

        /// <summary>
        /// For each checked moving row, adds the station list of the first entity selection with
        /// the same registration-set Guid. The break means one list per checked row, and a row with
        /// no matching selection adds nothing. The lists added are the selections' own list
        /// objects.
        /// </summary>
        private List<List<IPointCloudStation>> SelectedRegistrationSetsSourceList()
        {
            List<List<IPointCloudStation>> stationSubLists = new List<List<IPointCloudStation>>();
            foreach (GroupInfo gp in this.movingBindingSource)
            {
                if (gp.IsEnable)
                {
                    foreach (EntitySelection entity in entitySelection)
                    {
                        if (entity.RegistrationSet == gp.GetRegistrationSet())
                        {
                            stationSubLists.Add(entity.PointCloudStations);
                            break;
                        }
                    }
                }
            }

            return stationSubLists;
        }

        private List<IPointCloudStation> StationMovesSourceList()
        {
            List<IPointCloudStation> aList = new List<IPointCloudStation>();
            foreach (AutomaticScanRegistrationStationInfo stationinfo in this.registrationBindingSource)
            {
                if (stationinfo.IsEnable)
                {
                    IPointCloudStation station = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(stationinfo.GetSerialNumber()) as IPointCloudStation;
                    if (station != null)
                    {
                        aList.Add(station);
                    }
                }
            }

            return aList;
        }

        /// <summary>
        /// Besides ClearUI, refreshes whether the levelling checkbox can be used, based on the
        /// moving sets that are checked now.
        /// </summary>
        private void ValidateAssistant()
        {
            this.ClearUI();
            this.AssignPreviousLevellingState();
        }

        /// <summary>
        /// Gathers the checked moving sets and, in IgnoreLevelling mode, lists every levelled
        /// station in them in an OK/Cancel warning, one name per line after the warning text. Any
        /// answer but OK stops here. With two levelled stations A and B, the message reads warning,
        /// A, B on three lines.
        /// </summary>
        private void ApplyRegistrationMatch()
        {
            List<List<IPointCloudStation>> selectStationSet = SelectedRegistrationSetsSourceList();
            if (this.CommandContainer != null)
            {
                if (this.Mode != RegistrationMode.Default)
                {
                    List<string> levelledStationNames = new List<string>();
                    foreach (var stationList in selectStationSet)
                    {
                        foreach (IPointCloudStation s in stationList)
                        {
                            if (s.IsLeveled)
                            {
                                levelledStationNames.Add(PairwiseScanRegistrationCmd.GetPointCloudStationName(s));
                            }
                        }
                    }

                    if (levelledStationNames.Count > 0)
                    {
                        string warningMessage = StrongTypedStringTable.Unlevelling_Warning;
                        foreach (string name in levelledStationNames)
                        {
                            warningMessage += "\n" + name;
                        }

                        if (VceMessageBox.ShowWarningOKCancel(warningMessage) != DialogResult.OK) return;
                    }
                }

                // Model events are detached while Register runs, so the entities Register adds or
                // edits don't trigger the rebuild in ModelEvents_EntityChanged partway through.
                // The register button stays disabled for the length of the call.
                this.UnregisterProjectEvents();
                List<IPointCloudStation> stationMoves = new List<IPointCloudStation>();
                stationMoves = SelectedStationsSourceList();
                buttonRegister.Enabled = false;
                // The last argument is true only in Default mode, which is also the only mode that
                // skips the levelling warning.
                this.CommandContainer.Register(ref stationMoves, ref selectStationSet, (this.Mode == RegistrationMode.Default));
                buttonRegister.Enabled = true;
                this.RegisterProjectEvents();
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            ApplyRegistrationMatch();
        }

        /// <summary>
        /// Wired to the base panel's Cancel button in InitializeComponent.
        /// </summary>
        private void AddToReference_HeadSelectionMatch(object sender, EventArgs e)
        {
            AddToReference();
        }

        /// <summary>
        /// Asks the command to validate with the model handlers detached, the same pairing used
        /// around Register.
        /// </summary>
        public void AddToReference()
        {
            UnregisterProjectEvents();
            this.CommandContainer.Validate();
            RegisterProjectEvents();
        }

        /// <summary>
        /// Clicks on header cells carry a -1 index and are ignored. CellMouseDown runs before this
        /// for the same click, so currentSelections holds the rows selected at that press.
        /// </summary>
        private void RegistrationBindingGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCheckBoxCell aCell;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            AutomaticScanRegistrationStationInfo stationInfo = this.registrationBindingSource[e.RowIndex];
            // If the clicked row is part of the mouse-down selection, the whole selection is
            // unlinked; otherwise only that row is. With rows 3, 5 and 7 selected, a click on row
            // 5 unlinks all three serial numbers, while a click on row 2 unlinks row 2 alone.
            if (this.RegistrationBindingGridView.Columns[e.ColumnIndex].Name == UnlinkColumnName)
            {
                List<uint> UnlinkList = new List<uint>();
                if (this.currentSelections.Contains(stationInfo.GetSerialNumber()))
                {
                    UnlinkList.AddRange(this.currentSelections);
                }
                else
                {
                    UnlinkList.Add(stationInfo.GetSerialNumber());
                }

                // Unlink is requested only while the reference grid has more than one row, so a
                // single remaining row is never unlinked here.
                if (this.CommandContainer != null && this.RegistrationBindingGridView.Rows.Count > 1)
                {
                    this.CommandContainer.Unlink(ref UnlinkList);
                }
            }
            else if (this.RegistrationBindingGridView.Columns[SelectionColumnName].Index == e.ColumnIndex)
            {
                // The check box is flipped here in code. The (bool) cast needs the cell to hold a
                // bool, which the generated column gets from the bound property.
                aCell = (DataGridViewCheckBoxCell)(this.RegistrationBindingGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                aCell.Value = !((bool)aCell.Value);
                // When the clicked row was part of the selection, its new value is copied to each
                // selected row by matching serial numbers against the binding list. This takes
                // selected rows times grid rows comparisons.
                if (this.currentSelections.Contains(stationInfo.GetSerialNumber()))
                {
                    foreach (uint s in this.currentSelections)
                    {
                        foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
                        {
                            if (s != this.registrationBindingSource[row.Index].GetSerialNumber()) { continue; }
                            ((DataGridViewCheckBoxCell)(this.RegistrationBindingGridView.Rows[row.Index].Cells[e.ColumnIndex])).Value = aCell.Value;
                            break;
                        }
                    }
                }
            }

            this.ValidateAssistant();
        }

        /// <summary>
        /// Rebuilds the selection snapshot from scratch on each press: the serial numbers of every
        /// selected row, in grid order.
        /// </summary>
        private void RegistrationList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.currentSelections.Clear();

            foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
            {
                if (row.Selected)
                {
                    currentSelections.Add(this.registrationBindingSource[row.Index].GetSerialNumber());
                }
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Picks the first entity selection that contains aSelection's first station and uses index
        /// 0 when none matches, leaving -1 only when entitySelection is empty. For example, if that
        /// station belongs to entitySelection[2], index 2 is chosen. SelectComboIndex then applies
        /// the index; the combo raises SelectedIndexChanged, and so runs ChangeEntity, only if the
        /// index actually changes.
        /// </summary>
        public void UpdateCombo(EntitySelection aSelection)
        {
            int selectionIndex = 0;
            this.currentListOfEntitiesIndex = -1;
            if (aSelection != null && aSelection.PointCloudStations.Count > 0)
            {
                foreach (var selection in entitySelection)
                {

                    if (selection.PointCloudStations.Contains(aSelection.PointCloudStations[0]))
                    {
                        this.currentListOfEntitiesIndex = selectionIndex;
                        break;
                    }

                    selectionIndex = selectionIndex + 1;
                }
            }

            if (this.currentListOfEntitiesIndex == -1 && this.entitySelection.Count > 0)
            {
                this.currentListOfEntitiesIndex = 0;
            }

            SelectComboIndex();
        }

        private bool CheckPointCloudStationCanBeRegistered(PointCloudStation targetStation)
        {
            if (!targetStation.CanApplyRegistration)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handler for the combo's SelectedIndexChanged. Before clearing, it saves the current
        /// check states by serial number and by Guid so the rebuilt rows keep them. The Contains
        /// tests below keep both lists free of duplicates, which the Dictionary.Add calls need on
        /// the next run.
        /// </summary>
        private void ChangeEntity(object caller, EventArgs e)
        {
            int indexOfRegistrationStation;
            Dictionary<uint, AutomaticScanRegistrationStationInfo> record = new Dictionary<uint, AutomaticScanRegistrationStationInfo>();
            foreach (AutomaticScanRegistrationStationInfo stationinfo in this.registrationBindingSource)
            {
                record.Add(stationinfo.GetSerialNumber(), stationinfo);
            }

            Dictionary<Guid, GroupInfo> rsRecord = new Dictionary<Guid, GroupInfo>();

            foreach (GroupInfo gp in this.movingBindingSource)
            {
                rsRecord.Add(gp.GetRegistrationSet(), gp);
            }

            RegistrationBindingGridView.Rows.Clear();
            registrationBindingSource.Clear();
            MovingBindingGridView.Rows.Clear();
            movingBindingSource.Clear();

            // With no combo selection both lists stay empty and the method ends here.
            indexOfRegistrationStation = this.ListOfEntities.SelectedIndex;
            if (indexOfRegistrationStation < 0)
            {
                return;
            }

            this.currentListOfEntitiesIndex = indexOfRegistrationStation;
            // Only non-null stations of the chosen selection are added, each once, and they keep
            // their earlier check state when they were listed before.
            foreach (PointCloudStation staionRecord in this.entitySelection[indexOfRegistrationStation].PointCloudStations)
            {
                if (staionRecord != null)
                {
                    if (!registrationBindingSource.Contains(staionRecord.SerialNumber))
                    {
                        string aStationName = PairwiseScanRegistrationCmd.GetPointCloudStationName(staionRecord);
                        AutomaticScanRegistrationStationInfo stationInfo = new AutomaticScanRegistrationStationInfo(staionRecord.SerialNumber) { StationName = aStationName };
                        if (record.ContainsKey(stationInfo.GetSerialNumber()))
                        {
                            stationInfo.IsEnable = record[stationInfo.GetSerialNumber()].IsEnable;
                        }

                        registrationBindingSource.Add(stationInfo);
                    }
                }
            }

            for (int i = 0; i < this.entitySelection.Count; i++)
            {
                // The moving list takes every other selection that can apply a registration, one
                // row per registration set.
                if (i != indexOfRegistrationStation && this.entitySelection[i].CanApplyRegistration)
                {
                    if (!movingBindingSource.Contains(this.entitySelection[i].RegistrationSet))
                    {
                        GroupInfo stationMove = new GroupInfo(this.entitySelection[i].RegistrationSet) { StationName = this.entitySelection[i].Name, IsLevelled = this.entitySelection[i].IsLeveled ? StrongTypedStringTable.LevelledState_Yes : StrongTypedStringTable.LevelledState_No };
                        if (rsRecord.ContainsKey(stationMove.GetRegistrationSet()))
                        {
                            stationMove.IsEnable = rsRecord[stationMove.GetRegistrationSet()].IsEnable;
                        }
                        else
                        {
                            // A set seen for the first time starts checked only when there was no
                            // earlier moving list. On the first fill every set is checked; a set
                            // that appears in a later rebuild starts unchecked.
                            stationMove.IsEnable = rsRecord.Count == 0;
                        }

                        movingBindingSource.Add(stationMove);
                    }
                }
            }

            // Sorting the binding lists, not the grids, keeps row index equal to list index for
            // the click and mouse-down handlers.
            this.registrationBindingSource.Sort();
            this.movingBindingSource.Sort();
            UpdateStations();
            ValidateAssistant();
        }

        /// <summary>
        /// Clamps an index at or beyond the item count to 0, and sets -1 when the combo has no
        /// items. A stored -1 with items present also selects nothing.
        /// </summary>
        public void SelectComboIndex()
        {
            if (this.ListOfEntities.Items.Count > 0)
            {
                if (this.ListOfEntities.Items.Count <= this.currentListOfEntitiesIndex)
                {
                    this.currentListOfEntitiesIndex = 0;
                }

                this.ListOfEntities.SelectedIndex = this.currentListOfEntitiesIndex;
            }
            else
            {
                this.ListOfEntities.SelectedIndex = -1;
            }
        }

        private void UpdateStations()
        {
        }

        private void MovingBindingGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Same toggle-and-propagate rule as the reference grid's check column, but rows are
        /// matched by registration-set Guid.
        /// </summary>
        private void MovingList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCheckBoxCell aCell;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            if (this.MovingBindingGridView.Columns[SelectionColumnName].Index == e.ColumnIndex)
            {
                GroupInfo stationInfo = this.movingBindingSource[e.RowIndex];
                aCell = (DataGridViewCheckBoxCell)(this.MovingBindingGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                aCell.Value = !((bool)aCell.Value);
                if (this.currentRegistrationsSetSelections.Contains(stationInfo.GetRegistrationSet()))
                {
                    foreach (Guid s in this.currentRegistrationsSetSelections)
                    {
                        foreach (DataGridViewRow row in this.MovingBindingGridView.Rows)
                        {
                            if (s != this.movingBindingSource[row.Index].GetRegistrationSet()) { continue; }
                            ((DataGridViewCheckBoxCell)(this.MovingBindingGridView.Rows[row.Index].Cells[e.ColumnIndex])).Value = aCell.Value;
                            break;
                        }
                    }
                }
            }

            this.ValidateAssistant();
        }

        /// <summary>
        /// Snapshot of the moving rows selected at the press, used by MovingList_CellContentClick
        /// for the same click.
        /// </summary>
        private void MovingList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.currentRegistrationsSetSelections.Clear();

            foreach (DataGridViewRow row in this.MovingBindingGridView.Rows)
            {
                if (row.Selected)
                {
                    currentRegistrationsSetSelections.Add(this.movingBindingSource[row.Index].GetRegistrationSet());
                }
            }
        }

        private void MovingBindingGridView_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Typed or programmatic input, or any call while searchInput is set, only gives a warning
        /// when nothing is selected. Map-mouse input is reported as not valid and clears the
        /// reference selection. Any other input method starts the search for the picked region.
        /// </summary>
        private void objectSelectorUnique_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs args)
        {
            uint serialNumber = 0;
            uint regionScanId = 0;
            PointCloudRegion region = null;
            if (this.ObjectSelector.InputMethod == Brimeto.Sdk.UI.InputMethod.TypeInput || this.ObjectSelector.InputMethod == Brimeto.Sdk.UI.InputMethod.ProgrammaticInput || this.searchInput)
            {
                if (this.ObjectSelector.SerialNumber == 0) this.statusProvider.SetWarning(ObjectSelector, StrongTypedStringTable.ScanSearch_NothingSelected);
                return;
            }

            if (this.ObjectSelector.InputMethod == Brimeto.Sdk.UI.InputMethod.MapMouseInput)
            {
                this.searchInput = true;
                this.statusProvider.SetError(this.ObjectSelector, StrongTypedStringTable.ScanSearch_NotValid);
                this.searchInput = false;
                foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
                {
                    row.Selected = false;
                }

                return;
            }

            serialNumber = this.ObjectSelector.SerialNumber;
            // Any object that is not a PointCloudRegion, and a region without a matching scan,
            // both end in the not-found branch at the bottom.
            region = this.Project.Concordance.Lookup(serialNumber) as PointCloudRegion;
            if (region != null)
            {
                var thisScanId = region.SelectedScanId;
                // Finds the region scan whose ExternalObjectId equals the region's SelectedScanId;
                // a null Scans collection gives null, and regionScanId then stays 0.
                var linkedScan = region.Scans?.FirstOrDefault( e => e.ExternalObjectId == thisScanId);
                if (linkedScan != null)
                {
                    regionScanId = linkedScan.SerialNumber;
                }

                if (regionScanId > 0)
                {
                    // Searches every scan of every station in every entity selection, and the
                    // first station that owns the scan's serial number wins.
                    for (int i = 0; i < entitySelection.Count; i++)
                    {
                        EntitySelection entity = entitySelection[i];
                        if (entity == null)
                        {
                            continue;
                        }

                        for (int j = 0; j < entity.PointCloudStations.Count; j++)
                        {
                            for (int k = 0; k < entity.PointCloudStations[j].Scans.Count(); k++)
                            {
                                if (entity.PointCloudStations[j].Scans.ElementAt(k).SerialNumber == regionScanId)
                                {
                                    // Switching the combo can rebuild the reference grid through
                                    // ChangeEntity, so the rows are read only after this call.
                                    UpdateCombo(entity);
                                    int targetlocation = -1;
                                    foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
                                    {
                                        AutomaticScanRegistrationStationInfo regSi = row.DataBoundItem as AutomaticScanRegistrationStationInfo;
                                        // A row is selected only when its serial number equals the
                                        // station's and that serial number is above zero; every
                                        // other row is deselected.
                                        row.Selected = regSi.GetSerialNumber() == entity.PointCloudStations[j].SerialNumber && (entity.PointCloudStations[j].SerialNumber > 0) ? true : false;

                                        if (row.Selected)
                                        {
                                            targetlocation = row.Index;
                                        }
                                    }

                                    if (targetlocation >= 0 && targetlocation < RegistrationBindingGridView.RowCount)
                                    {
                                        // Scrolls only when the target row is outside the visible
                                        // range. With 10 rows shown starting at row 20, target 35
                                        // gives a first row of 35 - 10 + 1 = 26, so 35 becomes the
                                        // last visible row; target 5 gives a first row of 5.
                                        int numDisplayedRows = RegistrationBindingGridView.DisplayedRowCount(false);
                                        int firstDispRow = RegistrationBindingGridView.FirstDisplayedScrollingRowIndex;
                                        if (targetlocation < firstDispRow)
                                        {
                                            RegistrationBindingGridView.FirstDisplayedScrollingRowIndex = targetlocation;
                                        }
                                        else if (targetlocation >= firstDispRow + numDisplayedRows)
                                        {
                                            RegistrationBindingGridView.FirstDisplayedScrollingRowIndex = targetlocation - numDisplayedRows + 1;
                                        }
                                    }

                                    this.searchInput = true;
                                    // An empty message clears the selector's error once the
                                    // station is found.
                                    statusProvider.SetError(ObjectSelector, string.Empty);
                                    this.searchInput = false;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Reached whenever no station owns the scan. It shows not-found and deselects every
            // reference row.
            this.searchInput = true;
            this.statusProvider.SetError(this.ObjectSelector, StrongTypedStringTable.ScanSearch_NotFound);
            this.searchInput = false;
            foreach (DataGridViewRow row in this.RegistrationBindingGridView.Rows)
            {
                row.Selected = false;
            }
        }

        /// <summary>
        /// Checked selects IgnoreLevelling and unchecked selects Default; ApplyRegistrationMatch
        /// reads this on each register.
        /// </summary>
        private void RegistrationCheckbox_StateChanged(object sender, System.EventArgs e)
        {
            Mode = RegistrationCheckbox.Checked ? RegistrationMode.IgnoreLevelling : RegistrationMode.Default;
        }

        /// <summary>
        /// Enables the levelling checkbox as soon as one station in a checked moving set is
        /// levelled, and disables it when none is. It does not change the Checked state.
        /// </summary>
        private void AssignPreviousLevellingState()
        {
            foreach (List<IPointCloudStation> stationList in SelectedRegistrationSetsSourceList())
            {
                foreach (IPointCloudStation s in stationList)
                {
                    if (s.IsLeveled)
                    {
                        RegistrationCheckbox.Enabled = true;
                        return;
                    }
                }
            }

            RegistrationCheckbox.Enabled = false;
        }

        /// <summary>
        /// Builds the control tree: the first explorer-bar group holds the selection row, the
        /// reference grid, the assistant button and the moving grid; the second holds the levelling
        /// checkbox, the register button and the warning label. It also wires each grid, combo and
        /// button event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomaticScanRegistrationCmdUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance(NormalAppearanceKey, 4);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance(BlinkAppearanceKey, 5);
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelReference = new System.Windows.Forms.Label();
            this.RegistrationBindingGridView = new System.Windows.Forms.DataGridView();
            this.labelMoving = new System.Windows.Forms.Label();
            this.MovingBindingGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelSelection = new System.Windows.Forms.TableLayoutPanel();
            this.ListOfEntities = new System.Windows.Forms.ComboBox();
            this.ObjectSelector = new SelectEntity();
            this.buttonAssistant = new UltraButton();
            this.ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
            this.tableLayoutPanelRegistration = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.labelWarning = new System.Windows.Forms.Label();
            this.RegistrationCheckbox = new System.Windows.Forms.CheckBox();
            this.appStylistRuntime = new AppStylistRuntime(this.components);
            this.statusProvider = new StatusProvider(this.components);
            this.ultraExplorerBar = new UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationBindingGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovingBindingGridView)).BeginInit();
            this.tableLayoutPanelSelection.SuspendLayout();
            this.tableLayoutPanelRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.AddToReference_HeadSelectionMatch);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // ultraExplorerBarContainerControl1
            // 
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Controls.Add(this.tableLayoutPanelMain);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSelection, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelReference, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.RegistrationBindingGridView, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonAssistant, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelMoving, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.MovingBindingGridView, 0, 6);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // labelReference
            // 
            resources.ApplyResources(this.labelReference, "labelReference");
            this.labelReference.Name = "labelReference";
            // 
            // RegistrationBindingGridView
            // 
            this.RegistrationBindingGridView.AllowUserToAddRows = false;
            this.RegistrationBindingGridView.AllowUserToDeleteRows = false;
            this.RegistrationBindingGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.RegistrationBindingGridView, "RegistrationBindingGridView");
            this.RegistrationBindingGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.RegistrationBindingGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.RegistrationBindingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RegistrationBindingGridView.Name = "RegistrationBindingGridView";
            this.RegistrationBindingGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.RegistrationBindingGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RegistrationBindingGridView.TabStop = false;
            this.RegistrationBindingGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RegistrationBindingGridView_CellContentClick);
            this.RegistrationBindingGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RegistrationList_CellMouseDown);
            this.RegistrationBindingGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.MovingBindingGridView_RowsAdded);
            // 
            // labelMoving
            // 
            resources.ApplyResources(this.labelMoving, "labelMoving");
            this.labelMoving.Name = "labelMoving";
            // 
            // MovingBindingGridView
            // 
            this.MovingBindingGridView.AllowUserToAddRows = false;
            this.MovingBindingGridView.AllowUserToDeleteRows = false;
            this.MovingBindingGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.MovingBindingGridView, "MovingBindingGridView");
            this.MovingBindingGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.MovingBindingGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.MovingBindingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MovingBindingGridView.Name = "MovingBindingGridView";
            this.MovingBindingGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.MovingBindingGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MovingBindingGridView.TabStop = false;
            this.MovingBindingGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MovingList_CellContentClick);
            this.MovingBindingGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MovingList_CellMouseDown);
            this.MovingBindingGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.MovingBindingGridView_RowsAdded_1);
            // 
            // tableLayoutPanelSelection
            // 
            resources.ApplyResources(this.tableLayoutPanelSelection, "tableLayoutPanelSelection");
            this.tableLayoutPanelSelection.Controls.Add(this.ListOfEntities, 0, 0);
            this.tableLayoutPanelSelection.Controls.Add(this.ObjectSelector, 1, 0);
            this.tableLayoutPanelSelection.Name = "tableLayoutPanelSelection";
            // 
            // ListOfEntities
            // 
            resources.ApplyResources(this.ListOfEntities, "ListOfEntities");
            this.ListOfEntities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ListOfEntities.FormattingEnabled = true;
            this.ListOfEntities.Name = "ListOfEntities";
            this.ListOfEntities.SelectedIndexChanged += new System.EventHandler(this.ChangeEntity);
            // 
            // ObjectSelector
            // 
            this.ObjectSelector.AutoSelect = false;
            this.ObjectSelector.AutoTabInGrid = false;
            this.ObjectSelector.BackColor = System.Drawing.Color.Transparent;
            this.ObjectSelector.BackColorTextBox = System.Drawing.SystemColors.Control;
            this.ObjectSelector.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Pick;
            resources.ApplyResources(this.ObjectSelector, "ObjectSelector");
            this.ObjectSelector.IncludeTypeDescription = true;
            this.ObjectSelector.MaxIconRatio = 1D;
            this.ObjectSelector.Name = "ObjectSelector";
            this.ObjectSelector.ReadOnly = true;
            this.ObjectSelector.ShowText = false;
            this.ObjectSelector.StatusProvider = null;
            this.ObjectSelector.TabsNeeded = 0;
            this.ObjectSelector.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.objectSelectorUnique_ValueChanged);
            // 
            // buttonAssistant
            // 
            resources.ApplyResources(this.buttonAssistant, "buttonAssistant");
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 0);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.buttonAssistant.Appearance = appearance1;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 0);
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.buttonAssistant.Appearances.Add(appearance2);
            this.buttonAssistant.Appearances.Add(appearance3);
            this.buttonAssistant.Name = "buttonAssistant";
            // 
            // ultraExplorerBarContainerControl2
            // 
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Controls.Add(this.tableLayoutPanelRegistration);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            // 
            // tableLayoutPanelRegistration
            // 
            resources.ApplyResources(this.tableLayoutPanelRegistration, "tableLayoutPanelRegistration");
            this.tableLayoutPanelRegistration.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRegistration.Controls.Add(this.buttonRegister, 0, 1);
            this.tableLayoutPanelRegistration.Controls.Add(this.labelWarning, 0, 2);
            this.tableLayoutPanelRegistration.Controls.Add(this.RegistrationCheckbox, 0, 0);
            this.tableLayoutPanelRegistration.Name = "tableLayoutPanelRegistration";
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.BackColor = System.Drawing.Color.Transparent;
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Name = "labelWarning";
            // 
            // RegistrationCheckbox
            // 
            resources.ApplyResources(this.RegistrationCheckbox, "RegistrationCheckbox");
            this.RegistrationCheckbox.Name = "RegistrationCheckbox";
            this.RegistrationCheckbox.UseVisualStyleBackColor = true;
            this.RegistrationCheckbox.CheckedChanged += new System.EventHandler(this.RegistrationCheckbox_StateChanged);
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
            this.ultraExplorerBar.AnimationEnabled = false;
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 400;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 100;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            this.ultraExplorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
            this.ultraExplorerBar.GroupSpacing = 3;
            this.ultraExplorerBar.Margins.Bottom = 3;
            this.ultraExplorerBar.Margins.Left = 3;
            this.ultraExplorerBar.Margins.Right = 3;
            this.ultraExplorerBar.Margins.Top = 3;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.SettingsKey = "AutomaticScanRegistrationCmdUI.ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.TabStop = false;
            // 
            // AutomaticScanRegistrationCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExplorerBar);
            this.Name = "AutomaticScanRegistrationCmdUI";
            this.Controls.SetChildIndex(this.ultraExplorerBar, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ButtonPanel.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationBindingGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MovingBindingGridView)).EndInit();
            this.tableLayoutPanelSelection.ResumeLayout(false);
            this.tableLayoutPanelRegistration.ResumeLayout(false);
            this.tableLayoutPanelRegistration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Chosen by the levelling checkbox; only IgnoreLevelling triggers the levelling warning
        /// before Register.
        /// </summary>
        internal enum RegistrationMode
        {
            Default = 0,
            IgnoreLevelling = 1,
        }

        /// <summary>
        /// Parameterless callback type used to post OnModelEventChanged through BeginInvoke.
        /// </summary>
        private delegate void DelegateCallback();
    }
}
