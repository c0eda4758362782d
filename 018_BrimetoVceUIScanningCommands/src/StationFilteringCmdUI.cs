/*
 * Shows the options panel for station filtering and passes the user's choices to the command. A
 * member selection feeds UpdateStationFilteringCommandCompanions, which asks the command for the
 * stations in any selected point cloud region and lists the ones that have scans in a name-sorted,
 * check-box grid. A master check box turns every row on or off, and dataGridCheckBoxPropagation
 * keeps a single cell click from starting that bulk change. The execute button checks the
 * interval, saves it to the options, resolves the checked rows by serial number and asks the
 * command to filter. Mouse selection handlers are pushed in OnEnter and removed in OnLeave, so
 * those two calls must stay paired.
 */
namespace Brimeto.Vce.UI.ScanningCommands
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinExplorerBar;
	using Brimeto.DiskIO;
	using Brimeto.Sdk.UI;
	using Brimeto.Vce.Core;
	using Brimeto.Vce.Core.Components;
	using Brimeto.Vce.Data.Scanning;
	using Brimeto.Vce.GraphicsEngineHoops;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.PointCloud;
	using Brimeto.Vce.Interfaces.PointCloudIntegration;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.UI.BaseCommands;
	using Brimeto.Vce.UI.Client;
	using Brimeto.Vce.UI.Controls;
	using Brimeto.Vce.UI.UIManager;

	/// <summary>
	/// Provides user interface for <see cref="StationFilteringCmd"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class StationFilteringCmdUI : ScanningCommandUI
	{
		/// <summary>
		/// Grid data source holding AutomaticScanRegistrationStationInfo entries. It is cleared and
		/// refilled in place on every selection change, so the grid stays bound to this same
		/// object.
		/// </summary>
		BindingList<StationInfo> stationsOccurInPointCloudRegions = new SortableBindingList<StationInfo>();
		/// <summary>
		/// Created in OnEnter and disposed and set to null in OnLeave, so it is null whenever the
		/// panel does not have focus.
		/// </summary>
		SelectWithMousePolicy selectWithMousePolicy = null;
		/// <summary>
		/// True only while DataGridView_CellClick sets propagateCheckBox, so
		/// PropagateCheckBox_CheckedChanged does not overwrite the IsEnable value of every row.
		/// </summary>
		bool dataGridCheckBoxPropagation = false;
		#region Constructor.

		/// <summary>
		/// Initializes a new instance of <see cref="StationFilteringCmdUI"/>.
		/// Constructor.
		/// </summary>
		/// <param name="command">Associated command.</param>
		public StationFilteringCmdUI(StationFilteringCmd command)
			: base(command)
		{
			// Required designer method.
			this.InitializeComponent();

			// Restore the last used interval.
			Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			// Reads the saved interval, or the default when none is saved, and formats it in the
			// project's linear units. ExecuteButton_Click writes back only values that pass
			// validation.
			this.distanceEdit.Text = project.Units.Linear.Format(OptionsManager.GetDouble(Constants.OPTIONS_STATION_FILTERING_INTERVAL, Constants.DEFAULT_STATION_FILTERING_INTERVAL));
		}
		#endregion

		#region Protected methods (overridden).
		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on an explicit dispose and not during
			// finalization.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <inheritdoc/>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Keeps the listed user commands out of the context menu of the selection button.
			SelectionContextMenuHandler selectionHandler = new SelectionContextMenuHandler
			{
				ExcludedCommands = Constants.USER_COMMAND_TO_EXCLUDE_FROM_STATION_SELECTION
			};
			this.memberSelection.ButtonContextMenu = selectionHandler;
			// Ties the member selection to the coordinate system of the project's world view.
			this.memberSelection.LockedCoordinateSystem = ((WorldView)UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;

			// Do not over-ride the regular "selection change" policy.
			this.memberSelection.OptionsButtonVisibility = false;
			// Cleared before the list is rebuilt, so any check box change made during the rebuild
			// reaches PropagateCheckBox_CheckedChanged and applies to every row.
			this.dataGridCheckBoxPropagation = false;
			this.UpdateStationFilteringCommandCompanions();
			// Bound after the first fill; the columns set up below exist only once the data source
			// is set.
			this.dataGridView.DataSource = this.stationsOccurInPointCloudRegions;
			this.dataGridView.RowHeadersVisible = false;
			// Puts the station name column first and the check box column second.
			this.dataGridView.Columns[Constants.COL_TEXT_FIELD_INTERVAL].DisplayIndex = 0;
			this.dataGridView.Columns[Constants.COL_CHECK_BOX].DisplayIndex = 1;
			this.dataGridView.Columns[Constants.COL_TEXT_FIELD_INTERVAL].HeaderText = StrongTypedStringTable.StationFilteringCmdUI_StationName_Text;
			this.dataGridView.Columns[Constants.COL_CHECK_BOX].HeaderText = StrongTypedStringTable.StationFilteringCmdUI_IsSelected_Text;
			this.dataGridView.Columns[Constants.COL_TEXT_FIELD_INTERVAL].ReadOnly = true;
			// The cell click handler toggles the check box; the grid must not toggle it as well.
			this.dataGridView.Columns[Constants.COL_CHECK_BOX].ReadOnly = true;
			// Both columns can be sorted by clicking their headers; SortableBindingList provides
			// the sorting support.
			this.dataGridView.Columns[Constants.COL_TEXT_FIELD_INTERVAL].SortMode = DataGridViewColumnSortMode.Automatic;
			this.dataGridView.Columns[Constants.COL_CHECK_BOX].SortMode = DataGridViewColumnSortMode.Automatic;
			this.dataGridView.AutoResizeColumnHeadersHeight();
		}

		/// <summary>
		/// Update StationFilteringCmd Companions
		/// </summary>
		private void UpdateStationFilteringCommandCompanions()
		{
			// The list stays empty if the command is not a StationFilteringCmd or if the selection
			// has no point cloud region.
			this.stationsOccurInPointCloudRegions.Clear();
			List<EntitySelection> listOfStations = new List<EntitySelection>();
			StationFilteringCmd stationFilteringCommand = this.Command as StationFilteringCmd;

			if (stationFilteringCommand != null)
			{
				Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
				ICollectionOfEntities entitySelections = this.memberSelection.SelectedMembers(project);
				// The command is asked for stations only when at least one PointCloudRegion is
				// selected.
				if (IsEntitySelectionContainsPointClouds(ref entitySelections))
				{
					listOfStations = stationFilteringCommand.GetListOfStationsFromPointCloudRegion(ref entitySelections, out bool selectAll);
				}
			}

			foreach (EntitySelection entitySelection in listOfStations)
			{
				foreach (IPointCloudStation pointCloudStation in entitySelection.PointCloudStations)
				{
					// Display stations that have scans.
					if (pointCloudStation.Scans.Count() > 0)
					{
						// Each row keeps the station's serial number, which GetListOfStations
						// later uses to look up the live station object.
						string stationName = PairwiseScanRegistrationCmd.GetPointCloudStationName(pointCloudStation);
						AutomaticScanRegistrationStationInfo automaticScanRegistrationStationInfo = new AutomaticScanRegistrationStationInfo(pointCloudStation.SerialNumber)
						{
							StationName = stationName
						};
						this.stationsOccurInPointCloudRegions.Add(automaticScanRegistrationStationInfo);
					}
				}
			}

			// With no stations, execute and the master check box are disabled and focus returns to
			// the selection, so the user can pick again.
			if (this.stationsOccurInPointCloudRegions.Count <= 0)
			{
				this.memberSelection.Focus();
				this.propagateCheckBox.Checked = false;
				this.propagateCheckBox.Enabled = false;
				this.executeBtn.Enabled = false;
			}
			else
			{
				// If the box was unchecked, this change runs PropagateCheckBox_CheckedChanged,
				// which enables every row and the execute button.
				this.propagateCheckBox.Checked = true;
				this.propagateCheckBox.Enabled = true;
				this.executeBtn.Enabled = true;
			}

			// Sorts by name and refills the same list, for example "B", "A" becomes "A", "B", so
			// the grid keeps its binding.
			List<StationInfo> sortedStations = this.stationsOccurInPointCloudRegions.OrderBy(s => s.StationName).ToList();
			this.stationsOccurInPointCloudRegions.Clear();
			sortedStations.ForEach(this.stationsOccurInPointCloudRegions.Add);
		}

		/// <summary>
		/// If <paramref name="projectMember"/> contains a point cloud region then return true; otherwise, return false.
		/// </summary>
		/// <param name="projectMember">
		/// The selected project members.
		/// </param>
		/// <returns>
		/// Return true if <paramref name="projectMember"/> contains a point cloud region; otherwise, false.
		/// </returns>
		private bool IsEntitySelectionContainsPointClouds(ref ICollectionOfEntities projectMember)
		{
			// Stops at the first PointCloudRegion it finds; an empty collection gives false. The
			// ref parameter is only read.
			bool containsPointClouds = false;
			foreach (ISnapIn snapIn in projectMember)
			{
				if (snapIn is PointCloudRegion)
				{
					containsPointClouds = true;
					break;
				}
			}
			return containsPointClouds;
		}

		/// <inheritdoc/>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// The policy is built from the IClientSupport service; its cursor, mouse-down and
			// mouse-up handlers sit on top of the dispatcher's stacks while the panel has focus.
			this.selectWithMousePolicy = new SelectWithMousePolicy(Server.TheServer.ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
			GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(this.selectWithMousePolicy.ShowCursorHandler));
			GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(this.selectWithMousePolicy.MouseDownInView));
			GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(this.selectWithMousePolicy.MouseUpInView));
			GestureDispatcher.RedisplayCursor();
		}

		/// <inheritdoc/>
		protected override void OnLeave(EventArgs e)
		{
			try
			{
				base.OnLeave(e);
				// New delegates over the same policy methods stand for the handlers pushed in
				// OnEnter, and they are removed in the reverse of the push order.
				GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(this.selectWithMousePolicy.MouseUpInView));
				GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(this.selectWithMousePolicy.MouseDownInView));
				GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(this.selectWithMousePolicy.ShowCursorHandler));
				GestureDispatcher.RedisplayCursor();
			}
			finally
			{
				// Runs even if the base call or a removal throws, so the policy is always disposed
				// when focus leaves.
				this.selectWithMousePolicy.Dispose();
				this.selectWithMousePolicy = null;
			}
		}
		#endregion Protected methods.

		#region Event Handlers.

		/// <summary>
		/// Cancels this command. (Event handler).
		/// </summary>
		/// <param name="sender">Object that triggers this event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void CloseCurrentDialog_Click(object sender, EventArgs e)
		{
			// Removing previously selected more visuals.
			this.ResetAllSelection();
			// The color modes and the global selection are reset before the command closes.
			this.CloseCommand();
		}

		/// <summary>
		/// This event handler cull out point-cloud stations that have data inside or near the selected member.
		/// </summary>
		/// <param name="sender">Object that triggers this event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void ExecuteButton_Click(object sender, EventArgs e)
		{
			if (this.Command is StationFilteringCmd stationFilteringCommand)
			{
				// NaN and values of zero or less give the same error and move focus back; nothing
				// is saved in either case.
				double resolution = (double)this.distanceEdit.Distance;
				if (double.IsNaN(resolution))
				{
					this.errorProvider.SetError(this.distanceEdit, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
					this.distanceEdit.Focus();
				}
				else if (resolution <= 0)
				{
					this.errorProvider.SetError(this.distanceEdit, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
					this.distanceEdit.Focus();
				}
				else
				{
					// Saved before the station check, so a valid interval is kept even if the run
					// stops because the list is empty.
					OptionsManager.SetValue(Constants.OPTIONS_STATION_FILTERING_INTERVAL, resolution);

					if (this.stationsOccurInPointCloudRegions.Count == 0)
					{
						this.errorProvider.SetError(this.memberSelection, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidSelection);
						this.memberSelection.Focus();
					}
					else
					{
						// Holds only the checked rows whose serial numbers still resolve to a
						// station.
						List<KeyValuePair<string, IPointCloudStation>> listOfStations = this.GetListOfStations();
						
						// Getting selected members.
						ICollectionOfEntities projectMember = this.memberSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
						
						// Fix selection.
						if (!this.IsEntitySelectionContainsPointClouds(ref projectMember))
						{
							// Falls back to the global selection when the panel's own selection
							// has no point cloud region.
							projectMember = GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
						}

						if (listOfStations.Any())
						{
							// Graphics caching is paused during the computation; the token is
							// disposed when the using block ends, including on the early return.
							using (HoopsDisplay.GetWorldViewPauseGraphicsCacheToken(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
							{
								// When the computation returns false, the method returns early and
								// focus stays where it is.
								if (!stationFilteringCommand.ComputeStationFilteringByDistance(ref projectMember, ref listOfStations, resolution))
								{
									return;
								}
							}
						}
						else
						{
							// Runs when no checked row resolved to a station, in place of the
							// filtering.
							stationFilteringCommand.DisplayWhatShouldBeModify();
						}

						this.memberSelection.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Collects the enabled stations.
		/// </summary>
		/// <returns>
		/// Returns station name and point cloud station in key-value pair.
		/// </returns>
		private List<KeyValuePair<string, IPointCloudStation>> GetListOfStations()
		{
			List<KeyValuePair<string, IPointCloudStation>> listOfStations = new List<KeyValuePair<string, IPointCloudStation>>();
			foreach (StationInfo stationInfo in this.stationsOccurInPointCloudRegions)
			{
				if (stationInfo.IsEnable)
				{
					// A row whose serial number no longer resolves to an IPointCloudStation is
					// skipped without any message.
					if (UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(stationInfo.GetSerialNumber()) is IPointCloudStation pointCloudStation)
					{
						listOfStations.Add(new KeyValuePair<string, IPointCloudStation>(stationInfo.StationName, pointCloudStation));
					}
				}
			}
			return listOfStations;
		}

		/// <summary>
		/// Refreshes the station list when the selected members change.
		/// </summary>
		/// <param name="sender">Object that triggers this event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void MemberSelection_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			// Color modes are restored before the list is rebuilt for the new selection.
			this.RestoreDisplayMode();
			this.UpdateStationFilteringCommandCompanions();
		}

		/// <summary>
		/// Toggle between single or multi-selection of station.
		/// </summary>
		/// <param name="sender">
		/// Object ties to this method.
		/// </param>
		/// <param name="e">
		/// DataGridViewCellEventArgs represents the event arguments associated with a DataGridView control's cell-related events.
		/// </param>
		private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Commits any pending grid edit before the clicked cell's value is read and changed.
			this.dataGridView.EndEdit();

			// Only a click on a check box cell changes the selection.
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				// Getting the datagrid cell.
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

				// Toggling the clicked station.
				cell.Value = !(bool)cell.Value;

				// True while every other station is enabled.
				bool dataGridIsEnabled = true;

				// To count the number of stations that are disabled.
				int itemDisableCount = 0;

				// Step 1 check the state of all stations.
				foreach (DataGridViewRow row in this.dataGridView.Rows)
				{
					// Rows whose item is not an AutomaticScanRegistrationStationInfo are left out
					// of both counts.
					if (row.DataBoundItem is AutomaticScanRegistrationStationInfo info)
					{
						// The clicked row is left out here, so the check below can combine the
						// other rows with the clicked cell's new value.
						if (row.Index != e.RowIndex)
						{
							if (!info.IsEnable)
							{
								dataGridIsEnabled = false;
							}
						}

						if (!info.IsEnable)
						{
							itemDisableCount++;
						}
					}
				}

				// Step 2 Determine selecting all or selecting one.
				this.dataGridCheckBoxPropagation = true;
				// The master box is checked only if the clicked box is now checked and every other
				// row is enabled. For example, with three stations of which two are enabled,
				// checking the third checks the master box.
				if (dataGridIsEnabled && (bool)cell.Value)
				{
					this.propagateCheckBox.Checked = true;
				}
				else
				{
					this.propagateCheckBox.Checked = false;
				}
					
				// If every row is disabled, execute is turned off. For example, with two rows both
				// unchecked, the count of 2 equals Rows.Count.
				if (itemDisableCount == this.dataGridView.Rows.Count)
				{
					this.executeBtn.Enabled = false;
					this.propagateCheckBox.Checked = false;
				}
				else
				{
					// At least one row is still enabled, so filtering can run.
					this.executeBtn.Enabled = true;
				}

				// Event handler restore back so that select all would work.
				this.dataGridCheckBoxPropagation = false;
			}

			// Effectively UnSelectAll();
			dataGridView.ClearSelection();
		}

		/// <summary>
		/// To select or unselected all point cloud station.
		/// </summary>
		/// <param name="sender">
		/// Object ties to this method.
		/// </param>
		/// <param name="e">
		/// EventArgs represents the event arguments associated with a CheckBox control's event.
		/// </param>
		private void PropagateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Make sure that there is no infinite loop during this event.
			if (this.dataGridCheckBoxPropagation is false)
			{
				// We want to Select or Unselect all.
				bool selectAll = true;
				// Checked enables execute and sets every row's IsEnable to true; unchecked
				// disables execute and sets every row to false.
				if (this.propagateCheckBox.Checked)
				{
					this.executeBtn.Enabled = true;
				}
				else
				{
					selectAll = false;
					this.executeBtn.Enabled = false;
				}

				// Get all the element.
				foreach (StationInfo item in this.stationsOccurInPointCloudRegions)
				{
					((AutomaticScanRegistrationStationInfo)item).IsEnable = selectAll;
				}
			}

			// Redraw Datagrid with new data.
			this.dataGridView.Refresh();
		}

		/// <summary>
		/// Validate distance edit.
		/// </summary>
		/// <param name="sender">DistanceEdit</param>
		/// <param name="e">Standard event arguments.</param>
		private void DistanceEdits_Leave(object sender, EventArgs e)
		{
			// Only adds an error for NaN or values of zero or less; a valid value does not clear
			// an earlier error.
			double edit = (double)this.distanceEdit.Distance;
			if (double.IsNaN(edit) || edit <= (double)0)
			{
				this.errorProvider.SetError(this.distanceEdit, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
			}
		}
		#endregion Event Handlers.

		#region Helper Methods.
		/// <summary>
		/// Restore back ready-to-use point cloud stations.
		/// </summary>
		public void RestoreDisplayMode()
		{
			// The color mode comes from the options, with ColorMode.Default used when none is
			// saved.
			ColorMode renderMode = (ColorMode)OptionsManager.GetInt(Constants.OPTIONS_POINT_CLOUD_COLOR_MODE, (int)ColorMode.Default);
			Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			// Restore the initial display mode.
			IEnumerable<IPointCloudRegion> selectedMembers = GlobalSelection.SelectedMembers(project).OfType<IPointCloudRegion>();
			// Restores the selected point cloud regions if there are any; otherwise it restores
			// every exposed region in the project.
			if (selectedMembers.Count() > 0)
			{
				// Restoring the used point cloud to he initial display mode.
				selectedMembers.ToList().ForEach((a) =>
				{
					a.ColorMode = renderMode;
				});
			}
			else
			{
				// All point cloud.
				ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>().ToList().ForEach(a =>
				{
					a.ColorMode = renderMode;
				});
			}
		}

		/// <summary>
		/// Get project's state back to the original state.
		/// </summary>
		public void ResetAllSelection()
		{
			// Must run before GlobalSelection.Clear, because RestoreDisplayMode uses the global
			// selection to choose which regions to restore.
			this.RestoreDisplayMode();

			// Clear all selection.
			GlobalSelection.Clear();
		}
		#endregion Helper Methods.

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private UltraExplorerBarContainerControl ultraExplorerBarContainer;
		private StatusProvider errorProvider;
		private UltraExplorerBar ultraExplorerBar;
		private MemberSelection memberSelection;
		/// <summary>
		/// Enabled or disabled by UpdateStationFilteringCommandCompanions, DataGridView_CellClick
		/// and PropagateCheckBox_CheckedChanged, depending on how many rows are enabled.
		/// </summary>
		private Button executeBtn;
		private Label selectPointCloudStationLabel;
		private CheckBox propagateCheckBox;
		private DistanceEdit distanceEdit;
		private Label label3;
		private Label label2;
		private Label label1;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel4;
		private DataGridView dataGridView;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StationFilteringCmdUI));
			UltraExplorerBarGroup explorerBarGroup = new UltraExplorerBarGroup();
			this.ultraExplorerBarContainer = new UltraExplorerBarContainerControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.executeBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.distanceEdit = new DistanceEdit();
			this.errorProvider = new StatusProvider(this.components);
			this.memberSelection = new MemberSelection();
			this.selectPointCloudStationLabel = new Label();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.propagateCheckBox = new CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.ultraExplorerBar = new UltraExplorerBar();
			this.label2 = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
			this.ultraExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.CloseCurrentDialog_Click);
			// 
			// OK
			// 
			resources.ApplyResources(this.Ok, "Ok");
			// 
			// ultraExplorerBarContainer
			// 
			resources.ApplyResources(this.ultraExplorerBarContainer, "ultraExplorerBarContainer");
			this.ultraExplorerBarContainer.Name = "ultraExplorerBarContainer";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackColor = Color.Transparent;
			this.tableLayoutPanel2.Controls.Add(this.executeBtn, 0, 8);
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.distanceEdit, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.memberSelection, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.selectPointCloudStationLabel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.dataGridView, 0, 5);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// executeBtn
			// 
			resources.ApplyResources(this.executeBtn, "testStationFiteringBtn");
			this.executeBtn.Name = "testStationFiteringBtn";
			this.executeBtn.UseVisualStyleBackColor = true;
			this.executeBtn.Click += new System.EventHandler(this.ExecuteButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// distanceEdit
			// 
			resources.ApplyResources(this.distanceEdit, "distanceEdit");
			this.distanceEdit.BackColor = System.Drawing.Color.Transparent;
			this.distanceEdit.CursorStyle = CursorStyle.CrossHair;
			this.distanceEdit.Name = "distanceEdit";
			this.distanceEdit.ShowCircleCursor = false;
			this.distanceEdit.StatusProvider = this.errorProvider;
			this.distanceEdit.Leave += new System.EventHandler(this.DistanceEdits_Leave);
			this.errorProvider.ContainerControl = this;
			// 
			// memberSelection
			// 
			resources.ApplyResources(this.memberSelection, "memberSelection");
			this.memberSelection.BackColor = System.Drawing.Color.Transparent;
			this.memberSelection.Name = "memberSelection";
			this.memberSelection.StatusProvider = null;
			this.memberSelection.ValueChanged += new ValueChangedEventHandler(this.MemberSelection_ValueChanged);
			// 
			// selectPointCloudStationLabel
			// 
			resources.ApplyResources(this.selectPointCloudStationLabel, "selectPointCloudStationLabel");
			this.selectPointCloudStationLabel.BackColor = System.Drawing.Color.Transparent;
			this.selectPointCloudStationLabel.Name = "selectPointCloudStationLabel";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.propagateCheckBox, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// propagateCheckBox
			// 
			resources.ApplyResources(this.propagateCheckBox, "selectPointCloudStationCheckBox");
			this.propagateCheckBox.Checked = true;
			this.propagateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.propagateCheckBox.Name = "selectPointCloudStationCheckBox";
			this.propagateCheckBox.UseVisualStyleBackColor = true;
			this.propagateCheckBox.CheckedChanged += new EventHandler(this.PropagateCheckBox_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.TabStop = false;
			this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);
			// 
			// ultraExplorerBar
			// 
			this.ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
			this.ultraExplorerBar.AnimationEnabled = false;
			this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainer);
			explorerBarGroup.Container = this.ultraExplorerBarContainer;
			explorerBarGroup.Settings.ContainerHeight = 100;
			explorerBarGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
			explorerBarGroup.Settings.ItemAreaInnerMargins.Bottom = 0;
			explorerBarGroup.Settings.ItemAreaInnerMargins.Left = 0;
			explorerBarGroup.Settings.ItemAreaInnerMargins.Right = 0;
			explorerBarGroup.Settings.ItemAreaInnerMargins.Top = 0;
			explorerBarGroup.Settings.ItemAreaOuterMargins.Bottom = 0;
			explorerBarGroup.Settings.ItemAreaOuterMargins.Left = 0;
			explorerBarGroup.Settings.ItemAreaOuterMargins.Right = 0;
			explorerBarGroup.Settings.ItemAreaOuterMargins.Top = 0;
			explorerBarGroup.Settings.Style = GroupStyle.UltraToolbar;
			resources.ApplyResources(explorerBarGroup, "explorerBarGroup1");
			explorerBarGroup.ForceApplyResources = "";
			this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            explorerBarGroup});
			this.ultraExplorerBar.GroupSpacing = 6;
			this.ultraExplorerBar.Margins.Bottom = 6;
			this.ultraExplorerBar.Margins.Left = 6;
			this.ultraExplorerBar.Margins.Right = 6;
			this.ultraExplorerBar.Margins.Top = 6;
			this.ultraExplorerBar.Name = "ultraExplorerBar";
			this.ultraExplorerBar.SettingsKey = "pointCloudSamplingCmd";
			this.ultraExplorerBar.ShowDefaultContextMenu = false;
			this.ultraExplorerBar.TabStop = false;
			this.ultraExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// StationFilteringCmdUI
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Controls.Add(this.ultraExplorerBar);
			this.Name = "StationFilteringCmdUI";
			this.Controls.SetChildIndex(this.ultraExplorerBar, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.ButtonPanel.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
			this.ultraExplorerBar.ResumeLayout(false);
			this.ultraExplorerBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Windows Forms Designer generated code
	}
}
