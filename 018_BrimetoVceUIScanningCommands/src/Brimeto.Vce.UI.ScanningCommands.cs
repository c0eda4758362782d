/*
 * Provides the panel for refining the registration of a chosen subset of point-cloud stations. The
 * user picks a subset in a combo box, marks stations in a grid as enabled or fixed, and starts
 * refinement through the OverallRefinementCmd command. Choosing a subset rebuilds the grid's
 * binding list, keeps each station's earlier choices by serial number, and re-runs a conflict
 * check over the enabled stations that are not fixed. While conflicts exist, a timer flashes the
 * resolve-conflicts button and the refine panel stays disabled. Model edit and add events re-run
 * this check through a deferred call; they are unsubscribed while a refinement runs and on
 * disposal.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Grid rows live in _stationList, and every station lookup goes through the current project's
	/// concordance by serial number, so rows refer to stations only by serial.
	/// </summary>
	public class OverallRefinementCmdUI : ScanningCommandUI
	{
		/// <summary>
		/// Default is 0, the default value of _registrationMode, so a new panel starts in Default
		/// mode until the check box changes it.
		/// </summary>
		internal enum RegistrationMode
		{
			Default = 0,
			IgnoreLevelling = 1
		}

		/// <summary>
		/// Parameterless signature used to post AnalyzeSelectionRequired through BeginInvoke.
		/// </summary>
		private delegate void AnalyzeSelectionDelegate();
		
		/// <summary>
		/// Created in the constructors with the components container, so it is disposed with it;
		/// its ticks make the resolve-conflicts button flash.
		/// </summary>
		private Timer _autoSizeTimer;
		private OverallRefinementCmd _commandContainer;
		/// <summary>
		/// Set by each model event and cleared by the first deferred analysis, so several events
		/// queued together lead to a single conflict check.
		/// </summary>
		private bool _bIsAdding;
		
		/// <summary>
		/// Index of the selected subset of stations
		/// </summary>
		private int _currentProviderIndex;
		/// <summary>
		/// Read through Mode; only chkIgnoreLevelling_CheckedChanged changes it.
		/// </summary>
		private RegistrationMode _registrationMode;
		private IContainer components;
		private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime;
		private StatusProvider statusProvider;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ButtonPanelContainer;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorelContainer;
		private TableLayoutPanel tableLayoutPanel5;
		private DataGridView CrtlDataGridViewRefinementStationList;
		private TableLayoutPanel ResolveConflictpanel;
		private Button RefineButton;
		private ComboBox ComboBoxFilesToRefine;
		private Infragistics.Win.Misc.UltraButton _resolveConflictsButton;
		private CheckBox _checkBoxIgnoreLevelling;
		
		/// <summary>
		/// Gets frontend command
		/// </summary>
		public OverallRefinementCmd CommandContainer
		{
			get
			{
				return _commandContainer;
			}
			
			set
			{
				_commandContainer = value;
			}
		}
		
		
		/// <summary>
		/// Currently selected subset of stations.
		/// </summary>
		public EntitySelection CurrentEntitySelection
		{
			// Returns null when the index is -1 or lies past the end of the subset list, for
			// example after the list was replaced by a shorter one.
			get
			{
				if (_currentProviderIndex >= 0 && _currentProviderIndex < _listOfSubsetOfStations.Count)
				{
					return _listOfSubsetOfStations[_currentProviderIndex];
				}
				return null;
			}
		}
		
		/// <summary>
		/// Subsets offered in the combo box; its order matches the combo items, so a combo index is
		/// also an index into this list.
		/// </summary>
		private List<EntitySelection> _listOfSubsetOfStations = new List<EntitySelection>();
		private List<PointCloudStation> _pointCloudStationList = new List<PointCloudStation>();
		/// <summary>
		/// Serial numbers of the rows selected at the last mouse-down in the grid, used to apply
		/// one check-box change to several rows.
		/// </summary>
		private List<uint> _selectedStationList = new List<uint>();
		/// <summary>
		/// Data source of the grid. Rows are matched to entries by position, so the grid row index
		/// is assumed to equal the list index.
		/// </summary>
		private RefinementStationListBindingList _stationList = new RefinementStationListBindingList();

		/// <summary>
		/// Constructor
		/// </summary>
		public OverallRefinementCmdUI(OverallRefinementCmd cmd)
		{
			// InitializeComponent must run first, because the button and components used below are
			// created there.
			InitializeComponent();
			CommandContainer = cmd;
			_autoSizeTimer = new Timer(components);
			_resolveConflictsButton.Click += new EventHandler(_resolveConflictsButton_Click);
			// Subscribes to the model events; Dispose undoes this.
			registerEvent();
		}
		
		/// <summary>
		/// Default Constructor. Used by WinForms designer.
		/// </summary>
		public OverallRefinementCmdUI()
		{
			InitializeComponent();
			_autoSizeTimer = new Timer(components);
			_resolveConflictsButton.Click += new EventHandler(_resolveConflictsButton_Click);
			registerEvent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The model events are raised through the type name, so they would keep a delegate to
			// this panel after disposal; unsubscribing here stops handlers running on a disposed
			// control.
			deregisterEvents();
			base.Dispose(disposing);
		}
		
		private void registerEvent()
		{
			ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(entity_Added);
			ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(entity_Added);
		}
		
		private void deregisterEvents()
		{
			// A new delegate for the same instance method compares equal to the one added, so
			// these lines remove the handlers registered in registerEvent.
			ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(entity_Added);
			ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(entity_Added);
		}
		
		private void entity_Added(object sender, EntityEventArgs e)
		{
			((Brimeto.Vce.Core.Components.Project)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber);
			// The command rebuilds the station lists after any entity edit or addition; the
			// read-only state of the grid's check boxes is then refreshed to match.
			CommandContainer.DefineListOfStationsToAnalyze(false);
			RefineCheckBoxIgnoreLevelling();
			_bIsAdding = true;
			// BeginInvoke posts the conflict check to the UI message queue, so it runs after the
			// current event handling completes; it needs the control's window handle to exist.
			this.BeginInvoke(new AnalyzeSelectionDelegate(AnalyzeSelectionRequired));
		}
		
		private void AnalyzeSelectionRequired()
		{
			// If three events arrive before the queue is processed, three calls are queued; the
			// first checks conflicts and clears the flag, and the other two do nothing.
			if (_bIsAdding)
			{
				verifyConflict();
				_bIsAdding = false;
			}
		}
		
		/// <summary>
		/// set list of Entity to analyze which can be select by user in file combol
		/// </summary>
		/// <param name="aEntityList">list of entity to set into list of entity</param>
		public void AddListOfEntities(ref List<EntitySelection> aEntityList)
		{
			// Stores the caller's list instance and fills the combo with the subset names in the
			// same order. Index i in the combo therefore selects _listOfSubsetOfStations[i].
			this._listOfSubsetOfStations = aEntityList;
			ComboBoxFilesToRefine.Items.Clear();
			foreach (EntitySelection curEntitySelect in _listOfSubsetOfStations)
			{
				ComboBoxFilesToRefine.Items.Add(curEntitySelect.Name);
			}
		}

		/// <summary>
		/// Event Handler for OnLoad.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// With a WinForms timer, ticks run on the UI thread, so the tick handler may change
			// the button directly; 100 ms sets the flash rate.
			_autoSizeTimer.Interval = 100;
			_autoSizeTimer.Tick += new EventHandler(AutoSizeTimer_Tick);
			// Binding generates the grid columns, so the column setup below must follow this line;
			// the columns are looked up by names taken from the string table.
			CrtlDataGridViewRefinementStationList.DataSource = _stationList;
			CrtlDataGridViewRefinementStationList.RowHeadersVisible = false;

			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].Width = 50;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].ToolTipText = StrongTypedStringTable.OverallRefinementCmd_Selection_Tooltip;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].HeaderText = StrongTypedStringTable.OverallRefinementCmd_Selection_Text;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Fixed_Text].Width = 50;
			
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Fixed_Text].ToolTipText = StrongTypedStringTable.OverallRefinementCmd_Fixed_Tooltip;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Fixed_Text].HeaderText = StrongTypedStringTable.OverallRefinementCmd_Fixed_Text;
			
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.RegistrationCmd_StationName_Text].ToolTipText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.RegistrationCmd_StationName_Text].HeaderText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.RegistrationCmd_StationName_Text].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.RegistrationCmd_StationName_Text].ReadOnly = true;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.RegistrationCmd_StationName_Text].SortMode = DataGridViewColumnSortMode.Programmatic;

			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].HeaderText = StrongTypedStringTable.Levelling_Heading;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].ToolTipText = StrongTypedStringTable.Levelling_Heading;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].Width = 30;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].ReadOnly = true;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].SortMode = DataGridViewColumnSortMode.Programmatic;
			CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.Levelling_Heading].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Runs the first conflict check and check-box update once the grid is bound, then
			// refreshes the read-only cells and starts with levelling honoured.
			RefreshControlState();
			RefineCheckBoxIgnoreLevelling();
			_checkBoxIgnoreLevelling.Checked = false;
		}
		
		/// <summary>
		/// Check for conflict.
		/// </summary>
		private void verifyConflict()
		{
			// Only enabled stations that are not fixed take part in the check.
			var stationList = retrieveValidListOfStations();
			List<Tuple<RDImageStation, List<RDImageStation>>> stationConflicts = ScanningConflictHelper.ConflictingStations(stationList);
			
			List<Tuple<RDImageStation, CoordEntityBase>> coordConflicts = ScanningConflictHelper.ConflictingCoordinates(stationList, CoordQuality.AccuracyAchieved);
			
			// Either kind of conflict starts the flashing state; otherwise the button turns steady
			// and the refine panel is enabled again.
			if (coordConflicts.Count > 0 || stationConflicts.Count > 0)
			{
				activeRegisteringStatus();
			}
			else
			{
				progressToResolveConflict();
			}
			_resolveConflictsButton.Text = StrongTypedStringTable.ScanRegistration_ResolveConflicts;
		}
		
		private List<RDImageStation> retrieveValidListOfStations()
		{
			// Looks up each station by serial number in the current project's concordance and uses
			// its parent station only when that parent is an RDImageStation.
			Brimeto.Vce.Core.Concordance prjConc = (Brimeto.Vce.Core.Concordance)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance;
			List<RDImageStation> stationList = new List<RDImageStation>();
			foreach (RefinementStationInfo stationInfo in _stationList)
			{
				// Fixed rows are skipped, so a conflict on a fixed station alone never triggers
				// the flashing state.
				if (!stationInfo.IsFixed)
				{
					if (stationInfo.IsEnable)
					{
						PointCloudStation pointCloudStation = (PointCloudStation)prjConc.Lookup(stationInfo.GetSerialNumber());
						// Serial numbers that no longer resolve to a station are dropped silently.
						if (pointCloudStation != null)
						{
							RDImageStation station = pointCloudStation.ParentStation as RDImageStation;
							if (station != null)
							{
								stationList.Add(station);
							}
						}
					}
				}
			}
			return stationList;
		}
		
		private void _resolveConflictsButton_Click(object sender, EventArgs e)
		{
			var stationList = retrieveValidListOfStations();
			List<Tuple<RDImageStation, List<RDImageStation>>> stationConflicts = ScanningConflictHelper.ConflictingStations(stationList);
			
			List<Tuple<RDImageStation, CoordEntityBase>> coordConflicts = ScanningConflictHelper.ConflictingCoordinates(stationList, CoordQuality.AccuracyAchieved);
			
			// Coordinate conflicts are handled first; the second argument tells that dialog
			// whether station conflicts remain to be handled afterwards.
			if (coordConflicts.Count > 0)
			{
				using (ResolveCoordinateConflictsDlg conflictsDlg = new ResolveCoordinateConflictsDlg(coordConflicts,
				                                                                                      stationConflicts.Count > 0))
				{
					conflictsDlg.ShowDialog();
				}
			}
			
			// The lists were computed before the coordinate dialog, so this step uses the station
			// conflicts found at click time.
			if (stationConflicts.Count > 0)
			{
				using (ResolveStationConflictsDlg conflictsDlg = new ResolveStationConflictsDlg(stationConflicts, false))
				{
					conflictsDlg.ShowDialog();
				}
			}
			// Re-checks after the dialogs, so the flashing stops only if the conflicts were
			// actually resolved.
			verifyConflict();
		}
		
		/// <summary>
		/// Shows the resolve conflicts button and starts flashing it
		/// </summary>
		private void activeRegisteringStatus()
		{
			// Returns early when already flashing, so repeated checks do not restart the timer.
			if (_autoSizeTimer.Enabled == true)
			{
				return;
			}
			_resolveConflictsButton.Enabled = true;
			_resolveConflictsButton.Visible = true;
			
			_autoSizeTimer.Start();
			// Disables the panel holding the refine button and the ignore-levelling check box, so
			// refinement cannot start while conflicts are reported.
			ResolveConflictpanel.Enabled = false;
		}
		
		/// <summary>
		/// Stops flashing the resolve conflicts button
		/// </summary>
		private void progressToResolveConflict()
		{
			// Stopping the timer before setting the steady appearance prevents a later tick from
			// swapping it back.
			_autoSizeTimer.Stop();
			
			_resolveConflictsButton.Visible = true;
			_resolveConflictsButton.Enabled = true;
			_resolveConflictsButton.Appearance = _resolveConflictsButton.Appearances[StrongTypedStringTable.OverallRefinementCmd_ResolveConflicts];
			
			ResolveConflictpanel.Enabled = true;
		}

		/// <summary>
		/// Timer tick event handler
		/// </summary>
		private void AutoSizeTimer_Tick(object sender, EventArgs e)
		{
			// Each tick swaps between two appearances by key, so with the 100 ms interval the
			// button changes look ten times a second.
			if (_resolveConflictsButton.Appearance.Key == StrongTypedStringTable.ScanRegistration_ResolveConflicts)
			{
				_resolveConflictsButton.Appearance = _resolveConflictsButton.Appearances[StrongTypedStringTable.ScanRegistrationCmd_ResolveConflictButton];
			}
			else
			{
				_resolveConflictsButton.Appearance = _resolveConflictsButton.Appearances[StrongTypedStringTable.ScanRegistration_ResolveConflicts];
			}
		}

		/// <summary>
		/// Return a list of PointCloudStation for the GridView station list
		///</summary>
		private List<IPointCloudStation> RetrieveListOfStations()
		{
			// Collects every enabled row, fixed or not, in grid order; rows whose serial number no
			// longer resolves to a point-cloud station are skipped.
			List<IPointCloudStation> StationList = new List<IPointCloudStation>();
			foreach (RefinementStationInfo rowInfo in _stationList)
			{
				if (!rowInfo.IsEnable)
				{
					continue;
				}

				IPointCloudStation station = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(rowInfo.GetSerialNumber()) as IPointCloudStation;
				if (station != null)
				{
					StationList.Add(station);
				}
			}
			return StationList;
		}
		
		/// <summary>
		/// Return the selected fixed stations
		///</summary>
		private List<IPointCloudStation> RetrieveSelectedFixedListOfStations()
		{
			// Collects the rows that are both fixed and enabled; this is always a subset of the
			// list RetrieveListOfStations returns.
			List<IPointCloudStation> StationList = new List<IPointCloudStation>();
			foreach (RefinementStationInfo rowInfo in _stationList)
			{
				if (!rowInfo.IsFixed)
				{
					continue;
				}
				if (!rowInfo.IsEnable)
				{
					continue;
				}

				IPointCloudStation station = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(rowInfo.GetSerialNumber()) as IPointCloudStation;
				if (station != null)
				{
					StationList.Add(station);
				}
			}
			return StationList;
		}

		/// <summary>
		/// Updates the conflict state and the ignore levelling option
		/// </summary>
		private void RefreshControlState()
		{
			// Both steps read _stationList, so this runs after every change to the rows or their
			// check boxes.
			verifyConflict();
			btnStatus_EnabledChanged();
		}
		
		/// <summary>
		/// Verify if we can refine the selection
		/// We will verify some conditions and we will prompt a message if we can't refine for certain reasons
		/// </summary>
		private void RefineSelection()
		{
			List<IPointCloudStation> ListOfSelectedStations = null;
			List<IPointCloudStation> ListOfSelectedFixedStations = null;
			if (CommandContainer != null)
			{
				// Unsubscribes from the model events while refining, so entity edits made by the
				// refinement do not trigger a rebuild and a conflict check partway through; both
				// exit paths subscribe again.
				deregisterEvents();
				ListOfSelectedStations = RetrieveListOfStations();
				ListOfSelectedFixedStations = RetrieveSelectedFixedListOfStations();
				// When levelling is to be ignored, the names of levelled stations that are not
				// fixed are collected and shown for confirmation.
				if (Mode != RegistrationMode.Default)
				{
					// check for levelling issues
					List<string> listStationsUnLeveled = new List<string>();
					foreach (IPointCloudStation selectedItem in ListOfSelectedStations)
					{
						if (selectedItem.IsLeveled && !ListOfSelectedFixedStations.Contains(selectedItem))
						{
							listStationsUnLeveled.Add(PairwiseScanRegistrationCmd.GetPointCloudStationName(selectedItem));
						}
					}
					if (listStationsUnLeveled.Count > 0)
					{
						string strWarningMessage = StrongTypedStringTable.Unlevelling_Warning;
						
						foreach (string selStationStr in listStationsUnLeveled)
						{
							// Appends each name after a space, so for stations A and B the message
							// is the warning text followed by " A B".
							strWarningMessage = strWarningMessage + ' ' + selStationStr;
						}
						
						// Any answer other than OK cancels the refinement and restores the event
						// subscriptions.
						if (VceMessageBox.ShowWarningOKCancel(strWarningMessage) != DialogResult.OK)
						{
							registerEvent();
							return;
						}
					}
				}

				// The refine button is disabled while DoRefinement runs; the last argument is true
				// only in Default mode.
				RefineButton.Enabled = false;
				CommandContainer.DoRefinement(ref ListOfSelectedStations, ref ListOfSelectedFixedStations,
				                              Mode == RegistrationMode.Default);
				RefineButton.Enabled = true;
				registerEvent();
			}
		}

		private void BtnRefineClicked(object sender, EventArgs e)
		{
			RefineSelection();
		}
		
		private void btnCancelClicked(object sender, EventArgs e)
		{
			CloseCommand();
		}

		/// <summary>
		/// Event Handler for cell content which are clicked
		/// </summary>
		private void HandleCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on headers report a negative index and are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			
			if (CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Fixed_Text].Index == e.ColumnIndex ||
			    CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].Index == e.ColumnIndex)
			{
				RefinementStationInfo stationInfo = _stationList[e.RowIndex];
				DataGridViewCheckBoxCell checkboxCell = (DataGridViewCheckBoxCell)CrtlDataGridViewRefinementStationList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				// A read-only selection cell keeps its value and needs no refresh.
				if (CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].Index == e.ColumnIndex &&
				    checkboxCell.State == DataGridViewElementStates.ReadOnly)
				{
					return;
				}
				checkboxCell.Value = !(((bool)checkboxCell.Value));
				// If the clicked row was among the rows selected at mouse-down, the new value is
				// copied to every selected row in the same column. For example, with rows 2 and 5
				// selected, clicking the fixed box in row 5 sets row 2 to match.
				if (_selectedStationList.Contains(stationInfo.GetSerialNumber()))
				{
					foreach (uint station in _selectedStationList)
					{
						foreach (DataGridViewRow row in CrtlDataGridViewRefinementStationList.Rows)
						{
							// Finds the grid row holding this serial number, sets it, and breaks
							// to move on to the next selected station.
							if (station != _stationList[row.Index].GetSerialNumber())
							{
								continue;
							}
							DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)CrtlDataGridViewRefinementStationList.Rows[row.Index].Cells[e.ColumnIndex];
							// For select checkbox, read-only cells keep their state
							if (CrtlDataGridViewRefinementStationList.Columns[StrongTypedStringTable.OverallRefinementCmd_Selection_Text].Index == e.ColumnIndex &&
							    cell.State == DataGridViewElementStates.ReadOnly)
							{
								continue;
							}
							cell.Value = checkboxCell.Value;
							break;
						}
					}
				}
			}
			// Runs for any cell click with valid indexes, not only for the check-box columns.
			RefreshControlState();
		}
		
		private void CrtlDataGridViewRefinementStationList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Takes a fresh snapshot of the selected rows on each mouse-down.
			_selectedStationList.Clear();
			foreach (DataGridViewRow row in CrtlDataGridViewRefinementStationList.Rows)
			{
				if (row.Selected)
				{
					_selectedStationList.Add(_stationList[row.Index].GetSerialNumber());
				}
			}
		}

		/// <summary>
		/// <para>
		/// Event Handler for ok button
		/// </para>
		/// </summary>
		private void OKButtonClicked(object sender, EventArgs e)
		{
			CloseCommand();
		}
		
		///<summary>
		/// Updates the combo selection from the given selection object.
		///</summary> 
		///<param name="aSelection">the substation to be selected in the combo.</param>
		public void UpdateCombo(EntitySelection aSelection)
		{
			int tmpCount = 0;
			_currentProviderIndex = -1;
			// Picks the first subset that contains the first station of the given selection. For
			// example, if that station is in the second of three subsets, the index becomes 1.
			if (aSelection != null && aSelection.PointCloudStations.Count > 0)
			{
				foreach (EntitySelection entitySelection in _listOfSubsetOfStations)
				{
					if (entitySelection.PointCloudStations.Contains(aSelection.PointCloudStations[0]))
					{
						_currentProviderIndex = tmpCount;
						break;
					}
					tmpCount += 1;
				}
			}
			
			// Falls back to the first subset when no match is found; it stays -1 only when there
			// are no subsets.
			if (_currentProviderIndex == -1 && _listOfSubsetOfStations.Count > 0)
			{
				_currentProviderIndex = 0;
			}
			
			SelectComboIndex();
		}

		/// <summary>
		/// Returns true when registration cannot be applied to the station.
		/// </summary>
		private bool retrieveStationCanApplyRegistration(PointCloudStation station)
		{
			// Returns the negation of CanApplyRegistration, so a result of false means the station
			// can apply registration.
			if (!station.CanApplyRegistration)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		///<summary>
		/// Updates the content display on the CrtlDataGridViewRefinementStationList from the given selection object - loads stationList
		///</summary>
		private void ComboBoxFilesToRefine_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Saves the current rows by serial number so that the fixed and enable choices survive
			// a change of subset. For example, station 7 disabled in one subset is still disabled
			// when it shows up in the next.
			Dictionary<uint, RefinementStationInfo> stationInfoDict = new Dictionary<uint, RefinementStationInfo>();
			foreach (RefinementStationInfo stationInfo in _stationList)
			{
				stationInfoDict.Add(stationInfo.GetSerialNumber(), stationInfo);
			}
			
			CrtlDataGridViewRefinementStationList.Rows.Clear();
			_stationList.Clear();
			
			int newIndex = ComboBoxFilesToRefine.SelectedIndex;
			// A cleared selection leaves the grid empty and keeps the previous index.
			if (newIndex < 0)
			{
				return;
			}
			_currentProviderIndex = newIndex;
			
			// update the visual information based on selected item
			foreach (PointCloudStation station in _listOfSubsetOfStations[newIndex].PointCloudStations)
			{
				if (station == null)
				{
					continue;
				}
				// The check on the serial number adds each station only once, which also keeps the
				// dictionary built on the next change free of duplicate keys.
				if (!_stationList.Contains(((Brimeto.Vce.Core.Transactions.SnapInTransact)station).SerialNumber))
				{
					string stationName = PairwiseScanRegistrationCmd.GetPointCloudStationName(station);
					RefinementStationInfo dgvItem = new RefinementStationInfo(((Brimeto.Vce.Core.Transactions.SnapInTransact)station).SerialNumber)
					{
						StationName = stationName,
						IsFixed = (retrieveStationCanApplyRegistration(station) == false),
						IsLevelled = (station.IsLeveled ? StrongTypedStringTable.LevelledState_Yes : StrongTypedStringTable.LevelledState_No)
					};
					
					if (stationInfoDict.ContainsKey(dgvItem.GetSerialNumber()))
					{
						dgvItem.IsFixed = stationInfoDict[dgvItem.GetSerialNumber()].IsFixed;
						dgvItem.IsEnable = stationInfoDict[dgvItem.GetSerialNumber()].IsEnable;
					}
					_stationList.Add(dgvItem);
				}
			}

			// The list is sorted before the read-only cells are refreshed, because that refresh
			// matches rows to list entries by position.
			_stationList.Sort();
			RefineCheckBoxIgnoreLevelling();
			
			// updates the control states
			RefreshControlState();
		}

		///<summary>
		/// select right station in combo box
		///</summary>
		public void SelectComboIndex()
		{
			if (ComboBoxFilesToRefine.Items.Count > 0)
			{
				// An index past the end of the combo items is reset to the first item. Setting
				// SelectedIndex raises SelectedIndexChanged when the value changes, and that
				// rebuilds the grid.
				if (ComboBoxFilesToRefine.Items.Count <= _currentProviderIndex)
				{
					_currentProviderIndex = 0;
				}
				
				ComboBoxFilesToRefine.SelectedIndex = _currentProviderIndex;
			}
			else
			{
				ComboBoxFilesToRefine.SelectedIndex = -1;
			}
		}
		
		///<summary>
		/// Updates the read-only state of the fixed check boxes in the station list
		///</summary>
		private void RefineCheckBoxIgnoreLevelling()
		{
			// Does nothing until the grid shows exactly one row per list entry, for example before
			// OnLoad binds the data source.
			if (CrtlDataGridViewRefinementStationList.Rows.Count != _stationList.Count)
			{
				return;
			}
			int rowId = 0;
			foreach (RefinementStationInfo stationInfo in _stationList)
			{
				DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)CrtlDataGridViewRefinementStationList.Rows[rowId].Cells[StrongTypedStringTable.OverallRefinementCmd_Levelling_Text];
				PointCloudStation station = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(
					stationInfo.GetSerialNumber()) as PointCloudStation;
				// The cell is read-only and grey when the station no longer resolves or when its
				// CanApplyRegistration is true; otherwise it is editable with the default look.
				if (station == null || retrieveStationCanApplyRegistration(station) == false)
				{
					checkBoxCell.ReadOnly = true;
					checkBoxCell.Style.ForeColor = Color.Gray;
					checkBoxCell.FlatStyle = FlatStyle.Flat;
				}
				else
				{
					checkBoxCell.ReadOnly = false;
					checkBoxCell.FlatStyle = FlatStyle.Standard;
					checkBoxCell.Style.ForeColor = Color.Empty;
				}
				
				// Repaints the cell so the style change shows at once.
				CrtlDataGridViewRefinementStationList.InvalidateCell(checkBoxCell);
				rowId += 1;
			}
		}
		
		///<summary>
		/// Event handler for row data added
		///</summary>
		private void CrtlDataGridViewRefinementStationList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
		}

		internal RegistrationMode Mode
		{
			get
			{
				return _registrationMode;
			}
			set
			{
				_registrationMode = value;
			}
		}
		
		///<summary>
		/// Event handler to update refinement option to ignore levelling
		///</summary>
		private void chkIgnoreLevelling_CheckedChanged(object sender, EventArgs e)
		{
			// Only the two values are used; any state other than checked maps to Default.
			Mode = _checkBoxIgnoreLevelling.Checked ? RegistrationMode.IgnoreLevelling : RegistrationMode.Default;
		}
		
		///<summary>
		/// Enables the ignore levelling option only when a levelled station that is not fixed is selected.
		///</summary>
		private void btnStatus_EnabledChanged()
		{
			// The check box is enabled as soon as one enabled station is levelled and not fixed.
			// If there is none, including when the list is empty, it is disabled.
			List<IPointCloudStation> listStationsToRefine = RetrieveListOfStations();
			List<IPointCloudStation> listStationsFixed = RetrieveSelectedFixedListOfStations();
			
			foreach (IPointCloudStation station in listStationsToRefine)
			{
				if (station.IsLeveled && !listStationsFixed.Contains(station))
				{
					_checkBoxIgnoreLevelling.Enabled = true;
					return;
				}
			}
			_checkBoxIgnoreLevelling.Enabled = false;
		}

		/// <summary>
		/// Builds the layout as two explorer-bar groups. The first, 300 pixels high, holds the
		/// conflicts button, the subset combo and the station grid; the second, 60 pixels high,
		/// holds the ignore-levelling check box and the refine button. It also adds the keyed
		/// appearances to the button's Appearances collection, so the flashing code can select them
		/// by key, and wires the grid, combo, check box and button events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources;
			Infragistics.Win.Appearance appearance1;
			Infragistics.Win.Appearance appearance2;
			Infragistics.Win.Appearance appearance3;
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1;
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(OverallRefinementCmdUI));
			appearance1 = new Infragistics.Win.Appearance();
			appearance2 = new Infragistics.Win.Appearance(StrongTypedStringTable.OverallRefinementCmd_ResolveConflicts, 60);
			appearance3 = new Infragistics.Win.Appearance(StrongTypedStringTable.OverallRefinementCmd_ResolveConflictsPushedState, 66);
			ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			ButtonPanelContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			_resolveConflictsButton = new Infragistics.Win.Misc.UltraButton();
			tableLayoutPanel5 = new TableLayoutPanel();
			CrtlDataGridViewRefinementStationList = new DataGridView();
			ComboBoxFilesToRefine = new ComboBox();
			ultraExplorelContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			ResolveConflictpanel = new TableLayoutPanel();
			RefineButton = new Button();
			_checkBoxIgnoreLevelling = new CheckBox();
			appStylistRuntime = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(components);
			statusProvider = new StatusProvider(components);
			ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			ButtonPanel.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)CrtlDataGridViewRefinementStationList).BeginInit();
			ResolveConflictpanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ultraExplorerBar).BeginInit();
			this.SuspendLayout();
			
			resources.ApplyResources(ButtonPanel, StrongTypedStringTable.OverallRefinementCmd_ButtonPanel);
			resources.ApplyResources(Cancel, StrongTypedStringTable.VceUICmd_CancelButtonText);
			Cancel.Click += new EventHandler(btnCancelClicked);
			
			resources.ApplyResources(Ok, StrongTypedStringTable.ScanRegistration_ResolveConflicts);
			Ok.Click += new EventHandler(OKButtonClicked);
			
			resources.ApplyResources(ButtonPanelContainer, StrongTypedStringTable.ScanRegistration_ResolveConflicts);
			ButtonPanelContainer.Controls.Add(_resolveConflictsButton);
			ButtonPanelContainer.Controls.Add(tableLayoutPanel5);
			ButtonPanelContainer.Name = StrongTypedStringTable.ScanRegistration_ResolveConflicts;
			
			resources.ApplyResources(_resolveConflictsButton, StrongTypedStringTable.ScanRegistration_ResolveConflicts);
			appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(247, 243, 0);
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			_resolveConflictsButton.Appearance = appearance1;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(247, 243, 0);
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			_resolveConflictsButton.Appearances.Add(appearance2);
			_resolveConflictsButton.Appearances.Add(appearance3);
			_resolveConflictsButton.Name = StrongTypedStringTable.OverallRefinementCmd_Levelling_Text;
			
			resources.ApplyResources(tableLayoutPanel5, StrongTypedStringTable.RegistrationCmd_ViewToRefine_Text);
			tableLayoutPanel5.Controls.Add(CrtlDataGridViewRefinementStationList, 0, 1);
			tableLayoutPanel5.Controls.Add(ComboBoxFilesToRefine, 0, 0);
			tableLayoutPanel5.Name = StrongTypedStringTable.RegistrationCmd_ViewToRefine_Text;
			CrtlDataGridViewRefinementStationList.AllowUserToAddRows = false;
			CrtlDataGridViewRefinementStationList.AllowUserToDeleteRows = false;
			CrtlDataGridViewRefinementStationList.AllowUserToResizeRows = false;
			
			resources.ApplyResources(CrtlDataGridViewRefinementStationList, StrongTypedStringTable.OverallRefinementCmd_List);
			CrtlDataGridViewRefinementStationList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			CrtlDataGridViewRefinementStationList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			CrtlDataGridViewRefinementStationList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			CrtlDataGridViewRefinementStationList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			CrtlDataGridViewRefinementStationList.Name = StrongTypedStringTable.OverallRefinementCmd_List;
			CrtlDataGridViewRefinementStationList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			CrtlDataGridViewRefinementStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			CrtlDataGridViewRefinementStationList.TabStop = false;
			CrtlDataGridViewRefinementStationList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(HandleCellContentClick);
			CrtlDataGridViewRefinementStationList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(CrtlDataGridViewRefinementStationList_CellMouseDown);
			CrtlDataGridViewRefinementStationList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(CrtlDataGridViewRefinementStationList_RowsAdded);
			
			resources.ApplyResources(ComboBoxFilesToRefine, StrongTypedStringTable.RegistrationCmd_Selection_Text);
			ComboBoxFilesToRefine.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBoxFilesToRefine.FormattingEnabled = true;
			ComboBoxFilesToRefine.Name = StrongTypedStringTable.RegistrationCmd_Selection_Text;
			ComboBoxFilesToRefine.SelectedIndexChanged += new System.EventHandler(ComboBoxFilesToRefine_SelectedIndexChanged);
			ultraExplorelContainer.Controls.Add(ResolveConflictpanel);
			
			resources.ApplyResources(ultraExplorelContainer, StrongTypedStringTable.RegistrationCmd_Settings_Text);
			ultraExplorelContainer.Name = StrongTypedStringTable.RegistrationCmd_Settings_Text;
			
			resources.ApplyResources(ResolveConflictpanel, StrongTypedStringTable.OverallRefinementCmd_Levelling_Text);
			ResolveConflictpanel.Controls.Add(RefineButton, 0, 1);
			ResolveConflictpanel.Controls.Add(_checkBoxIgnoreLevelling, 0, 0);
			ResolveConflictpanel.Name = StrongTypedStringTable.OverallRefinementCmd_Levelling_Text;
			
			resources.ApplyResources(RefineButton, StrongTypedStringTable.ScanOrientationCmd_Refine);
			RefineButton.Name = StrongTypedStringTable.ScanOrientationCmd_Refine;
			RefineButton.UseVisualStyleBackColor = true;
			RefineButton.Click += new System.EventHandler(BtnRefineClicked);
			
			resources.ApplyResources(_checkBoxIgnoreLevelling, StrongTypedStringTable.OverallRefinementCmd_WithoutLevelling);
			_checkBoxIgnoreLevelling.Name = StrongTypedStringTable.OverallRefinementCmd_WithoutLevelling;
			_checkBoxIgnoreLevelling.UseVisualStyleBackColor = true;
			_checkBoxIgnoreLevelling.CheckedChanged += new System.EventHandler(chkIgnoreLevelling_CheckedChanged);
			ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			
			resources.ApplyResources(ultraExplorerBar, "ultraExplorerBar");
			ultraExplorerBar.AnimationEnabled = false;
			ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			ultraExplorerBar.Controls.Add(ButtonPanelContainer);
			ultraExplorerBar.Controls.Add(ultraExplorelContainer);
			ultraExplorerBarGroup1.Container = ButtonPanelContainer;
			ultraExplorerBarGroup1.Settings.ContainerHeight = 300;
			resources.ApplyResources(ultraExplorerBarGroup1, StrongTypedStringTable.OverallRefinementCmd_List);
			ultraExplorerBarGroup2.Container = ultraExplorelContainer;
			ultraExplorerBarGroup2.Settings.ContainerHeight = 60;
			resources.ApplyResources(ultraExplorerBarGroup2, "");
			ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[]{ultraExplorerBarGroup1, ultraExplorerBarGroup2});
			ultraExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			ultraExplorerBar.GroupSpacing = 4;
			ultraExplorerBar.Margins.Bottom = 4;
			ultraExplorerBar.Margins.Left = 4;
			ultraExplorerBar.Margins.Right = 4;
			ultraExplorerBar.Margins.Top = 4;
			ultraExplorerBar.Name = "ultraExplorerBar";
			ultraExplorerBar.SettingsKey = "";
			ultraExplorerBar.ShowDefaultContextMenu = false;
			ultraExplorerBar.TabStop = false;
			
			resources.ApplyResources(this, StrongTypedStringTable.ScanOrientationCmd_Title);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(ultraExplorerBar);
			this.Name = StrongTypedStringTable.ScanOrientationCmd_Refine;
			this.Controls.SetChildIndex(ultraExplorerBar, 0);
			this.Controls.SetChildIndex(ButtonPanel, 0);
			ButtonPanel.ResumeLayout(false);
			tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)CrtlDataGridViewRefinementStationList).EndInit();
			ResolveConflictpanel.ResumeLayout(false);
			ResolveConflictpanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)ultraExplorerBar).EndInit();
			this.ResumeLayout(false);
		}
	}
}
