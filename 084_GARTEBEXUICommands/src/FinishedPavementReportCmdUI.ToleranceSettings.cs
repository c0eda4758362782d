/*
 * Builds the tolerance-setting list for the finished pavement report command, filters the two
 * member selections down to closed shapes, and fills the tolerance and inspection-value combo
 * boxes. LoadToleranceSettings fills the toleranceSettings field, which FillToleranceSettings then
 * copies into comboBoxToleranceSetting, so loading must come first. The two filter methods read
 * the current selection from a member selection range, keep the serial numbers of entities with a
 * closed outline, and after an optional yes/no question replace the selection with those. The
 * inspection-value text and enum helpers map in both directions through the same three string
 * table entries.
 */
namespace GARTEBEX.UI.Commands
{
	using GARTEBEX.UI.Reports;
	using static GARTEBEX.UI.Reports.FinishedPavementReport;
	using GARTEBEX.ViewModel.FinishedPavementReport;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Brimeto.Vce.Data.Construction;
	using Brimeto.Vce.Data.Construction.Settings;
	using Brimeto.Vce.Geometry.PolySeg;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Data.VceDocuments;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.UI.BaseCommands;
	using Brimeto.Vce.UI.Controls;
	using Brimeto.Vce.UI.UIManager;

	public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Starts from the deserialized settings and then adds defaults according to two project
		/// flags: when standard defaults are off or custom settings are on, defaults are added only
		/// if nothing was deserialized; otherwise defaults are merged by name and indexed entries
		/// from the project settings are appended.
		/// </summary>
		private void LoadToleranceSettings()
		{
			Regex regex;
			int i;
			int number;
			string str;
			string newName;
			// Replaces any earlier list, so calling this again discards previously loaded entries.
			this.toleranceSettings = FinishedPavementReportSettings.DeserializeSettings(null);
			ConstructionCommandsSettings constructionCommandsSetting = ConstructionCommandsSettings.ProvideObject(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			// The branch runs when UseDefaults is false or UseCustomSettings is true; the else
			// branch therefore runs only when UseDefaults is true and custom settings are off.
			if ((!constructionCommandsSetting.GetBoolean(CommonMessageStrings.StandardSettings_PropertyUseDefaults) ? true : constructionCommandsSetting.GetBoolean(StrongTypedStringTable.FinishedPavementReport_PropertyDefine_UseCustomSettings, false)))
			{
				if (!this.toleranceSettings.Any<PavementToleranceSetting>())
				{
					// An empty deserialized list is the only case in which defaults are added
					// here, so a non-empty saved list is kept as it is.
					this.toleranceSettings.AddRange(FinishedPavementReportSettings.GetDefaultSettings(-1));
				}
			}
			else
			{
				List<PavementToleranceSetting> pavementToleranceSettings = FinishedPavementReportSettings.GetDefaultSettings(0);
				foreach (PavementToleranceSetting pavementToleranceSetting in pavementToleranceSettings)
				{
					// Name is the merge key: a default whose name already exists in the loaded
					// list is skipped, so the loaded entry wins.
					if (this.toleranceSettings.Any<PavementToleranceSetting>((PavementToleranceSetting o) => o.Name == pavementToleranceSetting.Name))
					{
						continue;
					}
					this.toleranceSettings.Add(pavementToleranceSetting);
				}
				PavementToleranceSetting pavementToleranceSetting1 = new PavementToleranceSetting();
				bool useDefaults = constructionCommandsSetting.GetBoolean(CommonMessageStrings.StandardSettings_PropertyUseDefaults);
				if (useDefaults)
				{
					// The Remaining count gives how many indexed entries are stored; each index i
					// is formatted into every property key, so entry 2 reads the name,
					// construction, classification, tolerance, data-count and ratio keys built
					// with 2.
					int num = constructionCommandsSetting.GetInt32(StrongTypedStringTable.StandardSettings_PropertyRemaining);
					for (i = 0; i < num; i++)
					{
						string propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyName, i);
						string propertyValue = constructionCommandsSetting.GetString(propertyKey);
						// Indexes with an empty or missing name are skipped entirely, without
						// reading their other properties.
						if (!String.IsNullOrEmpty(propertyValue))
						{
							pavementToleranceSetting1 = new PavementToleranceSetting();
							// Entries read from the project settings are always marked
							// unprotected.
							pavementToleranceSetting1.Protected = false;
							pavementToleranceSetting1.Name = propertyValue;
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyConstructionName, i);
							pavementToleranceSetting1.ConstructionName = constructionCommandsSetting.GetString(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyClassificationName, i);
							pavementToleranceSetting1.ClassificationName = constructionCommandsSetting.GetString(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMaxAverageTolerance, i);
							pavementToleranceSetting1.MaxAverageTolerance = constructionCommandsSetting.GetDouble(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMinAverageTolerance, i);
							pavementToleranceSetting1.MinAverageTolerance = constructionCommandsSetting.GetDouble(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMaximumTolerance, i);
							pavementToleranceSetting1.MaximumTolerance = constructionCommandsSetting.GetDouble(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMinimumTolerance, i);
							pavementToleranceSetting1.MinimumTolerance = constructionCommandsSetting.GetDouble(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMinRequiredDataCount, i);
							pavementToleranceSetting1.MinRequiredDataCount = constructionCommandsSetting.GetInt32(propertyKey);
							propertyKey = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyMaxRejectableDataRatio, i);
							pavementToleranceSetting1.MaxRejectableDataRatio = constructionCommandsSetting.GetDouble(propertyKey);
							if (!this.toleranceSettings.Any<PavementToleranceSetting>((PavementToleranceSetting o) => o.Name == pavementToleranceSetting1.Name))
							{
								number = 0;
								str = pavementToleranceSetting1.Name;
								newName = str;
								regex = new Regex(StrongTypedStringTable.FinishedPavementReport_NameRegex);
								if (regex.IsMatch(str))
								{
									Match match = regex.Match(str);
									number = Int32.Parse(match.Groups["number"].Value);
									str = str.Remove(match.Groups["number"].Index);
									newName = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyDefine_DuplicateName, str, ++number);
								}
								while (this.toleranceSettings.Any<PavementToleranceSetting>((PavementToleranceSetting o) => o.Name == newName))
								{
									newName = String.Format(StrongTypedStringTable.FinishedPavementReport_PropertyDefine_DuplicateName, str, ++number);
								}
								this.toleranceSettings.Add(pavementToleranceSetting1);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false only when the user declines the question; otherwise returns true,
		/// including when there is no project or every selected entity already qualifies, in which
		/// case the selection is left untouched.
		/// </summary>
		private bool FilterSurfaceSelection(bool askUser)
		{
			bool b;
			IRepresentGraphically representGraphically;
			if (this.project == null)
			{
				return true;
			}
			List<uint> nums = new List<uint>();
			// An entity qualifies when it represents graphically and its first intersection
			// polyseg exists and is closed; later polysegs in the array are not examined.
			ICollectionOfEntities collectionOfEntities = this.memberSelectionRange.SelectedMembers(this.project);
			int i = 0;
			foreach (ISnapIn snapIn in collectionOfEntities)
			{
				b = false;
				if (snapIn is IRepresentGraphically && !b)
				{
					representGraphically = (IRepresentGraphically)snapIn;
					PolySeg[] intersectionPolysegs = representGraphically.GetIntersectionPolysegs();
					if (intersectionPolysegs != null && intersectionPolysegs.Length != 0)
					{
						PolySeg item = intersectionPolysegs[0];
						if (item != null && item.IsClosed)
						{
							b = true;
							nums.Add(snapIn.SerialNumber);
						}
					}
				}
				if (b)
				{
					continue;
				}
				// i counts entities that do not qualify, and any non-zero count triggers the
				// question and the reselection.
				i++;
			}
			if (i > 0)
			{
				if (askUser)
				{
					DialogResult dialogResult = VceMessageBox.ShowQuestion(StrongTypedStringTable.FinishedSurfaceReportCmdUI_Question_FilterSelection);
					// No and Cancel both abort and leave the selection as it was; any other answer
					// goes on to reselect.
					if ((dialogResult == DialogResult.No ? true : dialogResult == DialogResult.Cancel))
					{
						return false;
					}
				}
				// The selection is cleared and rebuilt from the qualifying serial numbers; if none
				// qualified, SetSelection is called with an empty array.
				this.memberSelectionRange.ResetSelection();
				this.memberSelectionRange.SetSelection(this.project, nums.ToArray());
			}
			return true;
		}

		/// <summary>
		/// Same flow as the surface filter, applied to the remove-area selection and its own
		/// question text.
		/// </summary>
		private bool FilterRemoveAreaSelection(bool askUser)
		{
			bool b;
			IPolyseg polyseg;
			if (this.project == null)
			{
				return true;
			}
			List<uint> nums = new List<uint>();
			ICollectionOfEntities collectionOfEntities = this.memberSelectionRemoveArea.SelectedMembers(this.project);
			int i = 0;
			foreach (ISnapIn snapIn in collectionOfEntities)
			{
				b = false;
				if (snapIn is IPolyseg && !b)
				{
					polyseg = (IPolyseg)snapIn;
					// Here an entity qualifies when it is a polyseg whose computed polyseg is
					// closed.
					if (polyseg.ComputePolySeg().IsClosed)
					{
						b = true;
						nums.Add(snapIn.SerialNumber);
					}
				}
				if (b)
				{
					continue;
				}
				i++;
			}
			if (i > 0)
			{
				if (askUser)
				{
					DialogResult dialogResult = VceMessageBox.ShowQuestion(StrongTypedStringTable.FinishedPavementReportCmdUI_Question_FilterRemoveAreaSelection);
					if ((dialogResult == DialogResult.No ? true : dialogResult == DialogResult.Cancel))
					{
						return false;
					}
				}
				this.memberSelectionRemoveArea.ResetSelection();
				this.memberSelectionRemoveArea.SetSelection(this.project, nums.ToArray());
			}
			return true;
		}

		/// <summary>
		/// The combo box holds the setting objects themselves, followed by one extra text entry, so
		/// the last index is never a tolerance setting.
		/// </summary>
		private void FillToleranceSettings()
		{
			this.comboBoxToleranceSetting.Items.Clear();
			foreach (PavementToleranceSetting pavementToleranceSetting in this.toleranceSettings)
			{
				this.comboBoxToleranceSetting.Items.Add(pavementToleranceSetting);
			}
			this.comboBoxToleranceSetting.Items.Add(StrongTypedStringTable.FinishedPavementReportCmdUI_EditStandardName);
			// With an empty tolerance list, index 0 is the trailing edit text entry, so that entry
			// becomes selected.
			this.SelectToleranceSetting(0);
		}

		/// <summary>
		/// The order Average, Mode, StandardDeviation fixes the indexes that SelectInspectionValue
		/// expects.
		/// </summary>
		private void FillInspectionValues()
		{
			this.comboBoxInspectionValue.Items.Clear();
			this.comboBoxInspectionValue.Items.Add(this.GetInspectionValueText(InspectionValue.Average));
			this.comboBoxInspectionValue.Items.Add(this.GetInspectionValueText(InspectionValue.Mode));
			this.comboBoxInspectionValue.Items.Add(this.GetInspectionValueText(InspectionValue.StandardDeviation));
		}

		/// <summary>
		/// StandardDeviation has no branch of its own and takes the final return, which is also
		/// reached by any other enum value.
		/// </summary>
		private string GetInspectionValueText(InspectionValue value)
		{
			if (value == InspectionValue.Average)
			{
				return StrongTypedStringTable.FinishedPavementReport_InspectionValue_Average;
			}
			if (value == InspectionValue.Mode)
			{
				return StrongTypedStringTable.FinishedPavementReport_InspectionValue_ModeError;
			}
			return StrongTypedStringTable.FinishedPavementReport_InspectionValue_AverageError;
		}

		/// <summary>
		/// Inverse of GetInspectionValueText: a non-string item becomes null and, like any
		/// unmatched text, maps to StandardDeviation.
		/// </summary>
		private InspectionValue GetInspectionValue(object item)
		{
			string str = item as string;
			if (str == StrongTypedStringTable.FinishedPavementReport_InspectionValue_Average)
			{
				return InspectionValue.Average;
			}
			if (str == StrongTypedStringTable.FinishedPavementReport_InspectionValue_ModeError)
			{
				return InspectionValue.Mode;
			}
			return InspectionValue.StandardDeviation;
		}

		/// <summary>
		/// An index at or past the item count is ignored and the current selection stays; -1 passes
		/// the check and clears the selection.
		/// </summary>
		private void SelectToleranceSetting(int index)
		{
			if (this.comboBoxToleranceSetting.Items.Count > index)
			{
				this.comboBoxToleranceSetting.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Same bounds rule as SelectToleranceSetting, applied to the inspection-value combo box.
		/// </summary>
		private void SelectInspectionValue(int index)
		{
			if (this.comboBoxInspectionValue.Items.Count > index)
			{
				this.comboBoxInspectionValue.SelectedIndex = index;
			}
		}
	}
}
