/*
 * Keeps the cross-section-to-3D command panel in step with the project and with the user's edits.
 * Project events for deleted or changed sheets and profiles rebuild the checked sheet list and the
 * vertical alignment choices. Each edit on the panel is written straight into
 * AutoDetectionSettings, and highlights are redrawn when the drawn grid can change.
 * ProjectOpenEvent and ProjectClosedEvent pair up around the isViewHooked flag so that handlers
 * are attached once and removed again on Dispose. RefreshSheetAndHighlightSetting rebuilds the
 * sheet list from the plan set container and keeps each row's check state across the rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.SnapIn;
using GARTEBEX.ViewModel.Contracts;
using Brimeto.Vce.UI.Options;
using Brimeto.DiskIO;
using GARTEBEX.ViewModel;

namespace GARTEBEX.UI.Commands
{
	public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Removes the list row whose sheet carries the deleted serial, then refills the vertical
		/// alignments when that serial is one this panel tracks in entityNames.
		/// </summary>
		private void PlanSetSheetEntityDeletedFromProject(object sender, EntityEventArgs e)
		{
			if (GetCurrentProject() == null)
			{
				return;
			}

			TransformCrossSectionSheetTo3DCmdUI.SheetRow wrappedSheet = null;

			// If several rows share the serial, the last one wins. The removal happens after the
			// loop so the Items collection is not changed while it is being enumerated.
			foreach (object item in this.sheetCheckedListBox.Items)
			{
				TransformCrossSectionSheetTo3DCmdUI.SheetRow candidate = item as TransformCrossSectionSheetTo3DCmdUI.SheetRow;
				if (candidate != null && candidate.BasicSheet != null && ((SnapInTransact)candidate.BasicSheet).SerialNumber == e.EntitySerialNumber)
				{
					wrappedSheet = candidate;
				}
			}
			if (wrappedSheet != null)
			{
				this.sheetCheckedListBox.Items.Remove(wrappedSheet);
			}
			if (this.entityNames.Contains(e.EntitySerialNumber))
			{
				// The picker's selection is passed through even when it is not a ProfileView, so
				// FillVerticalAlignments can receive null here.
				ProfileView d = this.sheetPicker.SelectedEntity() as ProfileView;
				this.FillVerticalAlignments(d);
			}
		}

		/// <summary>
		/// A deleted profile entity may be referenced by a listed sheet, so the list is rebuilt
		/// first. The alignment list is then refilled if the serial is tracked, or if the
		/// concordance still resolves it to a VerticalAlignment.
		/// </summary>
		private void ProfileEntityDeletedFromProject(object sender, EntityEventArgs e)
		{
			this.RefreshSheetsReferencing(e.EntitySerialNumber);
			if (this.entityNames.Contains(e.EntitySerialNumber))
			{
				this.FillVerticalAlignments(this.sheetPicker.SelectedEntity() as ProfileView);
			}
			else
			{
				Project currentProject = GetCurrentProject();
				ISnapIn snapIn = (currentProject != null) ? currentProject.Concordance.Lookup(e.EntitySerialNumber) : null;
				if (snapIn is VerticalAlignment)
				{
					this.FillVerticalAlignments(this.sheetPicker.SelectedEntity() as ProfileView);
				}
			}
		}

		private void ProfileEntityChangedFromProject(object sender, EntityEventArgs e)
		{
			this.RefreshSheetsReferencing(e.EntitySerialNumber);
		}

		private void daySession_ProjectOpenEvent(object sender, ProjectEventArgs e)
		{
		}

		private void This_DisplayOptionsChangedEvent(OptionValueChangeArgs valueChange)
		{
			if (EnvironmentGeneral.HighlightColorChanged(valueChange) || EnvironmentGeneral.LineThicknessScaleChanged(valueChange))
			{
				this.ShowHighlights();
			}
		}

		/// <summary>
		/// isViewHooked stops a second subscription when the project opens again, because attaching
		/// twice would run each handler twice per event.
		/// </summary>
		private void ProjectOpenEvent()
		{
			if (!this.isViewHooked)
			{
				Project currentProject = GetCurrentProject();
				if (currentProject != null)
				{
					if (currentProject.Units != null)
					{
						if (currentProject.Units.Station != null)
						{
							((Brimeto.Vce.Units.Station)currentProject.Units.Station).UnitChangeEvent += OnUnitChange;
						}
					}
				}
				// ProjectClosedEvent removes this subscription, and Dispose calls
				// ProjectClosedEvent, so the handler does not outlive the panel.
				HoopsSheetView.VisibleSheetChanged += SheetView_VisibleSheetChanged;
				isViewHooked = true;
			}
		}

		/// <summary>
		/// Mirrors ProjectOpenEvent. It unsubscribes from the station units of whichever project is
		/// current at close time and clears the flag so a later open can hook again.
		/// </summary>
		private void ProjectClosedEvent()
		{
			if (this.isViewHooked)
			{
				Project currentProject = GetCurrentProject();
				if (currentProject != null)
				{
					if (currentProject.Units != null)
					{
						if (currentProject.Units.Station != null)
						{
							((Brimeto.Vce.Units.Station)currentProject.Units.Station).UnitChangeEvent -= OnUnitChange;
						}
					}
				}
				HoopsSheetView.VisibleSheetChanged -= SheetView_VisibleSheetChanged;
				isViewHooked = false;
			}
		}

		/// <summary>
		/// A station unit change affects how detection results are expressed, so their station
		/// range is recomputed before they are drawn again.
		/// </summary>
		private void OnUnitChange(object parent)
		{
			UpdateCurrentDetectionResultStationRange();
			ShowAllDetectionResults();
		}

		private void TransformCrossSectionSheetTo3DCmdUI_Load(object sender, EventArgs e)
		{
			RefreshSheetAndHighlightSetting();
			ShowHighlights();
		}

		private void SheetView_VisibleSheetChanged(object sender, VisibleSheetChangedEventArgs e)
		{
			RefreshSheetAndHighlightSetting();
		}

		/// <summary>
		/// Teardown runs only when disposing and the components container exists. Highlights are
		/// hidden first, while the view is still hooked, and then the events are detached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				HideHighlights();
				ProjectClosedEvent();
				DetachEvents();
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			RefreshSheetAndHighlightSetting();
			ShowHighlights();
		}

		/// <summary>
		/// Cancels the change unless the group's expansion indicator is explicitly True, which
		/// keeps groups without an indicator in their current state.
		/// </summary>
		private void exploreBar_GroupSettingsExpansionIndicatorChanging(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
		{
			if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
			{
				((CancelEventArgs)e).Cancel = true;
			}
		}

		/// <summary>
		/// Expansion state is saved only while suppressEvents is true. Group 0 is stored under the
		/// options-section key and group 1 under the sheet-section key.
		/// </summary>
		private void exploreBar_GroupExpandedChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			if (suppressEvents)
			{
				if (e.Group == explorerBar.Groups[0])
				{
					OptionsManager.SetValue(ConstProp.c_optExpandOptionsSectionCmdUIFromHighlightingCmdUI, e.Group.Expanded == true);
				}
				else if (e.Group == explorerBar.Groups[1])
				{
					OptionsManager.SetValue(ConstProp.c_optExpandSheetSectionCmdUIFromHighlightingCmdUI, e.Group.Expanded == true);
				}
			}
		}

		/// <summary>
		/// Alignments are refilled only for a real ProfileView, but the mapped cross sections are
		/// reloaded on every selection change.
		/// </summary>
		private void profileViewEntityPicker_SelectedValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			ProfileView profileView = this.sheetPicker.SelectedEntity() as ProfileView;
			if (profileView != null)
			{
				this.FillVerticalAlignments(profileView);
			}
			this.LoadExistingMappedCrossSections();
		}

		private void profileTextStylePicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.LoadExistingMappedCrossSections();
		}

		private void profileTextStylePicker_SelectedValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Each picker and text box below copies its value into AutoDetectionSettings as soon as it
		/// changes, so the settings object always reflects the panel.
		/// </summary>
		private void StationLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.StationTextLayer = this.stationTextLayerControl.SelectedSerialNumber();
		}

		private void stationTextPrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.StationTextPrefix = this.stationPrefixTextBox.Text;
		}

		private void deltaLengthTextPrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.DLTextPrefix = this.datumLinePrefixTextBox.Text;
		}

		private void CrossSectionLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.CLLayer = this.centerLineLayerControl.SelectedSerialNumber();
		}

		private void DeltaLineLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.DLLayer = this.datumLineLayerControl.SelectedSerialNumber();
		}

		private void deltaTextLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.AutoDetectionSettings.DLTextLayer = this.datumLineTextLayerControl.SelectedSerialNumber();
		}

		/// <summary>
		/// Across this panel, the Verify* helpers returning true means stop. The setting is
		/// therefore written only when the check returns false. A new horizontal scale is also
		/// copied into the vertical editor, so both scales start out equal.
		/// </summary>
		private void hStationScaleEditor_TextChanged(object sender, EventArgs e)
		{
			if (!VerifyHorizontalScaleValid(false))
			{
				this.AutoDetectionSettings.HorizontalScale = Convert.ToDouble(this.horizontalScaleEdit.Value);
				this.verticalScaleEdit.Value = this.horizontalScaleEdit.Value;
			}
		}

		private void verticalElevScaleEditor_TextChanged(object sender, EventArgs e)
		{
			if (!VerifyVerticalScaleValid(false))
			{
				this.AutoDetectionSettings.VerticalScale = Convert.ToDouble(this.verticalScaleEdit.Value);
			}
		}

		/// <summary>
		/// The change must be compared against the stored value before it is assigned. For example,
		/// with NumOfColumn 2, an edit to 3 and no detection results, columnsChanged becomes true,
		/// 3 is stored and the highlights are redrawn. When results exist, the count is stored
		/// without a redraw.
		/// </summary>
		private void sheetColumnCountNumericEdit_ValueChanged(object sender, EventArgs e)
		{
			if (!VerifyNumOfColumnValid(false))
			{
				bool columnsChanged = false;
				int columnCount = Convert.ToInt32(this.columnCountEdit.Value);
				if (columnCount != this.AutoDetectionSettings.NumOfColumn && (this.AutoDetectionResultDatas == null || this.AutoDetectionResultDatas.Count == 0))
				{
					columnsChanged = true;
				}
				this.AutoDetectionSettings.NumOfColumn = columnCount;
				if (columnsChanged)
				{
					this.ShowHighlights();
				}
			}
		}

		/// <summary>
		/// Follows the same rule as the column count. Highlights are redrawn only when the row
		/// count really changes while there are no detection results.
		/// </summary>
		private void sheetRowCountNumericEdit_ValueChanged(object sender, EventArgs e)
		{
			if (!VerifyNumOfRowValid(false))
			{
				bool rowsChanged = false;
				int rowCount = Convert.ToInt32(this.rowCountEdit.Value);
				if (rowCount != this.AutoDetectionSettings.NumOfRow && (this.AutoDetectionResultDatas == null || this.AutoDetectionResultDatas.Count == 0))
				{
					rowsChanged = true;
				}
				this.AutoDetectionSettings.NumOfRow = rowCount;
				if (rowsChanged)
				{
					this.ShowHighlights();
				}
			}
		}

		private void autoMarginCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAutoMarginEdit();
		}

		private void autoMarginCheckBox_CheckedStateChanged(object sender, EventArgs e)
		{
			this.EnableAutoMarginEdit();
		}

		/// <summary>
		/// When marginIndividualRadioButton is checked, only the single even edit is enabled.
		/// Otherwise the four side edits are enabled. The settings are updated only when every
		/// enabled edit passes its check, and the same flag then chooses the uniform path in
		/// UpdateSheetMargins.
		/// </summary>
		private void EnableAutoMarginEdit()
		{
			bool individualChecked = this.marginIndividualRadioButton.Checked;
			this.marginEvenEdit.Enabled = individualChecked;
			this.marginBottomEdit.Enabled = !individualChecked;
			this.marginRightEdit.Enabled = !individualChecked;
			this.marginTopEdit.Enabled = !individualChecked;
			this.marginLeftEdit.Enabled = !individualChecked;
			if (individualChecked)
			{
				if (VerifyDistanceEditValid(this.marginEvenEdit, false))
				{
					return;
				}
			}
			else if (VerifyDistanceEditValid(this.marginBottomEdit, false) || VerifyDistanceEditValid(this.marginRightEdit, false) || VerifyDistanceEditValid(this.marginTopEdit, false) || VerifyDistanceEditValid(this.marginLeftEdit, false))
			{
				return;
			}
			this.UpdateSheetMargins(individualChecked);
		}

		private void UniformMarginDistanceEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			DistanceEdit distanceEdit = sender as DistanceEdit;
			if (distanceEdit != null && !VerifyDistanceEditValid(distanceEdit, false))
			{
				this.UpdateSheetMargins(true);
			}
		}

		private void MarginDistanceEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			DistanceEdit distanceEdit = sender as DistanceEdit;
			if (distanceEdit != null && !VerifyDistanceEditValid(distanceEdit, false))
			{
				this.UpdateSheetMargins(false);
			}
		}

		/// <summary>
		/// On the uniform path, one distance is copied to all four sides. Otherwise each side
		/// setting takes exactly one edit's distance, using the pairing written below.
		/// </summary>
		private void UpdateSheetMargins(bool useUniformMargin)
		{
			if (useUniformMargin)
			{
				this.AutoDetectionSettings.SheetMarginLeft = this.marginEvenEdit.Distance;
				this.AutoDetectionSettings.SheetMarginBottom = this.marginEvenEdit.Distance;
				this.AutoDetectionSettings.SheetMarginTop = this.marginEvenEdit.Distance;
				this.AutoDetectionSettings.SheetMarginRight = this.marginEvenEdit.Distance;
				return;
			}
			this.AutoDetectionSettings.SheetMarginLeft = this.marginBottomEdit.Distance;
			this.AutoDetectionSettings.SheetMarginRight = this.marginTopEdit.Distance;
			this.AutoDetectionSettings.SheetMarginTop = this.marginRightEdit.Distance;
			this.AutoDetectionSettings.SheetMarginBottom = this.marginLeftEdit.Distance;
		}

		/// <summary>
		/// Items.Clear drops all check marks, so the checked sheet serials are collected first and
		/// reapplied to the rebuilt rows. If any checked item is not a SheetRow with a sheet, the
		/// method returns before anything is rebuilt.
		/// </summary>
		private void RefreshSheetAndHighlightSetting()
		{
			List<uint> checkedSerials = new List<uint>();
			foreach (object checkedItem in this.sheetCheckedListBox.CheckedItems)
			{
				TransformCrossSectionSheetTo3DCmdUI.SheetRow checkedSheet = checkedItem as TransformCrossSectionSheetTo3DCmdUI.SheetRow;
				if (checkedSheet == null || checkedSheet.BasicSheet == null)
				{
					return;
				}
				checkedSerials.Add(((SnapInTransact)checkedSheet.BasicSheet).SerialNumber);
			}
			PlanSetSheetViews planSetSheetViews = PlanSetSheetView.GetPlanSetContainer(GetCurrentProject());

			List<TransformCrossSectionSheetTo3DCmdUI.SheetRow> sheetRows = GetSheetDataList(planSetSheetViews);
			ISnapIn snapIn = GetActiveSheetContainer();
			this.sheetCheckedListBox.Items.Clear();
			int itemIndex = 0;
			foreach (TransformCrossSectionSheetTo3DCmdUI.SheetRow item in sheetRows)
			{
				if (item.BasicSheet != null)
				{
					// A row is checked if it was checked before or if it is the active sheet
					// container. For example, with serial 5 checked and serial 9 active, both rows
					// 5 and 9 come back checked.
					itemIndex = this.sheetCheckedListBox.Items.Add(item);
					if (checkedSerials.Contains(((SnapInTransact)item.BasicSheet).SerialNumber))
					{
						this.sheetCheckedListBox.SetItemChecked(itemIndex, true);
					}
					else if (snapIn != null && ((SnapInTransact)item.BasicSheet).SerialNumber == ((IUnique)snapIn).SerialNumber)
					{
						this.sheetCheckedListBox.SetItemChecked(itemIndex, true);
					}
				}
			}
		}

		/// <summary>
		/// SheetSerialMatch carries the serial so that its IsSheetWithSerial method can serve as
		/// the Any predicate. The list is rebuilt only when some current sheet row satisfies it,
		/// and it is left alone when there is no project.
		/// </summary>
		private void RefreshSheetsReferencing(uint entitySerialNumber)
		{
			TransformCrossSectionSheetTo3DCmdUI.SheetSerialMatch match = new TransformCrossSectionSheetTo3DCmdUI.SheetSerialMatch();
			match.serial = entitySerialNumber;
			Project currentProject = GetCurrentProject();
			if (currentProject == null)
			{
				return;
			}
			PlanSetSheetViews planSetSheetViews = PlanSetSheetView.GetPlanSetContainer(currentProject);
			if (GetSheetDataList(planSetSheetViews).Any(match.IsSheetWithSerial))
			{
				this.RefreshSheetAndHighlightSetting();
			}
		}

		/// <summary>
		/// Flattens the rows of every PlanSetSheetView in the container, in container order, and
		/// skips other entities and views that yield no rows. An empty container gives an empty
		/// list.
		/// </summary>
		private List<TransformCrossSectionSheetTo3DCmdUI.SheetRow> GetSheetDataList(PlanSetSheetViews planSetSheetViews)
		{
			List<TransformCrossSectionSheetTo3DCmdUI.SheetRow> list = new List<TransformCrossSectionSheetTo3DCmdUI.SheetRow>();
			List<TransformCrossSectionSheetTo3DCmdUI.SheetRow> sheetList = new List<TransformCrossSectionSheetTo3DCmdUI.SheetRow>();
			foreach (object item in (EntityContainerBase)planSetSheetViews)
			{
				PlanSetSheetView planSetSheetView = item as PlanSetSheetView;
				if (planSetSheetView == null)
				{
					continue;
				}
				sheetList = this.GetSheetRows(planSetSheetView);
				if (sheetList.Count <= 0)
				{
					continue;
				}
				list.AddRange(sheetList);
			}
			return list;
		}
	}
}
