/*
 * Event handlers for the processing wizard form, reacting to tab changes, run-tree edits,
 * noise-filter preset choices, panorama colorization settings and button clicks. Most handlers
 * read a control, then write the result into the shared scanProcessorOptions or the mission model
 * through helpers such as UpdateModel, ApplyChangesToModel and UpdateFilterElements. Tab changes
 * end with Verify, so the form re-checks its state after every navigation step. Closing through
 * BtnCancel_Click runs both validators before presets and model changes are saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTree.Paint;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.Repositories.MobileMapping;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.MobileMapping.Jobs.Validators;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Settings;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Events;
using Brimeto.Vce.Data.ComputationEngine2;
using Brimeto.Vce.Data.Repositories;
using Brimeto.Vce.GraphicsEngine2D;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
	public partial class ProcessDataForm : Form
	{
		private void UltraTabControlProcessingOptions_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Only the last tab index is special. With four tabs, num is 3: index 0 disables abh,
			// indices 1 and 2 enable it, and index 3 hides abg and shows abk.
			int index = abb.ActiveTab.Index;
			int num = abb.Tabs.Count - 1;
			if (index != num)
			{
				abg.Visible = true;
				abk.Visible = false;
				if (index == 0)
				{
					abh.Enabled = false;
				}
				else
				{
					abh.Enabled = true;
				}
			}
			else
			{
				abh.Enabled = true;
				abg.Visible = false;
				abk.Visible = true;
			}
			Verify();
		}

		private void UltraTreeRunsFilterSelection_SelectedNodesChanged(object sender, SelectEventArgs e)
		{
			// Only the first selected node is handled when several are selected; clearing the
			// selection refreshes the UI from the model instead.
			if (abl.SelectedNodes.Count > 0)
			{
				HandleRunNodesSelection(abl.SelectedNodes[0]);
			}
			else
			{
				UpdateUIFromModel();
			}
		}

		private void UltraTreeRunsFilterSelection_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Edits to any column other than NameColumn are ignored.
			if (e.Column != aar.Columns["NameColumn"])
			{
				return;
			}
			// The handler detaches itself while it rewrites the editor value, so that write cannot
			// raise this event again and recurse.
			abl.CellValueChanged -= UltraTreeRunsFilterSelection_CellValueChanged;
			string text = e.CurrentValue.ToString();
			// The "<No Filter>" placeholder is stored as an empty string, both in the model call
			// and in the editor.
			if (text == "<No Filter>")
			{
				text = "";
				e.Column.Editor.Value = text;
			}
			// A mission node's name is applied as versioning, a run node's name as a filter; nodes
			// with other tags change nothing.
			if (e.Node.Tag is MobileMappingMission)
			{
				ProcessingTabApplyVersioning(e.Node, text);
			}
			else if (e.Node.Tag is MobileMappingRun2)
			{
				ProcessingTabApplyFilter(e.Node, text);
			}
			abl.CellValueChanged += UltraTreeRunsFilterSelection_CellValueChanged;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			// The form closes only when colorization settings and UI values both validate;
			// otherwise it stays open with nothing saved.
			if (ValidateSettingsForColorization() && ValidateUIValues())
			{
				SaveSelectedNoiseFilterPresets();
				ApplyChangesToModel();
				Close();
			}
		}

		private void CbNoiseFilterPreset_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each combo item is a KeyValuePair whose key carries the preset used to look up the
			// NoiseFilter pushed into the filter controls.
			KeyValuePair<LocalizedFilterPreset, object> keyValuePair = (KeyValuePair<LocalizedFilterPreset, object>)acy.SelectedItem;
			NoiseFilter noiseFilter = NoiseFilterPresets.PresetsDictionary[keyValuePair.Key.FilterPreset];
			UpdateFilterElements(noiseFilter);
		}

		private void BtnGenerateVehicleMask_Click(object sender, EventArgs e)
		{
			JobOptionsValidationResult jobOptionsValidationResult = null;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The vehicle-mask check is switched on only for this one validation; the finally
				// block turns it off again, so later Validate calls skip it.
				scanProcessorOptions.ColorizationOptions.ValidateVehicleMask = true;
				jobOptionsValidationResult = scanProcessorOptions.ColorizationOptions.Validate();
				if (jobOptionsValidationResult.Status != JobOptionsValidationStatus.ValidOptions)
				{
					VceMessageBox.ShowError(jobOptionsValidationResult.Message);
					UpdateModel();
				}
				else
				{
					ScanProcessor scanProcessor = new ScanProcessor(scanProcessorOptions);
					scanProcessor.DisplayError = ScanGenerationCallbacks.ProcessingError;
					// On success the mask path is taken from acl.Text and the mask is opened with
					// the shell. A failure with a null message shows no dialog.
					if (scanProcessor.GenerateVehicleMask(out var message))
					{
						SetMaskPath(acl.Text);
						Process.Start(scanProcessorOptions.ColorizationOptions.MaskPath);
					}
					else if (message != null)
					{
						VceMessageBox.ShowError(message);
					}
				}
			}
			catch (Sde.SdeException ex)
			{
				// Only this one SDE error code is turned into a user message; every other SDE
				// error is rethrown.
				if (ex.ErrorCode == -98)
				{
					VceMessageBox.ShowError(StrongTable.MaskGenerationError);
					return;
				}
				throw;
			}
			catch (Exception ex2)
			{
				// Any other exception is written to the console and rethrown, so it is still
				// reported upstream.
				Console.WriteLine(ex2);
				throw;
			}
			finally
			{
				scanProcessorOptions.ColorizationOptions.ValidateVehicleMask = false;
				Cursor.Current = Cursors.Default;
			}
		}

		private void BtnNext_Click(object sender, EventArgs e)
		{
			VisualizeRunsSelection();
		}

		private void PanoramaGroupBoxCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			acq.Enabled = checkBox.Checked;
			scanProcessorOptions.ColorizationOptions.Colorize = checkBox.Checked;
			// acq follows the checkbox, so Ladybug color processing is read only while
			// colorization is on.
			if (acq.Enabled)
			{
				scanProcessorOptions.ColorizationOptions.LadybugColorProcessing = GetComputeLadybugColors();
			}
			if (!checkBox.Checked)
			{
				return;
			}
			List<MobileMappingRun2> scanRunFromModel = GetScanRunFromModel();
			// A null run list compares unequal to zero and does not trigger this branch; only an
			// empty list shows the error and unchecks the box.
			if (scanRunFromModel?.Count == 0)
			{
				VceMessageBox.ShowError(StrongTable.NoRunsAvailableForProcessing);
				checkBox.Checked = false;
				acq.Enabled = false;
				return;
			}
			acm.Items.Clear();
			acm.Items.AddRange(ScanProcessorOptions.PanoramicColorizationFrameItem.FrameTypeList);
			// The frame-type list is rebuilt on every check, and the first entry is selected.
			acm.SelectedIndex = 0;
			Project project = Helper.GetHostProject(mission);
			if (!string.IsNullOrEmpty(project?.ProjectName))
			{
				string directoryName = Path.GetDirectoryName(project.ProjectName);
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(project.ProjectName);
				string panoLocationFolder = directoryName;
				// With ProjectName "Jobs\Site.vce" and UsingProjectFolder, the folder becomes
				// "Jobs\Site" and the mask path is set to it. Otherwise the folder stays "Jobs"
				// and the mask path is not changed here.
				if (project.UsingProjectFolder && !string.IsNullOrEmpty(directoryName) && !string.IsNullOrEmpty(fileNameWithoutExtension))
				{
					panoLocationFolder = Path.Combine(directoryName, fileNameWithoutExtension);
					SetMaskPath(panoLocationFolder);
				}
				acl.Text = panoLocationFolder;
			}
		}

		private void GroupBoxSelectionChange(object sender, EventArgs e)
		{
			// Only ComboBox senders refresh the selected group box; other controls wired to this
			// handler are ignored.
			if (sender is ComboBox)
			{
				UpdateSelectedGroupBox();
			}
		}

		private void SaveSelectedNoiseFilterPresets()
		{
			MobileMappingDeviceType deviceType = mission.DeviceType;
			ComboBox comboBox;
			// Mx9/Mx90 read their preset from acy and Mx50/Mx60 from ch; any other device type
			// saves nothing.
			switch (deviceType)
			{
			case MobileMappingDeviceType.Mx9:
			case MobileMappingDeviceType.Mx90:
				comboBox = acy;
				break;
			case MobileMappingDeviceType.Mx50:
			case MobileMappingDeviceType.Mx60:
				comboBox = ch;
				break;
			default:
				return;
			}
			// Presets are persisted only for scan export, and only when an item is actually
			// selected.
			if (aat == ScanGenerationType.ScanExport && comboBox.SelectedItem != null)
			{
				KeyValuePair<LocalizedFilterPreset, object> keyValuePair = (KeyValuePair<LocalizedFilterPreset, object>)comboBox.SelectedItem;
				NoiseFilterSerializer.SaveNoiseFilter(keyValuePair.Key.FilterPreset, scanProcessorOptions.TmxProcessing.FilterOptions);
			}
		}

		private void OnUnitChanged(object sender, EventArgs e)
		{
			// Presets are updated for the new units first; the device type is then read from the
			// Tag of the sender's parent.
			UpdatePresetsForUnits();
			MobileMappingDeviceType? deviceType = ((Control)sender).Parent.Tag as MobileMappingDeviceType?;
			switch (deviceType.GetValueOrDefault())
			{
			case MobileMappingDeviceType.Mx9:
			case MobileMappingDeviceType.Mx90:
			{
				KeyValuePair<LocalizedFilterPreset, object> keyValuePair = (KeyValuePair<LocalizedFilterPreset, object>)acy.SelectedItem;
				_ = aaw.DefaultPresets[keyValuePair.Key];
				break;
			}
			case MobileMappingDeviceType.Mx50:
			case MobileMappingDeviceType.Mx60:
			{
				KeyValuePair<LocalizedFilterPreset, object> keyValuePair2 = (KeyValuePair<LocalizedFilterPreset, object>)ch.SelectedItem;
				_ = aaw.DefaultPresets[keyValuePair2.Key];
				break;
			}
			}
		}

		private void DistanceEditNoiseRange_ValueChanged(object sender, EventArgs e)
		{
			NoiseFilter filterValueRanges = NoiseFilterPresets.GetFilterValueRanges();
			IProject hostProject = Helper.GetHostProject(mission);
			double distance = adf.Distance;
			// The distance is clamped into the filter range: NaN or values below RangeMin become
			// RangeMin, values above RangeMax become RangeMax.
			if (distance < filterValueRanges.GetFilter<IFilterRange>().RangeMin || double.IsNaN(distance))
			{
				adf.SetDistance(filterValueRanges.GetFilter<IFilterRange>().RangeMin, hostProject);
			}
			if (adf.Distance > filterValueRanges.GetFilter<IFilterRange>().RangeMax)
			{
				adf.SetDistance(filterValueRanges.GetFilter<IFilterRange>().RangeMax, hostProject);
			}
		}

		private void DistanceEditOutlierRange_ValueChanged(object sender, EventArgs e)
		{
			NoiseFilter filterValueRanges = NoiseFilterPresets.GetFilterValueRanges();
			IProject hostProject = Helper.GetHostProject(mission);
			// Same clamping for bx, except that a NaN distance is set to RangeMax here.
			if (bx.Distance < filterValueRanges.GetFilter<IFilterRange>().RangeMin)
			{
				bx.SetDistance(filterValueRanges.GetFilter<IFilterRange>().RangeMin, hostProject);
			}
			if (bx.Distance > filterValueRanges.GetFilter<IFilterRange>().RangeMax || double.IsNaN(bx.Distance))
			{
				bx.SetDistance(filterValueRanges.GetFilter<IFilterRange>().RangeMax, hostProject);
			}
		}

		private void NumericUpDownCancelEvent(object sender, CancelEventArgs e)
		{
			if (!(sender is NumericUpDown numericUpDown))
			{
				return;
			}
			// Unparsable text is replaced by the control's current Value, and validation is
			// cancelled so focus stays on the control.
			if (!decimal.TryParse(numericUpDown.Text, out var result))
			{
				result = numericUpDown.Value;
				numericUpDown.Text = result.ToString(CultureInfo.CurrentCulture);
				e.Cancel = true;
			}
		}

		private void BtnPanoCloudBrowse_Click(object sender, EventArgs e)
		{
			UpdateModel();
		}

		private void PanoLocationFolder_TextChanged(object sender, EventArgs e)
		{
			string text = ((TextBox)sender).Text;
			SetMaskPath(text);
		}

		private void PanoCloudSuffixCheckedEvent(object sender, EventArgs e)
		{
			// Turning the suffix option on is reverted when ValidateFileName fails.
			if (acg.Checked && !ValidateFileName(value: true))
			{
				acg.Checked = false;
			}
		}

		private void bntViewLocalizationStatistics_Click(object sender, EventArgs e)
		{
			// Each click flips abx between visible and hidden.
			abx.Visible = !abx.Visible;
		}

		private void ResetFilterButton_Click(object sender, EventArgs e)
		{
			UpdateModel();
		}

		private void CbNoiseFilterPreset2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Mirrors the acy preset handler for ch, pushing the chosen preset's filter values
			// into the controls.
			KeyValuePair<LocalizedFilterPreset, object> keyValuePair = (KeyValuePair<LocalizedFilterPreset, object>)ch.SelectedItem;
			NoiseFilter noiseFilter = NoiseFilterPresets.PresetsDictionary[keyValuePair.Key.FilterPreset];
			UpdateFilterElements(noiseFilter);
		}

		private void PanoLocationFolder_HelpButtonClicked(object sender, EventArgs e)
		{
			// Each click flips ca between visible and hidden.
			ca.Visible = !ca.Visible;
		}
	}
}
