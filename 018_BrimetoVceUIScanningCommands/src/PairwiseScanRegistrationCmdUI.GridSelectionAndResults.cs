/*
 * Handles row clicks on two data grids, ks and kt, whose rows are bound to
 * ScanRegistrationStationInfo items, and shows residual error and overlap from the latest
 * ScanRegistrationResult. It also finds station and coordinate conflicts among the scanned
 * stations and opens dialogs to resolve them. Each grid's CellMouseDown handler saves the selected
 * rows into a list (kj or at). The matching click handler turns that list into the set of stations
 * to act on. Unlinking by serial number, checkbox changes spread across that set, and the reset
 * and refine buttons all go through CommandContainer, and most paths end by calling
 * FocusPointPair.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Scanning.CloudRegistration;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls.Explorer;
using Brimeto.Vce.UI.Explorer;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Command UI for a Setup Point Cloud registration Command.
	/// </summary>
	public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
	{
		/// <summary>
		/// Returns the clicked station plus the rest of the earlier selection if the clicked row
		/// was part of it; otherwise it returns only the clicked station. For example, with {A, C}
		/// saved on mouse down, clicking C gives [C, A], which sorts to [A, C], while clicking B
		/// gives [B]. Sort uses the item type's default comparer.
		/// </summary>
		private List<ScanRegistrationStationInfo> dataGridViewLeal_SelectItemClick(System.Windows.Forms.DataGridViewCellEventArgs sender, ref List<ScanRegistrationStationInfo> lastClickItem)
		{
			ScanRegistrationStationInfo clickSTationItem;
			List<ScanRegistrationStationInfo> selectList = new List<ScanRegistrationStationInfo>();
			clickSTationItem = this.ks.Rows[sender.RowIndex].DataBoundItem as ScanRegistrationStationInfo;
			if (lastClickItem.Contains(clickSTationItem))
			{
				selectList.Add(clickSTationItem);
				foreach (ScanRegistrationStationInfo selectItem in lastClickItem)
				{
					if (selectItem != clickSTationItem)
					{
						selectList.Add(selectItem);
					}
				}
			}
			else
			{
				selectList.Add(clickSTationItem);
			}
			selectList.Sort();
			return selectList;
		}

		/// <summary>
		/// Same rule as the left-hand version, but reads the clicked row from kt; the caller passes
		/// the list that dataGridViewRight_MouseDown filled.
		/// </summary>
		private List<ScanRegistrationStationInfo> dataGridViewRight_SelectItemClick(System.Windows.Forms.DataGridViewCellEventArgs sender, ref List<ScanRegistrationStationInfo> lastClickItem)
		{
			ScanRegistrationStationInfo clickSTationItem;
			List<ScanRegistrationStationInfo> selectList = new List<ScanRegistrationStationInfo>();
			clickSTationItem = this.kt.Rows[sender.RowIndex].DataBoundItem as ScanRegistrationStationInfo;
			if (lastClickItem.Contains(clickSTationItem))
			{
				selectList.Add(clickSTationItem);
				foreach (ScanRegistrationStationInfo selectItem in lastClickItem)
				{
					if (selectItem != clickSTationItem)
					{
						selectList.Add(selectItem);
					}
				}
			}
			else
			{
				selectList.Add(clickSTationItem);
			}
			selectList.Sort();
			return selectList;
		}

		private void dataGridViewLeal_MouseClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Header clicks have a row or column index of -1, so they are ignored before any row
			// is indexed.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			var selectItems = this.dataGridViewLeal_SelectItemClick(e, ref this.kj);
			if (this.ks.Columns[e.ColumnIndex].Name == "ColSerial")
			{
				// Collects the serial numbers of every station in the effective selection, so a
				// single click on a serial cell acts on the whole multi-row selection.
				List<uint> selectedSerialNumbers = new List<uint>();
				foreach (ScanRegistrationStationInfo item in selectItems)
				{
					selectedSerialNumbers.Add(item.GetSerialNumber());
				}
				// Unlink runs only when a container exists and the grid has rows; otherwise the
				// collected serials are dropped.
				if (this.CommandContainer != null&&this.ks.Rows.Count>0)
				{
					this.CommandContainer.Unlink(ref selectedSerialNumbers);
				}

			}
			else if (this.ks.Columns[e.ColumnIndex].Name == "ColVisiable")
			{
				ScanRegistrationStationInfo station = this.ks.Rows[e.RowIndex].DataBoundItem as ScanRegistrationStationInfo;
				DataGridViewCheckBoxCell dataGirdViewChxCell = (DataGridViewCheckBoxCell)this.ks.Rows[e.RowIndex].Cells["ColVisiable"];
				// Sets the cell to the station's stored flag, then takes the new IsEnable from
				// EditedFormattedValue, the value that is pending in the checkbox editor.
				dataGirdViewChxCell.Value = station.IsEnable == true ? true : false;
				station.IsEnable = (bool)(dataGirdViewChxCell.EditedFormattedValue);
				// Copies the clicked station's new flag to every other selected station whose flag
				// differs. Each one's row is found by scanning all rows, and that cell is
				// invalidated so it repaints without a full grid refresh.
				foreach (var subItem in selectItems)
				{
					if (station.GetSerialNumber() != subItem.GetSerialNumber())
					{
						if (station.IsEnable != subItem.IsEnable)
						{
							subItem.IsEnable = station.IsEnable == true ? true : false;
							foreach (DataGridViewRow row in this.ks.Rows)
							{
								if ((row.DataBoundItem as ScanRegistrationStationInfo) == subItem)
								{
									DataGridViewCheckBoxCell subDataGirdViewChxCell = (DataGridViewCheckBoxCell)row.Cells["ColVisiable"];
									subDataGirdViewChxCell.Value = subItem.IsEnable == true ? true : false;
									this.ks.InvalidateCell(subDataGirdViewChxCell);
								}
							}
						}
					}
				}
			}

			FocusPointPair();
		}

		private void dataGridViewRight_MouseClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			var selectItems = this.dataGridViewRight_SelectItemClick(e, ref this.at);
			// Mirrors the left-hand handler, using the ColSerial and ColShowRight columns of kt.
			if (this.kt.Columns[e.ColumnIndex].Name == "ColSerial")
			{
				List<uint> selectedSerialNumbers = new List<uint>();
				foreach (ScanRegistrationStationInfo item in selectItems)
				{
					selectedSerialNumbers.Add(item.GetSerialNumber());
				}
				if (this.CommandContainer != null && this.kt.Rows.Count > 0)
				{
					this.CommandContainer.Unlink(ref selectedSerialNumbers);
				}
			}
			else if (this.kt.Columns[e.ColumnIndex].Name == "ColShowRight")
			{
				ScanRegistrationStationInfo station = this.kt.Rows[e.RowIndex].DataBoundItem as ScanRegistrationStationInfo;
				DataGridViewCheckBoxCell dataGirdViewChxCell = (DataGridViewCheckBoxCell)this.kt.Rows[e.RowIndex].Cells["ColShowRight"];
				dataGirdViewChxCell.Value = station.IsEnable == true ? true : false;
				station.IsEnable = (bool)(dataGirdViewChxCell.EditedFormattedValue);
				foreach (var subItem in selectItems)
				{
					// Here other selected items are matched by reference rather than by serial
					// number.
					if (station != subItem)
					{
						if (station.IsEnable != subItem.IsEnable)
						{
							subItem.IsEnable = station.IsEnable == true ? true : false;
							foreach (DataGridViewRow row in this.kt.Rows)
							{
								if ((row.DataBoundItem as ScanRegistrationStationInfo) == subItem)
								{
									DataGridViewCheckBoxCell subDataGirdViewChxCell = (DataGridViewCheckBoxCell)row.Cells["ColShowRight"];
									subDataGirdViewChxCell.Value = subItem.IsEnable == true ? true : false;
									this.kt.InvalidateCell(subDataGirdViewChxCell);
								}
							}
						}
					}
				}
			}

			FocusPointPair();
		}

		private void onResultBarResetClicked(object sender, EventArgs e)
		{
			// After Reset, ApplyTransformation is given two empty picked-point lists, and its
			// result updates the residual display.
			this.Reset();
			PickedPointList leftPickedPointList = new PickedPointList();
			PickedPointList rightPickedPointList = new PickedPointList();
			ScanRegistrationResult result = CommandContainer.ApplyTransformation(leftPickedPointList, rightPickedPointList);
			this.ShowResidualError(result);
			FocusPointPair();
		}

		private void onResultBarRefineClicked(object sender, EventArgs e)
		{
			// Both flags are cleared first, so at most the one matching the current tool state is
			// set again below.
			this.lw = false;
			this.lx = false;
			switch (this.CommandContainer.ToolState)
			{
				case PairwiseScanRegistrationCmd.ToolStatus.eSelfFitting:
					{
						FocusPointPair();
						break;
					}
				case PairwiseScanRegistrationCmd.ToolStatus.eSeletLeftCloudFocus:
					{
						this.lw = true;
						break;
					}
				case PairwiseScanRegistrationCmd.ToolStatus.eSeletRightCloudFocus:
					{
						this.lx = true;
						break;
					}
				case PairwiseScanRegistrationCmd.ToolStatus.eRefine:
					{
						// Only the eRefine state runs a refinement and updates the residual and
						// overlap display.
						ScanRegistrationResult result = this.CommandContainer.Refine();
						this.ShowResidualError(result);
						break;
					}
				default:
					{
						break;
					}
			}
		}

		private void ShowResidualError(ScanRegistrationResult result)
		{
			// Keeps the result in ly so that UpdateResidualError can redraw from it later without
			// a new result.
			this.ly = result;
			this.UpdateResidualError();
		}

		private void UpdateResidualError()
		{
			string err = StrongTypedStringTable.ScanRegistrationCmdUI_residual_error;
			double v = 0.0;
			// A missing result or a NaN residual shows " ---" and a value of 0, so the display
			// never receives NaN.
			if (this.ly != null && !double.IsNaN(this.ly.ResidualError))
			{
				err += " " + this.CoreProject.Units.Linear.Format(this.ly.ResidualError);
				v = this.ly.ResidualError;
			}
			else
			{
				err += " ---";
			}

			string overlap = StrongTypedStringTable.ScanRegistrationCmdUI_overlap;
			double v2 = 0.0;
			// Overlap is shown only when cloud rectification applies or lx is set; otherwise it
			// reads " ---" with a value of 0.
			if (this.ly != null && !double.IsNaN(this.ly.Overlap) &&  (this.IsCloudRectification() || this.lx))
			{
				// The numeric format properties come from Copy() before the decimals are set to 1,
				// and the overlap is then shown with one decimal and a trailing percent sign.
				FormatProperties properties = (this.CoreProject.Units.Numeric.Properties as FormatProperties).Copy() as FormatProperties;
				properties.NumberOfDecimals = 1;
				overlap += " " + this.CoreProject.Units.Numeric.Format(this.ly.Overlap, properties) + "%";
				v2 = this.ly.Overlap;
			}
			else
			{
				overlap += " ---";
			}
			this.lh.CurrentValue = v;
			this.lh.ProgressText = err;
			this.li.CurrentValue = v2;
			this.li.ProgressText = overlap;
		}

		/// <summary>
		/// Indicates whether the cloud rectification is enable for this command
		/// </summary>
		public bool IsCloudRectification()
		{
			// With no kw the answer is true. Tool states ordered before eRefine give false, which
			// depends on the enum's declared order. From eRefine onward the checkbox state
			// decides.
			if (this.kw != null)
			{
				if (this.ToolState < PairwiseScanRegistrationCmd.ToolStatus.eRefine)
				{
					return false;
				}
				return this.kw.Checked;
			}
			return true;
		}

		private void OnCloudRectification(object sender, EventArgs e)
		{
			// Only in the eSelfFitting state does the checkbox change lw or the preview mode; in
			// every state the view then refocuses on the point pair.
			if (this.ToolState == PairwiseScanRegistrationCmd.ToolStatus.eSelfFitting)
			{
				if (this.kw.Checked)
				{
					this.SetPreviewMode(true);
					this.lw = false;
				}
				else
				{
					this.lw = true;
				}
			}
			FocusPointPair();
		}

		private void dataGridViewLeal_MouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// Saves the grid's selected rows at mouse down; the click handler then uses this list
			// as the earlier selection.
			kj.Clear();
			foreach (System.Windows.Forms.DataGridViewRow item in ks.SelectedRows)
			{
				kj.Add(item.DataBoundItem as ScanRegistrationStationInfo);
			}
		}

		private void dataGridViewRight_MouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			at.Clear();
			foreach (System.Windows.Forms.DataGridViewRow item in kt.SelectedRows)
			{
				at.Add(item.DataBoundItem as ScanRegistrationStationInfo);
			}
		}

		private void RecalculateStationConflicts()
		{
			var allStations = GetStationList();
			// Conflicts are either stations that clash with other stations or stations that clash
			// with coordinates of RefinedTarget quality; either kind is enough to show the
			// conflict state.
			List<Tuple<RDImageStation, List<RDImageStation>>> s = ScanningConflictHelper.ConflictingStations(allStations);
			List<Tuple<RDImageStation, CoordEntityBase>> c = ScanningConflictHelper.ConflictingCoordinates(allStations, CoordQuality.RefinedTarget);
			if ((s.Count > 0) || (c.Count > 0))
			{
				ShowConflicts();
			}
			else
			{
				ClearConflicts();
			}
			// The button text is set whether or not conflicts were found.
			bk.Text = StrongTypedStringTable.ScanRegistration_ResolveConflicts;
		}

		private List<RDImageStation> GetStationList()
		{
			Concordance concordance = (Concordance)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance;

			List<RDImageStation> rdList = new List<RDImageStation>();
			// Maps each station in kd to its RDImageStation through the project concordance by
			// serial number. Stations with no cloud, or whose parent is not an RDImageStation, are
			// skipped.
			foreach (var stn in kd)
			{
				PointCloudStation cloud = (PointCloudStation)concordance.Lookup(stn.GetSerialNumber());
				//see TFS 47640 -2993 if a generic scanning command is run with a substation
				//cloud doesn't exist
				if (cloud != null)
				{
					RDImageStation rdStation = cloud.ParentStation as RDImageStation;
					if (rdStation != null)
					{
						rdList.Add(rdStation);
					}
				}
			}
			return rdList;
		}

		private void OnResolveConflictsClicked(object sender, System.EventArgs e)
		{
			var allStations = GetStationList();

			// Both conflict lists are computed once, before either dialog opens. The station
			// dialog therefore gets the list from before any coordinate resolution.
			List<Tuple<RDImageStation, List<RDImageStation>>> s = ScanningConflictHelper.ConflictingStations(allStations);
			List<Tuple<RDImageStation, CoordEntityBase>> c = ScanningConflictHelper.ConflictingCoordinates(allStations, CoordQuality.RefinedTarget);

			if (c.Count > 0)
			{
				// The coordinate dialog is told whether station conflicts are still waiting,
				// because that dialog is shown first.
				using (ResolveCoordinateConflictsDlg dlg = new ResolveCoordinateConflictsDlg(c, s.Count>0))
				{
					dlg.ShowDialog();
				}
			}

			if (s.Count > 0)
			{
				using (ResolveStationConflictsDlg dlg = new ResolveStationConflictsDlg(s, true))
				{
					dlg.ShowDialog();
				}
			}

			// Recomputes the conflicts after the dialogs close, so the display and button match
			// what is left unresolved.
			RecalculateStationConflicts();
		}

		private void UpdateOnTogglingRefine(object sender, System.EventArgs e)
		{
			//Currently nothing to do
		}
	}
}
