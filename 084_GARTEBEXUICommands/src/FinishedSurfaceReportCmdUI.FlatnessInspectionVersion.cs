/*
 * Handles the user side of the finished-surface report command: it converts inspection values to
 * and from their localized display strings, reacts to the profile combo box, the two grids and the
 * entity pickers, and builds and previews the report. ExecuteReportCommand wraps report creation
 * and preview in one pair of transaction marks. When the preview returns OK, it calls the accept
 * handler again with m_isClosingFromPreview set. Several handlers return at once while m_isBusy is
 * true, so the combo box edits made inside OnProfileSelectionChange do not set off profile,
 * surface and plane-method updates halfway through.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.ClientSupport;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using InspectionValue = GARTEBEX.UI.Reports.FinishedSurfaceReport.InspectionValue;
using FinishedSurfaceDataForPreview = GARTEBEX.UI.Reports.FinishedSurfaceReport.FinishedSurfaceDataForPreview;

namespace GARTEBEX.UI.Commands
{
	[ToolboxItem(false)]
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Each listed enum member maps to its string table entry, and any other value gives an
		/// empty string. An empty string matches no entry in the two parsing methods below, so it
		/// cannot be parsed back.
		/// </summary>
		private string InspectionValueToString(InspectionValue v)
		{
			if (v == InspectionValue.HighestPoint) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_HighestPoint;
			if (v == InspectionValue.LowestPoint) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_LowestPoint;
			if (v == InspectionValue.ModePoint) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_ModePoint;
			if (v == InspectionValue.MedianPoint) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_MedianPoint;
			if (v == InspectionValue.GridAverage) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_GridAverage;
			if (v == InspectionValue.ModeError) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_ModeError;
			if (v == InspectionValue.AverageError) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_AverageError;
			if (v == InspectionValue.IDW) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_IDW;
			if (v == InspectionValue.NearestNeighbor) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_NearestNeighbor;
			if (v == InspectionValue.TIN) return StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_TIN;
			return string.Empty;
		}

		/// <summary>
		/// Parses only the point-type display strings (highest, lowest, mode, median). The argument
		/// must be a non-null string because input.Equals is called on it directly. The comparison
		/// is ordinal and case-sensitive, and an unmatched string returns default(InspectionValue),
		/// the member with value zero.
		/// </summary>
		private InspectionValue InspectionValueFromUserSelection(object userInput)
		{
			string input = userInput as string;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_HighestPoint)) return InspectionValue.HighestPoint;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_LowestPoint)) return InspectionValue.LowestPoint;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_ModePoint)) return InspectionValue.ModePoint;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_MedianPoint)) return InspectionValue.MedianPoint;
			return default(InspectionValue);
		}

		/// <summary>
		/// Parses the remaining display strings (grid average, mode error, average error, IDW,
		/// nearest neighbor, TIN) under the same rules as InspectionValueFromUserSelection. The
		/// input must be a non-null string, and an unmatched one returns default(InspectionValue).
		/// </summary>
		private InspectionValue InspectionValueFromUserSelection2(object userInput)
		{
			string input = userInput as string;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_GridAverage)) return InspectionValue.GridAverage;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_ModeError)) return InspectionValue.ModeError;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_AverageError)) return InspectionValue.AverageError;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_IDW)) return InspectionValue.IDW;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_NearestNeighbor)) return InspectionValue.NearestNeighbor;
			if (input.Equals(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_TIN)) return InspectionValue.TIN;
			return default(InspectionValue);
		}

		private void OnTabInspectionSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			ShowHighlight();
		}

		private void ExecuteReportCommand()
		{
			// The result starts as Retry, so the accept step at the end runs only when the preview
			// dialog actually returns OK. Every failure path leaves it at Retry.
			DialogResult previewResult = DialogResult.Retry;
			var proj = this.m_project;
			ITransactionControl tr;
			tr = proj.TransactionManager;
			// The begin mark is paired with the end mark after the using block, so the end mark is
			// added only after the TransactMethodCall has been disposed.
			tr.AddBeginMark(CommandGranularity.IndividualAction, this.Command.Caption);
			using (TransactMethodCall call = new TransactMethodCall((ITransactionCollector)tr))
			{
				// The report is created from its type GUID, and the as cast gives null for any
				// other object type. In that case only the two transaction marks are recorded.
				GARTEBEX.UI.Reports.FinishedSurfaceReport report = ReportManager.CreateReport(typeof(GARTEBEX.UI.Reports.FinishedSurfaceReport).GUID, proj) as GARTEBEX.UI.Reports.FinishedSurfaceReport;
				if (report != null)
				{
					BuildReport(report);
					// CreatePreview runs under the progress bar. A null CreatedPreviewData
					// afterwards means no preview was made, and ErrorMessage is shown only if it
					// is non-empty.
					TheOffice.MainWindow.IProgressBar.RunWithProgressBar(report.CreatePreview, true);
					FinishedSurfaceDataForPreview created = report.CreatedPreviewData;
					if (created != null)
					{
						FinishedSurfaceReportPreview dlg = new FinishedSurfaceReportPreview(created);
						previewResult = dlg.ShowDialog(this);
					}
					else if (!string.IsNullOrEmpty(report.ErrorMessage))
					{
						VceMessageBox.ShowInformation(report.ErrorMessage);
					}
				}
			}
			proj.TransactionManager.AddEndMark(CommandGranularity.IndividualAction);
			if (previewResult == DialogResult.OK)
			{
				// The flag is true only while the OnAcceptClick call made here is running.
				m_isClosingFromPreview = true;
				OnAcceptClick(Ok, EventArgs.Empty);
				m_isClosingFromPreview = false;
			}
		}

		private void OnCloseClick(object sender, System.EventArgs e)
		{
			// Clears the project's global entity selection before closing the command.
			ISelectionOfEntities sel = (ISelectionOfEntities)GlobalSelection.Items(this.m_project);
			sel.Clear();
			CloseCommand();
		}

		internal void ToolClick(ToolClickEventArgs e)
		{
			// Only the report settings button is handled here. It runs the command registered for
			// the report's GUID and passes that GUID as the single argument.
			if (e.Tool.Key.Equals(m_buttonReportSettings.Key))
			{
				TheOffice.CommandProcessor.ExecuteCommand(TheOffice.CommandProcessor.GetCommandName(typeof(GARTEBEX.UI.Reports.FinishedSurfaceReport).GUID), false, new object[1] { typeof(GARTEBEX.UI.Reports.FinishedSurfaceReport).GUID });
			}
		}

		private void OnProfileSelectClicked(object sender, System.EventArgs e)
		{
			m_pickerInspection.Selecting = true;
		}

		private void OnProfileTinSelectClicked(object sender, System.EventArgs e)
		{
			m_pickerInspection.Selecting = false;
		}

		private void OnProfileAddClicked(object sender, System.EventArgs e)
		{
			// Adds the new-profile placeholder string only if no string item already equals it.
			// Items that are not strings are skipped during this check.
			foreach (object item in m_comboboxProfile.Items)
			{
				string displayText = item as string;
				if (displayText == null) continue;
				if (string.Equals(displayText, m_newprofilename)) return;
			}
			m_comboboxProfile.Items.Add(m_newprofilename);
		}

		private void OnProfileSelectionChange(object sender, System.EventArgs e)
		{
			// Setting Items or SelectedItem below can raise this event again, and the m_isBusy
			// guard makes those nested calls return. The guard must be reset at the end, or the
			// other guarded handlers stay blocked.
			if (m_isBusy == true) return;
			m_isBusy = true;
			string select = (m_comboboxProfile.SelectedItem as string);
			if (select != null && string.Equals(select, m_newprofilename))
			{
				// The placeholder is removed before the dialog opens, so it never stays in the
				// list as a real profile.
				m_comboboxProfile.Items.Remove(m_comboboxProfile.SelectedItem);
				using (ManageFinishedSurfaceStandardSettings dlg = new ManageFinishedSurfaceStandardSettings(m_userDefinedSettings, m_earthworkitems.Cast<IEarthworkItem>().ToList()))
				{
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						// After OK, the settings are saved and then read back, and the settings
						// list and the earthwork item list are rebuilt from what was read back.
						SaveReportSettings();
						var fsrs = FinishedSurfaceReportSettings.DeserializeSettings(null);

						m_userDefinedSettings = fsrs.Settings;
						UpdateStandardSettingsList();

						m_earthworkitems = fsrs.EarthworkItems;
						UpdateEarthworkItemsList(m_earthworkitems);

						ShowHighlight();
					}
					// Runs whether or not the dialog returned OK. It finds the profile picked in
					// the dialog by name, then selects the first combo item that is an
					// IEarthworkItem whose Name equals that profile's earthwork item name.
					StandardSetting standardsetting =
					  m_userDefinedSettings.FirstOrDefault(p => string.Equals(p.ProfileName, dlg.GetSelectedProfile()) == true);
					if (standardsetting != null)
					{
						EarthworkItem ew = standardsetting.EarthworkItem;
						foreach (var item in m_comboboxProfile.Items)
						{
							IEarthworkItem i = item as IEarthworkItem;
							if (i != null && i.Name.Equals(ew.Name))
							{
								m_comboboxProfile.SelectedItem = item;
								break;
							}
						}
					}
					// Falls back to the first item when nothing matched. If the list is empty,
					// SelectedIndex stays at -1.
					if (m_comboboxProfile.SelectedIndex < 0 && m_comboboxProfile.Items.Count > 0) m_comboboxProfile.SelectedIndex = 0;
				}
			}
			else
			{
				// Picking any other entry removes the placeholder. The match is removed after the
				// loop because changing Items during the foreach would break the enumeration.
				object itemtoremove = null;
				foreach (var item in m_comboboxProfile.Items)
				{
					string displayText = item as string;
					if (displayText == null) continue;
					if (string.Equals(displayText, m_newprofilename))
					{
						itemtoremove = item;
					}
				}
				if (null != itemtoremove) m_comboboxProfile.Items.Remove(itemtoremove);
			}
			m_isBusy = false;
		}

		private void OnSelectedProfileValueChanged(object sender, System.EventArgs e)
		{
			if (m_isBusy == true) return;
			// Ignored while m_isBusy is true. Otherwise the selected profile is applied first and
			// the calculation-mode controls are updated after it.
			ApplySelectedProfile();
			UpdateCalculationModeControls();
		}

		private void OnSelectedInspectionSurfaceValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (m_isBusy == true) return;
			// Updates the selection label for the new surface, then empties the plane-points table
			// before refilling it, so points from the previous surface are not kept.
			OnChangedPlanePointsBetweenGridAndModel(SelectedInspectionSurface(), m_selectionLabelInspection);
			m_planePointsTable.Clear();
			RefreshPlanePoints();
		}

		private void ToolInspectionClick(object sender, System.EventArgs e)
		{
			if (NoRegionsSelected()) return;
			// Each queued region ID is added only if no grid row already has that ID in its Col_ID
			// cell. For example, with IDs 5 and 7 queued and 5 already listed, only 7 gets a row.
			uint[] ss = QueueRegionAsElementsToInspect();
			for (int i = 0; i < ss.Length; i++)
			{
				bool bExists = false;
				uint sourceID = ss[i];
				int idx = 0;
				for (; idx < m_gridInspection.Rows.Count; idx++)
				{
					// The cast matches the uint stored into Col_ID when rows are added below.
					uint tempID = (uint)m_gridInspection.Rows[idx].Cells[StrongTypedStringTable.Col_ID].Value;
					if (sourceID == tempID)
					{
						bExists = true;
						break;
					}
				}
				if (bExists == false)
				{
					// IDs that the concordance cannot resolve are skipped without a message.
					ISnapIn entity = m_project.Concordance.Lookup(sourceID);
					if (entity != null)
					{
						DataRow row = m_inspectionRegionsTable.NewRow();
						// New regions start checked, so they are included unless the user unchecks
						// them.
						row[StrongTypedStringTable.Col_Check] = true;
						row[StrongTypedStringTable.Col_Name] = ModelName(entity);
						row[StrongTypedStringTable.Col_ID] = sourceID;
						row[StrongTypedStringTable.Col_InspectIsPoint] = PluralOrSingularText(true);
						m_inspectionRegionsTable.Rows.Add(row);
					}
				}
			}
			//give the member selection the focus
			m_filtersSelector.Focus();
		}

		private void ToolInspectionRemoveClick(object sender, System.EventArgs e)
		{
			uint[] ss = QueueRegionAsElementsToInspect();
			for (int i = 0; i < ss.Length; i++)
			{
				uint sourceID = ss[i];
				for (int idx = 0; idx < m_gridInspection.Rows.Count; idx++)
				{
					uint tempID = (uint)m_gridInspection.Rows[idx].Cells[StrongTypedStringTable.Col_ID].Value;
					if (sourceID == tempID)
					{
						// The grid row index is used to remove the row from
						// m_inspectionRegionsTable, so grid row order must match table row order.
						// Only the first row with a matching ID is removed.
						m_inspectionRegionsTable.Rows.RemoveAt(idx);
						break;
					}
				}
			}
			//give the member selection the focus
			m_filtersSelector.Focus();
		}

		private void OnPlaneMethodChecked(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (m_isBusy == true)
				return;
			ShowConversionMode();
		}

		private void OnGenerateHeightButtonClicked(object sender, System.EventArgs e)
		{
			if (HasInputErrors() || NothingSelectedForReport())
			{
				return;
			}
			// The inspection surface is reset before the report is generated, and only after both
			// validation checks pass.
			ResetInspectionSurface();
			GenerateReport();
		}

		private void OnInspectionGridClickCell(object sender, ClickCellEventArgs e)
		{
			if (e.Cell.Column.Key.Equals(StrongTypedStringTable.Col_Check))
			{
				// A click on the check column flips the cell's value, which must hold a bool.
				e.Cell.Value = !(bool)e.Cell.Value;
			}
		}

		private void OnInspectionGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.End)
			{
				if (m_gridInspection.ActiveRow != null)
				{
					// The End key takes the inverse of the active row's check state and applies it
					// to every selected row, so a mixed selection follows the active row.
					SetSelectedRowsCheckState(m_gridInspection, StrongTypedStringTable.Col_Check, !GetActiveRowCheckState(m_gridInspection, StrongTypedStringTable.Col_Check, false));
				}
			}
		}

		private void OnInspectionGridAfterSelectChange(object sender, System.EventArgs e)
		{
			ShowHighlight();
		}

		private void OnInspectionGridAfterCellUpdate(object sender, CellEventArgs e)
		{
			// Each cell edit is bracketed: PrepareValueList runs before the cell activates and
			// RestoreValueList runs after the update. This grid uses the plane-points source value
			// list.
			UpdateCellValue(m_gridInspection, e);
			RestoreValueList(m_planePointsSourceValueList);
		}

		private void OnInspectionGridBeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			// Must stay paired with the RestoreValueList call in OnInspectionGridAfterCellUpdate.
			PrepareValueList(m_planePointsSourceValueList);
		}

		private void OnCurvatureGridClickCell(object sender, ClickCellEventArgs e)
		{
			if (e.Cell.Column.Key == StrongTypedStringTable.Col_Check)
			{
				e.Cell.Value = !(bool)e.Cell.Value;
			}
		}

		private void OnCurvatureGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.End)
			{
				if (m_gridCurvature.ActiveRow != null)
				{
					SetSelectedRowsCheckState(m_gridCurvature, StrongTypedStringTable.Col_Check, !GetActiveRowCheckState(m_gridCurvature, StrongTypedStringTable.Col_Check, false));
				}
			}
		}

		private void OnCurvatureGridAfterSelectChange(object sender, System.EventArgs e)
		{
			ShowHighlight();
		}

		private void OnCurvatureGridAfterCellUpdate(object sender, CellEventArgs e)
		{
			UpdateCellValue(m_gridCurvature, e);
			// The curvature grid brackets its edits the same way, but with the inspection value
			// list.
			RestoreValueList(m_inspectionValueList);
		}

		private void OnCurvatureGridBeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			PrepareValueList(m_inspectionValueList);
		}

		private void OnEntityPickerSelectedSurfaceChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (m_isBusy == true) return;
			OnChangedPlanePointsBetweenGridAndModel(m_entitypickerPlanePoints.SelectedEntity(), m_selectionLabelPlanePoints);
			// The calculation-mode list is left unchanged when no entity is picked, when points
			// are being created, or when the mode combo box is disabled.
			if ((this.m_entitypickerPlanePoints.SelectedEntity() == null) || (this.m_radioButtonCreatePoints.Checked) || !m_comboboxCalculationMode.Enabled) return;
			// ToggleTinCalculationModes is called only when the TIN entry's presence does not fit
			// the entity. It is called if TIN is listed for a point cloud region, or missing for
			// any other entity.
			bool containsTin = m_comboboxCalculationMode.Items.Contains(StrongTypedStringTable.FinishedSurfaceReport_InspectionValue_TIN);
			if (m_entitypickerPlanePoints.SelectedEntity() is IPointCloudRegion)
			{
				if (containsTin) ToggleTinCalculationModes();
			}
			else if (!containsTin) ToggleTinCalculationModes();
		}

	}
}
