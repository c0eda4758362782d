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
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.an);
			constructionCommandsSettings.SetString("SelectedEarthworkItemName", ((IEarthworkItem)this.aan.SelectedItem).Name);
			constructionCommandsSettings.SetString("SelectedReportTemplate", this.aao.Text);
			constructionCommandsSettings.SetUInt32("SelectedReferenceTinSerialNumber", this.aap.SelectedSerialNumber());
			constructionCommandsSettings.SetUInt32("SelectedExistingTinSerialNumber", this.aaq.SelectedSerialNumber());
			constructionCommandsSettings.SetBoolean("ExpandedGroupSelectTins", this.vu.Groups["SelectTins"].Expanded);
			constructionCommandsSettings.SetInt32("SelectedTabOptions", this.aax.SelectedTab.Index);
			constructionCommandsSettings.SetBoolean("ChkExclusionBoundariesForTinComparison", this.abu.Checked);
			constructionCommandsSettings.SetDouble("NumericEditIncrement", this.abv.Value);
			constructionCommandsSettings.SetBoolean("ChkPartialRowsColumns", this.abq.Checked);
			constructionCommandsSettings.SetInt32("SelectedXsType", this.xd.SelectedIndex);
			constructionCommandsSettings.SetBoolean("ChkGetVolsFromTriFile", this.abt.Checked);
			constructionCommandsSettings.SetBoolean("ChkCreateMatchEarthwork", this.abg.Checked);
			constructionCommandsSettings.SetUInt32("SelectedTriFileBoundaryFilterNumber", this.abm.SelectedSerialNumber());
			constructionCommandsSettings.SetDouble("EndStationTextBox", this.abe.Distance);
			constructionCommandsSettings.SetDouble("StartSTationTextBox", this.abc.Distance);
			constructionCommandsSettings.SetString("LocationOfExportedXmlReport", this.abh.Text);
			constructionCommandsSettings.SetBoolean("ExportIndependentDtmComponents", this.abb.Checked);
			constructionCommandsSettings.SetBoolean("SelectByClassification", this.vy.Checked);
			constructionCommandsSettings.SetBoolean("ExportTolerancedVectorsToGem", this.xh.Checked);
			this.FinishedSurfaceReportSettingsOrCreate();
		}

		private void FinishedSurfaceReportSettingsOrCreate()
		{
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.an);
			if (constructionCommandsSettings == null)
			{
				return;
			}
			FinishedSurfaceReportSettings.SerializeSettings(constructionCommandsSettings, this.vp, this.aac);
		}

		private void AddGemDataSettingsToTransaction()
		{
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.an);
			if (constructionCommandsSettings == null)
			{
				return;
			}
			if (FinishedSurfaceReportSettings.GetSaveSerializedFlag(constructionCommandsSettings))
			{
				return;
			}
			ITransactionControl transactionManager = this.an.TransactionManager;
			transactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
			using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
			{
				FinishedSurfaceReportSettings.SaveSerializedFlag(constructionCommandsSettings);
				transactMethodCall.Commit();
			}
			this.an.TransactionManager.AddEndMark(CommandGranularity.Command);
		}

		private void LoadStandards()
		{
			FinishedSurfaceReportSettings settings = FinishedSurfaceReportSettings.LoadSettings(ConstructionCommandsSettings.ProvideObject(this.an));
			this.vp = settings.Settings;
			this.aac = settings.EarthworkItems;
			this.FillAvailableEarthworkItems(this.aac);
		}

		private static void SetSurfaceClassificationColumnText(ISnapIn modelSnapIn, Label label)
		{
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
			if (!this.aae)
			{
				this.abg.Checked = false;
			}
			this.abg.Enabled = this.aae;
			this.abl.Enabled = this.aae;
			this.abj.Enabled = this.aae;
			this.abb.Enabled = this.aae;
		}

		private bool CheckSelectedSurfaceIdsForClosedPolylines(bool checkAreaBeds)
		{
			if (this.an == null)
			{
				return true;
			}
			List<uint> list = new List<uint>();
			ICollectionOfEntities selectedMembers = this.wb.SelectedMembers(this.an);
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
				this.wb.ResetSelection();
				GlobalSelection.Items(this.an).Set(list.ToArray(), true);
			}
			return true;
		}

		private void FillAvailableEarthworkItems(IEnumerable<IEarthworkItem> earthworkItems)
		{
			int selectedIndex = this.aan.SelectedIndex;
			this.aan.Items.Clear();
			using (IEnumerator<IEarthworkItem> enumerator = earthworkItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IEarthworkItem item = enumerator.Current;
					this.aan.Items.Add(item);
				}
			}
			if (selectedIndex >= 0)
			{
				if (selectedIndex < earthworkItems.Count<IEarthworkItem>())
				{
					this.aan.SelectedIndex = selectedIndex;
					return;
				}
			}
			if (this.aan.Items.Count > 0)
			{
				this.aan.SelectedIndex = 0;
			}
		}

		private void SelectNamedEarthworkItemByName(string name)
		{
			foreach (object obj in this.aan.Items)
			{
				IEarthworkItem earthworkItem = obj as IEarthworkItem;
				if (earthworkItem != null && string.Equals(earthworkItem.Name, name))
				{
					this.aan.SelectedItem = obj;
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
					return (bool)grid.ActiveRow.Cells[label].Value;
				}
			}
			catch
			{
			}
			return defaultValue;
		}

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
