/*
 * Stores this command's dialog choices in the current project's construction settings and rebuilds
 * parts of the dialog from the model. Each step first resolves the project through
 * GetCurrentProject and gives up quietly when there is none. FillVerticalAlignments fills the
 * alignment list for a profile view. LoadExistingMappedCrossSections resolves the chosen sheet,
 * alignment, active sheet and world view, then shows the already mapped cross sections as
 * detection results. The isHooked flag pairs AttachEvents with DetachEvents so that each model,
 * window and option event is subscribed at most once.
 */
using System;
using System.Collections.Generic;

using Brimeto.DiskIO;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands.Corridor;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
	public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Writes the chosen sheet, alignment and layer serial numbers and the first mode radio
		/// button's state to the project settings; without a project nothing is written.
		/// </summary>
		private void SaveSelectionSettings()
		{
			EntityNameDetail selectedAlignment;
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			settings.SetUInt32(StrongTypedStringTable.SelectedSurfaceStyleSerialNumberSettingName, sheetPicker.SelectedSerialNumber());
			// Only an EntityNameDetail selection updates the stored alignment; a null or other
			// selection leaves the previously saved alignment value in place while the other keys
			// are still overwritten.
			if (specifyLayerComboBox.SelectedItem is EntityNameDetail)
			{
				selectedAlignment = (EntityNameDetail)specifyLayerComboBox.SelectedItem;
			}
			else
			{
				selectedAlignment = null;
			}
			if (selectedAlignment != null)
			{
				settings.SetUInt32(StrongTypedStringTable.SelectedVerticalAlignmentSerialNumberSettingName, selectedAlignment.SerialNumber);
			}
			settings.SetUInt32(StrongTypedStringTable.SelectedContourStyleSerialNumberSettingName, layerControl.SelectedSerialNumber());
			settings.SetBoolean(StrongTypedStringTable.CreatesDepictionSettingName, transformModeRadioButton1.Checked);
		}

		/// <summary>
		/// Copies every transformation control into its own settings key, with no range checks, so
		/// later reads see exactly what the controls held.
		/// </summary>
		private void SaveTransformationSettings()
		{
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			settings.SetUInt32(StrongTypedStringTable.SelectedMarkupCodeStyleSerialNumberSettingName, stationTextLayerControl.SelectedSerialNumber());
			settings.SetString(StrongTypedStringTable.SelectedMarkupLayerNameSettingName, stationPrefixTextBox.Text);
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationCrossSectionLayerStyleSerialNumberSettingName, centerLineLayerControl.SelectedSerialNumber());
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationSheetLayerStyleSerialNumberSettingName, datumLineLayerControl.SelectedSerialNumber());
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationMarkupLayerStyleSerialNumberSettingName, datumLineTextLayerControl.SelectedSerialNumber());
			settings.SetString(StrongTypedStringTable.SelectedMappingSettingsNameSettingName, datumLinePrefixTextBox.Text);
			settings.SetDouble(StrongTypedStringTable.ThresholdDistanceRatioSettingName, Convert.ToDouble(horizontalScaleEdit.Value));
			settings.SetDouble(StrongTypedStringTable.ThresholdZRatioSettingName, Convert.ToDouble(verticalScaleEdit.Value));
			// If the edit holds a fractional value, Convert.ToInt32 rounds to the nearest integer
			// with ties to even, so 2.5 is stored as 2 and 3.5 as 4.
			settings.SetInt32(StrongTypedStringTable.SlopeTriangleIndentPtCountSettingName, Convert.ToInt32(columnCountEdit.Value));
			settings.SetInt32(StrongTypedStringTable.HorizontalSectionPtCountSettingName, Convert.ToInt32(rowCountEdit.Value));
			settings.SetBoolean(StrongTypedStringTable.BlocksTransformationOutsideOfAreaSettingName, marginIndividualRadioButton.Checked);
			settings.SetDouble(StrongTypedStringTable.SheetMarginLeftSettingName, marginEvenEdit.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginTopSettingName, marginBottomEdit.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginRightSettingName, marginRightEdit.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginBottomSettingName, marginTopEdit.Distance);
			settings.SetDouble(StrongTypedStringTable.BlocksPerSideOutsideOfAreaSettingName, marginLeftEdit.Distance);
		}

		/// <summary>
		/// Returns null when there is no office instance or no open project, and callers treat that
		/// as nothing to do.
		/// </summary>
		private Project GetCurrentProject()
		{
			BrimetoOffice office = BrimetoOffice.TheOffice;
			if (office == null)
			{
				return null;
			}
			UIProject uiProject = office.CurrentProject;
			if (uiProject == null)
			{
				return null;
			}
			return uiProject.VceCoreProject;
		}

		/// <summary>
		/// Rebuilds entityNames from the vertical alignments held by the profile view; a null view
		/// or a view without alignments leaves the single None entry with serial number 0, so the
		/// list is never empty.
		/// </summary>
		private void FillVerticalAlignments(ProfileView profileView)
		{
			EntityNameDetail noneEntry;
			entityNames.Clear();
			if (profileView != null)
			{
				foreach (ISnapIn snapIn in profileView)
				{
					if (snapIn is VerticalAlignment alignment)
					{
						entityNames.Add(new EntityNameDetail(((AlignmentBase)alignment).SerialNumber, ((AlignmentBase)alignment).Name));
					}
				}
				if (entityNames.Count == 0)
				{
					noneEntry = new EntityNameDetail(0u, StrongTypedStringTable.StringNone);
					entityNames.Add(noneEntry);
				}
				// Preselects the view's own vertical alignment when it has one.
				VerticalAlignment currentVertical = profileView.FindVertical();
				if (currentVertical != null)
				{
					int index = 0;
					// Each combo item is cast to EntityNameDetail, so another item type would
					// throw; the first matching serial number is selected, and no match leaves the
					// selection unchanged.
					foreach (object item in specifyLayerComboBox.Items)
					{
						if (((EntityNameDetail)item).SerialNumber == ((AlignmentBase)currentVertical).SerialNumber)
						{
							specifyLayerComboBox.SelectedIndex = index;
							return;
						}
						index++;
					}
				}
			}
			else
			{
				noneEntry = new EntityNameDetail(0u, StrongTypedStringTable.StringNone);
				entityNames.Add(noneEntry);
			}
		}

		/// <summary>
		/// Every missing piece after the project check clears the shown detection results, so stale
		/// rows never outlive a changed sheet or alignment; a missing project returns without
		/// clearing.
		/// </summary>
		private void LoadExistingMappedCrossSections()
		{
			List<AutoDetectionResultData> results;
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ProfileView profileView = sheetPicker.SelectedEntity() as ProfileView;
			if (profileView == null)
			{
				ClearDetectionResults();
				return;
			}
			if (specifyLayerComboBox.SelectedIndex == -1)
			{
				ClearDetectionResults();
				return;
			}
			// SelectedValue is unboxed as uint, so the combo's value member must be a uint serial
			// number; a lookup hit that is not a VerticalAlignment counts as missing.
			VerticalAlignment verticalAlignment = project.Concordance.Lookup((uint)specifyLayerComboBox.SelectedValue) as VerticalAlignment;
			if (verticalAlignment == null)
			{
				ClearDetectionResults();
				return;
			}
			ISnapIn sheet = GetActiveSheetContainer();
			if (sheet == null)
			{
				ClearDetectionResults();
				return;
			}
			WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
			if (worldView == null)
			{
				ClearDetectionResults();
				return;
			}
			uint sheetSerialNumber = ((IUnique)sheet).SerialNumber;
			// Finds the mapped cross sections matching this profile view, alignment and sheet; an
			// empty result also clears the display.
			MappedCrossSection[] crossSections = MappedCrossSection.FindMappedCrossSections(worldView, profileView.SerialNumber, ((AlignmentBase)verticalAlignment).SerialNumber, sheetSerialNumber);
			if (crossSections.Length == 0)
			{
				ClearDetectionResults();
				return;
			}
			// The sheet serial number is recorded only once at least one mapped section exists.
			SetCurrentSheetSerialNumber(sheetSerialNumber);
			results = new List<AutoDetectionResultData>();
			for (int index = 0; index < crossSections.Length; index++)
			{
				MappedCrossSection crossSection = crossSections[index];
				AutoDetectionResultData result = new AutoDetectionResultData();
				result.BasicSheet = sheet as BasicSheet;
				result.StationDistance = crossSection.Station;
				result.StationText = crossSection.StationText;
				// Marks each row as already existing, separating it from freshly detected areas.
				result.SetExisting(true);
				// Width and height are absolute coordinate differences, e.g. ptMin (10, 20) and
				// ptMax (40, 35) give a rectangle at (10, 20) sized 30 by 15.
				result.Area = new System.Drawing.RectangleF((float)crossSection.LimitsOnSheet.ptMin.X, (float)crossSection.LimitsOnSheet.ptMin.Y, (float)Math.Abs(crossSection.LimitsOnSheet.ptMax.X - crossSection.LimitsOnSheet.ptMin.X), (float)Math.Abs(crossSection.LimitsOnSheet.ptMax.Y - crossSection.LimitsOnSheet.ptMin.Y));
				results.Add(result);
			}
			// Rows are sorted by station before being shown, whatever order the lookup returned.
			results.Sort(AutoDetectionUtil.CompareByStation);
			ShowDetectionResults(results);
		}

		/// <summary>
		/// Keeps the sheet serial number in layerIndex.
		/// </summary>
		private void SetCurrentSheetSerialNumber(uint serialNumber)
		{
			layerIndex = serialNumber;
		}

		private void SetStatusText(string text)
		{
			transformModeLabel.Text = text;
		}

		/// <summary>
		/// A negative transformedCount clears the label. A positive count with a non-negative
		/// resultCount uses the transformed message. Any other case uses the mapped-data message,
		/// e.g. (3, 5) shows 3, caption, 5 and (0, 5) shows 0 and the caption.
		/// </summary>
		private void ShowResultMessage(int transformedCount, int resultCount)
		{
			if (transformedCount < 0)
			{
				transformLabel.Text = string.Empty;
				return;
			}
			string caption = string.Empty;
			// The caption comes from a command in the command list and stays empty when that
			// lookup yields null.
			ICommand command = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList[ConstructionCommandsSettings.Option_EntityMatrixXY_epic];
			if (command != null)
			{
				caption = command.CleanCaption();
			}
			if (transformedCount > 0 && resultCount >= 0)
			{
				transformLabel.Text = string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_Transformed, transformedCount, caption, resultCount);
			}
			else
			{
				transformLabel.Text = string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_CreatedMappedData, transformedCount, caption);
			}
		}

		/// <summary>
		/// The isHooked guard stops a second call from subscribing each handler again; added and
		/// edited entities share one handler.
		/// </summary>
		private void AttachEvents()
		{
			if (!isHooked)
			{
				ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(PlanSetSheetEntityDeletedFromProject);
				ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(ProfileEntityChangedFromProject);
				ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(ProfileEntityChangedFromProject);
				ModelEvents.ProjectUnloading += new EventHandler<ProjectEventArgs>(daySession_ProjectOpenEvent);
				BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += new EventHandler(TransformCrossSectionSheetTo3DCmdUI_Load);
				OptionsManager.OptionValueChanged += new OptionsEventHandler(This_DisplayOptionsChangedEvent);
				isHooked = true;
			}
		}

		/// <summary>
		/// Removing fresh delegate instances works because delegates compare equal by target and
		/// method; calling this without a prior attach does nothing.
		/// </summary>
		private void DetachEvents()
		{
			if (isHooked)
			{
				ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(PlanSetSheetEntityDeletedFromProject);
				ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(ProfileEntityChangedFromProject);
				ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(ProfileEntityChangedFromProject);
				ModelEvents.ProjectUnloading -= new EventHandler<ProjectEventArgs>(daySession_ProjectOpenEvent);
				BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= new EventHandler(TransformCrossSectionSheetTo3DCmdUI_Load);
				OptionsManager.OptionValueChanged -= new OptionsEventHandler(This_DisplayOptionsChangedEvent);
				isHooked = false;
			}
		}
	}
}
