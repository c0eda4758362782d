/*
 * Moves the finished surface report dialog's state between its controls and the project's
 * construction command settings, and reads or writes single cells of a grid's active row.
 * SaveSettings writes each control's value under a fixed key, then serializes the standard
 * settings and earthwork items that LoadStandards stored in fields, so LoadStandards must run
 * first for those fields to hold data. AddGemDataSettingsToTransaction records a saved flag inside
 * a command-level transaction. Other helpers fill and select earthwork items in the combo box,
 * narrow the selection to members with closed outlines, and toggle which controls are enabled.
 */
using GARTEBEX.UI.Commands.ClientSupport;
using GARTEBEX.ViewModel.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;

using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;
namespace GARTEBEX.UI.Commands
{
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		private void SaveSettings()
		{
			// Each value is stored under a fixed key, so renaming a key string loses the stored
			// value for projects saved earlier.
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.project);
			constructionCommandsSettings.SetString("SelectedEarthworkItemName", ((IEarthworkItem)this.standardComboBox.SelectedItem).Name);
			constructionCommandsSettings.SetString("SelectedReportTemplate", this.nameTextBox.Text);
			constructionCommandsSettings.SetUInt32("SelectedReferenceTinSerialNumber", this.initialSurfacePicker.SelectedSerialNumber());
			constructionCommandsSettings.SetUInt32("SelectedExistingTinSerialNumber", this.finalEntityPicker.SelectedSerialNumber());
			constructionCommandsSettings.SetBoolean("ExpandedGroupSelectTins", this.explorerBar.Groups["SelectTins"].Expanded);
			constructionCommandsSettings.SetInt32("SelectedTabOptions", this.reportTabControl.SelectedTab.Index);
			constructionCommandsSettings.SetBoolean("ChkExclusionBoundariesForTinComparison", this.thinningOutCheckBox.Checked);
			constructionCommandsSettings.SetDouble("NumericEditIncrement", this.thinningSizeEdit.Value);
			constructionCommandsSettings.SetBoolean("ChkPartialRowsColumns", this.measuredRadioButton.Checked);
			constructionCommandsSettings.SetInt32("SelectedXsType", this.inspectionValueComboBox.SelectedIndex);
			constructionCommandsSettings.SetBoolean("ChkGetVolsFromTriFile", this.gridOutputCheckBox.Checked);
			constructionCommandsSettings.SetBoolean("ChkCreateMatchEarthwork", this.stationRangeCheckBox.Checked);
			constructionCommandsSettings.SetUInt32("SelectedTriFileBoundaryFilterNumber", this.alignmentPicker.SelectedSerialNumber());
			constructionCommandsSettings.SetDouble("EndStationTextBox", this.startStationEdit.Distance);
			constructionCommandsSettings.SetDouble("StartSTationTextBox", this.endStationEdit.Distance);
			constructionCommandsSettings.SetString("LocationOfExportedXmlReport", this.prefixTextBox.Text);
			constructionCommandsSettings.SetBoolean("ExportIndependentDtmComponents", this.excludeSlopeEdgeCheckBox.Checked);
			constructionCommandsSettings.SetBoolean("SelectByClassification", this.previewCheckBox.Checked);
			constructionCommandsSettings.SetBoolean("ExportTolerancedVectorsToGem", this.hideGridCheckBox.Checked);
			// Runs after the control values so the standard settings and earthwork item list are
			// written to the same settings object.
			this.FinishedSurfaceReportSettingsOrCreate();
		}

		private void FinishedSurfaceReportSettingsOrCreate()
		{
			// Unlike SaveSettings, this tolerates a missing settings object and then writes
			// nothing.
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.project);
			if (constructionCommandsSettings == null)
			{
				return;
			}
			FinishedSurfaceReportSettings.SerializeSettings(constructionCommandsSettings, this.standardSettings, this.earthworkItems);
		}

		private void AddGemDataSettingsToTransaction()
		{
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.project);
			if (constructionCommandsSettings == null)
			{
				return;
			}
			// Once the flag is set, later calls return before opening a transaction, so the flag
			// is written at most once while it stays set.
			if (FinishedSurfaceReportSettings.GetSaveSerializedFlag(constructionCommandsSettings))
			{
				return;
			}
			ITransactionControl transactionManager = this.project.TransactionManager;
			// The begin and end marks bracket the committed method call as one command-level step
			// named after the command's caption.
			transactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
			using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
			{
				FinishedSurfaceReportSettings.SaveSerializedFlag(constructionCommandsSettings);
				transactMethodCall.Commit();
			}
			this.project.TransactionManager.AddEndMark(CommandGranularity.Command);
		}

		private void LoadStandards()
		{
			FinishedSurfaceReportSettings settings = FinishedSurfaceReportSettings.LoadSettings(ConstructionCommandsSettings.ProvideObject(this.project));
			// Both collections are kept in fields because FinishedSurfaceReportSettingsOrCreate
			// serializes these same objects back.
			this.standardSettings = settings.Settings;
			this.earthworkItems = settings.EarthworkItems;
			this.FillAvailableEarthworkItems(this.earthworkItems);
		}

		private static void SetSurfaceClassificationColumnText(ISnapIn modelSnapIn, Label label)
		{
			// Only a Model3D carries a classification; any other snap-in clears the label so no
			// stale text remains.
			if (modelSnapIn is Model3D)
			{
				SurfaceClassification classification = (modelSnapIn as Model3D).Classification;
				label.Text = string.Format(StrongTypedStringTable.FinishedSurfaceReportCmdUI_SurfaceClassificationCaption, Model3D.SurfaceClassificationShortDescription(classification));
				return;
			}
			label.Text = "";
		}

		private void CheckForEnableState()
		{
			// When the flag is false, abg is unchecked as well as disabled, so it cannot stay
			// checked while greyed out; abl, abj and abb only follow the flag's enabled state.
			if (!this.aae)
			{
				this.abg.Checked = false;
			}
			this.abg.Enabled = this.aae;
			this.abl.Enabled = this.aae;
			this.abj.Enabled = this.aae;
			this.abb.Enabled = this.aae;
		}

		/// <summary>
		/// Returns false only when the user declines the filter question; every other path returns
		/// true, including when there is no project.
		/// </summary>
		private bool CheckSelectedSurfaceIdsForClosedPolylines(bool checkAreaBeds)
		{
			if (this.project == null)
			{
				return true;
			}
			List<uint> list = new List<uint>();
			ICollectionOfEntities selectedMembers = this.memberSelection.SelectedMembers(this.project);
			// Counts members that lack a closed first intersection polyseg, while the list
			// collects the serial numbers of those that have one.
			int num = 0;
			foreach (ISnapIn snapIn in selectedMembers)
			{
				bool match = true;
				IRepresentGraphically representGraphically = snapIn as IRepresentGraphically;
				if (representGraphically != null)
				{
					PolySeg[] polySegs = representGraphically.GetIntersectionPolysegs();
					if (polySegs != null && polySegs.Length != 0)
					{
						// Only the first polyseg is tested, so a member whose later polysegs are
						// closed still counts as not closed.
						PolySeg polySeg = polySegs[0];
						if (polySeg != null && polySeg.IsClosed)
						{
							match = false;
							list.Add(((IUnique)snapIn).SerialNumber);
						}
					}
				}
				if (match)
				{
					num++;
				}
			}
			// Example: three selected members, two with closed outlines, gives num 1, so the
			// selection is replaced by the two closed members' serial numbers; if all are closed,
			// the selection is left as it was.
			if (num > 0)
			{
				if (checkAreaBeds)
				{
					DialogResult dialogResult = VceMessageBox.ShowQuestion(StrongTypedStringTable.FinishedSurfaceReportCmdUI_Question_FilterSelection);
					if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
					{
						return false;
					}
				}
				// The member selection is reset before the global selection is set, so only the
				// closed members remain selected.
				this.memberSelection.ResetSelection();
				GlobalSelection.Items(this.project).Set(list.ToArray(), true);
			}
			return true;
		}

		private void FillAvailableEarthworkItems(IEnumerable<IEarthworkItem> earthworkItems)
		{
			// The index is captured before Clear, because clearing the items removes the current
			// selection.
			int selectedIndex = this.standardComboBox.SelectedIndex;
			this.standardComboBox.Items.Clear();
			using (IEnumerator<IEarthworkItem> enumerator = earthworkItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IEarthworkItem item = enumerator.Current;
					this.standardComboBox.Items.Add(item);
				}
			}
			if (selectedIndex >= 0)
			{
				// The sequence is enumerated again by Count, so it must yield the same items both
				// times. Example: a previous index of 3 with two new items falls back to index 0,
				// and an empty list leaves nothing selected.
				if (selectedIndex < earthworkItems.Count<IEarthworkItem>())
				{
					this.standardComboBox.SelectedIndex = selectedIndex;
					return;
				}
			}
			if (this.standardComboBox.Items.Count > 0)
			{
				this.standardComboBox.SelectedIndex = 0;
			}
		}

		private void SelectNamedEarthworkItemByName(string name)
		{
			// string.Equals compares ordinally and case-sensitively; the first matching item is
			// selected, and when none matches the current selection is kept.
			foreach (object obj in this.standardComboBox.Items)
			{
				IEarthworkItem earthworkItem = obj as IEarthworkItem;
				if (earthworkItem != null && string.Equals(earthworkItem.Name, name))
				{
					this.standardComboBox.SelectedItem = obj;
					return;
				}
			}
		}

		private string GetStringValueFromGridRow(DisposingUltraGrid grid, string label, string defaultValue = "")
		{
			string str3;
			try
			{
				if (grid.ActiveRow != null)
				{
					// With an active row, a cell value that is null or not a string returns an
					// empty string, not defaultValue; defaultValue is returned only when there is
					// no active row or the lookup throws, such as for an unknown column label.
					string str2 = grid.ActiveRow.Cells[label].Value as string;
					if (!(str2 != null))
					{
						str3 = string.Empty;
						return str3;
					}
					str3 = str2;
					return str3;
				}
			}
			catch
			{
			}
			str3 = defaultValue;
			return str3;
		}

		private int GetInt32ValueFromGridRow(DisposingUltraGrid grid, string label, int defaultValue = 0)
		{
			try
			{
				if (grid.ActiveRow != null)
				{
					// Unboxing requires the cell to hold exactly an int; a null, a long or a
					// string throws, and the catch returns defaultValue instead.
					return (int)grid.ActiveRow.Cells[label].Value;
				}
			}
			catch
			{
			}
			return defaultValue;
		}

		private uint GetUInt32ValueFromGridRow(DisposingUltraGrid grid, string label, uint defaultValue = 0U)
		{
			try
			{
				if (grid.ActiveRow != null)
				{
					// As with the int reader, only a boxed uint unboxes; any other cell content
					// falls back to defaultValue.
					return (uint)grid.ActiveRow.Cells[label].Value;
				}
			}
			catch
			{
			}
			return defaultValue;
		}

		private bool GetBoolValueFromGridRow(DisposingUltraGrid grid, string label, bool defaultValue = false)
		{
			try
			{
				if (grid.ActiveRow != null)
				{
					// A null cell or a non-bool value throws on unboxing and yields defaultValue.
					return (bool)grid.ActiveRow.Cells[label].Value;
				}
			}
			catch
			{
			}
			return defaultValue;
		}

		/// <summary>
		/// The setters do nothing when there is no active row and swallow any exception, so a bad
		/// label or a rejected value leaves the cell unchanged without notice.
		/// </summary>
		private void SetStringValueInGridRow(DisposingUltraGrid grid, string label, string value)
		{
			try
			{
				if (grid.ActiveRow != null)
				{
					grid.ActiveRow.Cells[label].Value = value;
				}
			}
			catch
			{
			}
		}

		private void SetInt32ValueInGridRow(DisposingUltraGrid grid, string label, int value)
		{
			try
			{
				if (null != grid.ActiveRow)
				{
					grid.ActiveRow.Cells[label].Value = value;
				}
			}
			catch
			{
			}
		}

		private void SetUInt32ValueInGridRow(DisposingUltraGrid grid, string label, uint value)
		{
			try
			{
				if (null != grid.ActiveRow)
				{
					grid.ActiveRow.Cells[label].Value = value;
				}
			}
			catch
			{
			}
		}

		private void SetBoolValueInGridRow(DisposingUltraGrid grid, string label, bool value)
		{
			try
			{
				if (grid.ActiveRow != null)
				{
					grid.ActiveRow.Cells[label].Value = value;
				}
			}
			catch
			{
			}
		}
	}
}
