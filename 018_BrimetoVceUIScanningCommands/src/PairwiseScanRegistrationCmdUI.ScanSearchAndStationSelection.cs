/*
 * Handles the two scan-search inputs of a pairwise registration command, keeps two station grids
 * and the global selection in step, and detaches everything on disposal. A typed search value is
 * resolved through the project concordance to a point-cloud region, then to that region's selected
 * scan. That scan is searched for among the reference or moving entity selections. A hit sets the
 * selection index, marks and scrolls to the matching station row, and clears the error; a miss
 * sets a not-found error and deselects every row. Two flags guard re-entry: bc around SetError
 * calls in the search handlers, and kf around selection rewrites in the grid handlers.
 */
#nullable enable
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
{
	/// <summary>
	/// Reference-side search; OnMovingScanSearchValueChanged repeats the same steps over lq, kr,
	/// mp, kt and MovingEntities, so keep both in step when changing either.
	/// </summary>
	private void OnReferenceScanSearchValueChanged(object? a, ValueChangedEventArgs b)
	{
		// Values chosen by mouse or command selection are not searched, nor is any call made while
		// bc is set; only a zero serial then gets a warning.
		if (bo.InputMethod == InputMethod.SelectMouse || bo.InputMethod == InputMethod.SelectCommand || bc)
		{
			if (bo.SerialNumber == 0)
			{
				kb.SetWarning(bo, StrongTypedStringTable.ScanSearch_NothingSelected);
			}
			return;
		}
		if (bo.InputMethod == InputMethod.None)
		{
			// bc stays raised just for the SetError call, so any re-entry into this handler during
			// it takes the early return above.
			bc = true;
			kb.SetError(bo, StrongTypedStringTable.ScanSearch_NotValid);
			bc = false;
			foreach (DataGridViewRow item in ks.Rows)
			{
				item.Selected = false;
			}
			return;
		}
		uint num = 0u;
		// An unknown serial or a non-region entity gives null through the as cast and falls
		// through to the not-found error.
		PointCloudRegion? val = cv.Concordance.Lookup(bo.SerialNumber) as PointCloudRegion;
		if (val != null)
		{
			// Copied to a local for the lambda; if no scan of the region has this serial, num
			// stays 0 and the search reports not found.
			var selectedScanId = val.SelectedScanId;
			IPointCloudScan? val3 = val.Scans.FirstOrDefault((IPointCloudScan scan) => scan.SerialNumber == selectedScanId);
			if (val3 != null)
			{
				num = val3.SerialNumber;
			}
			if (num > 0)
			{
				// Walks each entity selection, each of its stations and each station's scans; the
				// first scan with serial num ends the handler, so later duplicates are never
				// reached.
				for (int i = 0; i < CommandContainer.ReferenceEntities.Count; i++)
				{
					EntitySelection val4 = CommandContainer.ReferenceEntities[i];
					if (val4 == null)
					{
						continue;
					}
					for (int j = 0; j < val4.PointCloudStations.Count; j++)
					{
						foreach (IPointCloudScan item2 in val4.PointCloudStations[j].Scans)
						{
							if (item2.SerialNumber == num)
							{
								// mo is called directly with null arguments after the index change
								// and before any ks row is read.
								kq.SelectedIndex = i;
								mo(null, null);
								int num2 = -1;
								foreach (DataGridViewRow current2 in ks.Rows)
								{
									ScanRegistrationStationInfo? val5 = current2.DataBoundItem as ScanRegistrationStationInfo;
									// A row is selected when its bound serial equals the matched
									// station's serial, never for serial 0; if several rows match,
									// num2 holds the last one.
									current2.Selected = val5!.GetSerialNumber() == val4.PointCloudStations[j].SerialNumber && val4.PointCloudStations[j].SerialNumber > 0;
									if (current2.Selected)
									{
										num2 = current2.Index;
									}
								}
								// Scrolls only when the row is off screen. With first row 10 and 5
								// rows shown (10 to 14), row 3 becomes the first, and row 20 gives
								// 20 - 5 + 1 = 16, leaving row 20 at the bottom.
								if (num2 >= 0 && num2 < ks.RowCount)
								{
									int num3 = ks.DisplayedRowCount(includePartialRow: true);
									int firstDisplayedScrollingRowIndex = ks.FirstDisplayedScrollingRowIndex;
									if (num2 < firstDisplayedScrollingRowIndex)
									{
										ks.FirstDisplayedScrollingRowIndex = num2;
									}
									else if (num2 >= firstDisplayedScrollingRowIndex + num3)
									{
										ks.FirstDisplayedScrollingRowIndex = num2 - num3 + 1;
									}
								}
								bc = true;
								kb.SetError(bo, string.Empty);
								bc = false;
								return;
							}
						}
					}
				}
			}
		}
		// Reached when the region, its selected scan or a station holding that scan is missing.
		bc = true;
		kb.SetError(bo, StrongTypedStringTable.ScanSearch_NotFound);
		bc = false;
		foreach (DataGridViewRow item3 in ks.Rows)
		{
			item3.Selected = false;
		}
	}

	/// <summary>
	/// bc is shared with the reference handler, so a guard raised by either silences both.
	/// </summary>
	private void OnMovingScanSearchValueChanged(object? a, ValueChangedEventArgs b)
	{
		if (lq.InputMethod == InputMethod.SelectMouse || lq.InputMethod == InputMethod.SelectCommand || bc)
		{
			if (lq.SerialNumber == 0)
			{
				kb.SetWarning(lq, StrongTypedStringTable.ScanSearch_NothingSelected);
			}
			return;
		}
		if (lq.InputMethod == InputMethod.None)
		{
			bc = true;
			kb.SetError(lq, StrongTypedStringTable.ScanSearch_NotValid);
			bc = false;
			foreach (DataGridViewRow item in kt.Rows)
			{
				item.Selected = false;
			}
			return;
		}
		uint num = 0u;
		PointCloudRegion? val = cv.Concordance.Lookup(lq.SerialNumber) as PointCloudRegion;
		if (val != null)
		{
			var selectedScanId = val.SelectedScanId;
			IPointCloudScan? val3 = val.Scans.FirstOrDefault((IPointCloudScan scan) => scan.SerialNumber == selectedScanId);
			if (val3 != null)
			{
				num = val3.SerialNumber;
			}
			if (num > 0)
			{
				for (int i = 0; i < CommandContainer.MovingEntities.Count; i++)
				{
					EntitySelection val4 = CommandContainer.MovingEntities[i];
					if (val4 == null)
					{
						continue;
					}
					for (int j = 0; j < val4.PointCloudStations.Count; j++)
					{
						foreach (IPointCloudScan item2 in val4.PointCloudStations[j].Scans)
						{
							if (item2.SerialNumber == num)
							{
								kr.SelectedIndex = i;
								mp(null, null);
								int num2 = -1;
								foreach (DataGridViewRow current2 in kt.Rows)
								{
									ScanRegistrationStationInfo? val5 = current2.DataBoundItem as ScanRegistrationStationInfo;
									current2.Selected = val5!.GetSerialNumber() == val4.PointCloudStations[j].SerialNumber && val4.PointCloudStations[j].SerialNumber > 0;
									if (current2.Selected)
									{
										num2 = current2.Index;
									}
								}
								if (num2 >= 0 && num2 < kt.RowCount)
								{
									int num3 = kt.DisplayedRowCount(includePartialRow: true);
									int firstDisplayedScrollingRowIndex = kt.FirstDisplayedScrollingRowIndex;
									if (num2 < firstDisplayedScrollingRowIndex)
									{
										kt.FirstDisplayedScrollingRowIndex = num2;
									}
									else if (num2 >= firstDisplayedScrollingRowIndex + num3)
									{
										kt.FirstDisplayedScrollingRowIndex = num2 - num3 + 1;
									}
								}
								bc = true;
								kb.SetError(lq, string.Empty);
								bc = false;
								return;
							}
						}
					}
				}
			}
		}
		bc = true;
		kb.SetError(lq, StrongTypedStringTable.ScanSearch_NotFound);
		bc = false;
		foreach (DataGridViewRow item3 in kt.Rows)
		{
			item3.Selected = false;
		}
	}

	/// <summary>
	/// kf is never cleared afterwards, so both station selection handlers do nothing from then on.
	/// </summary>
	public void PrepareDeletion()
	{
		kf = true;
	}

	protected override void Dispose(bool disposing)
	{
		// Repeated calls after disposal return here without detaching handlers again.
		if (IsDisposed)
		{
			return;
		}
		if (disposing)
		{
			if (lb != null)
			{
				lb.PointChanged -= mu;
			}
			if (lc != null)
			{
				lc.PointChanged -= mu;
			}
			if (ld != null)
			{
				ld.PointChanged -= mu;
			}
			if (g != null)
			{
				g.Dispose();
			}
			InputSettings.ScanColorChanged -= mb;
			// Each grid handler is detached only when both fields in its test are non-null.
			if (kc != null && ks != null)
			{
				ks.SelectionChanged -= OnReferenceStationsSelectionChanged;
			}
			if (kd != null && kt != null)
			{
				kt.SelectionChanged -= OnMovingStationsSelectionChanged;
			}
			UIEvents.AfterUISaveAllViewWindows -= mk;
			UIEvents.BeforeUISaveAllViewWindows -= mj;
			GlobalSelection.SelectionEdited -= ml;
			bq();
			HideViews();
		}
		base.Dispose(disposing);
	}

	private bool IsPointCloudStation(uint a)
	{
		// True only when ScanningWorkflows.Try yields a database and one of its stations has
		// serial a; with no database the result is false.
		if (ScanningWorkflows.Try((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out IPointCloudDatabase PointCloudDb))
		{
			return PointCloudDb.Stations.Any((IPointCloudStation station) => station.SerialNumber == a);
		}
		return false;
	}

	private void OnReferenceStationsSelectionChanged(object? a, EventArgs b)
	{
		// Skipped while kf is set, which covers PrepareDeletion and the SelectionChanged on kt
		// that clearing its rows below can raise; also skipped with no current project.
		if (!kf && BrimetoOffice.TheOffice.CurrentProject != null && BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null)
		{
			kf = true;
			// The global selection is rebuilt from scratch, holding only selected ks rows whose
			// serial is a point-cloud station.
			GlobalSelection.Clear();
			ISelectionSetAlgebra val = GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			foreach (DataGridViewRow selectedRow in ks.SelectedRows)
			{
				ScanRegistrationStationInfo val2 = (ScanRegistrationStationInfo)selectedRow.DataBoundItem;
				uint serialNumber = val2.GetSerialNumber();
				if (IsPointCloudStation(serialNumber))
				{
					((ISelectionOfEntities)val).Add(val2.GetSerialNumber());
				}
			}
			// Keeps rows selected in one grid at a time; kf is still set here, so
			// OnMovingStationsSelectionChanged returns early instead of rebuilding the selection
			// from kt.
			foreach (DataGridViewRow item in kt.Rows)
			{
				item.Selected = false;
			}
			kf = false;
		}
	}

	private void OnMovingStationsSelectionChanged(object? a, EventArgs b)
	{
		if (!kf && BrimetoOffice.TheOffice.CurrentProject != null && BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null)
		{
			// Mirror of the reference handler with ks and kt swapped.
			kf = true;
			GlobalSelection.Clear();
			ISelectionSetAlgebra val = GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			foreach (DataGridViewRow selectedRow in kt.SelectedRows)
			{
				ScanRegistrationStationInfo val2 = (ScanRegistrationStationInfo)selectedRow.DataBoundItem;
				uint serialNumber = val2.GetSerialNumber();
				if (IsPointCloudStation(serialNumber))
				{
					((ISelectionOfEntities)val).Add(val2.GetSerialNumber());
				}
			}
			foreach (DataGridViewRow item in ks.Rows)
			{
				item.Selected = false;
			}
			kf = false;
		}
	}

	private void UpdateScanLabelColors()
	{
		// Colors are read from InputSettings on every call.
		ko.ForeColor = InputSettings.ReferenceScanColor;
		kp.ForeColor = InputSettings.MovingScanColor;
	}

	private float Lerp(float a, float b, float c)
	{
		// Linear interpolation: a = 2, b = 10, c = 0.25 gives 2 + 8 × 0.25 = 4; c = 0 returns a
		// and c = 1 returns b.
		float num = (b - a) * c;
		return a + num;
	}

	private Color Lerp(Color a, Color b, float c)
	{
		// Each channel is interpolated on its own and the byte cast truncates, so red 0 to 255 at
		// c = 0.5 gives 127. The three-argument FromArgb makes the result fully opaque whatever
		// the inputs' alpha.
		float r = a.R;
		float g = b.R;
		float g2 = a.G;
		float g3 = b.G;
		float b2 = a.B;
		float b3 = b.B;
		byte red = (byte)Lerp(r, g, c);
		byte green = (byte)Lerp(g2, g3, c);
		byte blue = (byte)Lerp(b2, b3, c);
		return Color.FromArgb(red, green, blue);
	}
}
