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
		private void PlanSetSheetEntityDeletedFromProject(object sender, EntityEventArgs e)
		{
			if (axr() == null)
			{
				return;
			}

			TransformCrossSectionSheetTo3DCmdUI.a wrappedSheet = null;

			foreach (object item in this.auw.Items)
			{
				TransformCrossSectionSheetTo3DCmdUI.a candidate = item as TransformCrossSectionSheetTo3DCmdUI.a;
				if (candidate != null && candidate.BasicSheet != null && ((SnapInTransact)(object)candidate.BasicSheet).SerialNumber == e.EntitySerialNumber)
				{
					wrappedSheet = candidate;
				}
			}
			if (wrappedSheet != null)
			{
				this.auw.Items.Remove(wrappedSheet);
			}
			if (this.axh.Contains(e.EntitySerialNumber))
			{
				ProfileView d = this.aty.SelectedEntity() as ProfileView;
				this.axs(d);
			}
		}

		private void ProfileEntityDeletedFromProject(object sender, EntityEventArgs e)
		{
			this.RefreshSheetsReferencing(e.EntitySerialNumber);
			if (this.axh.Contains(e.EntitySerialNumber))
			{
				this.axs(this.aty.SelectedEntity() as ProfileView);
			}
			else
			{
				Project currentProject = axr();
				ISnapIn snapIn = (currentProject != null) ? currentProject.Concordance.Lookup(e.EntitySerialNumber) : null;
				if (snapIn is VerticalAlignment)
				{
					this.axs(this.aty.SelectedEntity() as ProfileView);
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
				this.cv();
			}
		}

		private void ProjectOpenEvent()
		{
			if (!this.ic)
			{
				Project currentProject = axr();
				if (currentProject != null)
				{
					if (currentProject.Units != null)
					{
						if (currentProject.Units.Station != null)
						{
							((Brimeto.Vce.Units.Station)(object)currentProject.Units.Station).UnitChangeEvent += OnUnitChange;
						}
					}
				}
				HoopsSheetView.VisibleSheetChanged += SheetView_VisibleSheetChanged;
				ic = true;
			}
		}

		private void ProjectClosedEvent()
		{
			if (this.ic)
			{
				Project currentProject = axr();
				if (currentProject != null)
				{
					if (currentProject.Units != null)
					{
						if (currentProject.Units.Station != null)
						{
							((Brimeto.Vce.Units.Station)(object)currentProject.Units.Station).UnitChangeEvent -= OnUnitChange;
						}
					}
				}
				HoopsSheetView.VisibleSheetChanged -= SheetView_VisibleSheetChanged;
				ic = false;
			}
		}

		private void OnUnitChange(object parent)
		{
			bbq();
			bbp();
		}

		private void TransformCrossSectionSheetTo3DCmdUI_Load(object sender, EventArgs e)
		{
			RefreshSheetAndHighlightSetting();
			cv();
		}

		private void SheetView_VisibleSheetChanged(object sender, VisibleSheetChangedEventArgs e)
		{
			RefreshSheetAndHighlightSetting();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.f != null)
			{
				cw();
				ProjectClosedEvent();
				ce();
				this.f.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			RefreshSheetAndHighlightSetting();
			cv();
		}

		private void exploreBar_GroupSettingsExpansionIndicatorChanging(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
		{
			if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
			{
				((CancelEventArgs)e).Cancel = true;
			}
		}

		private void exploreBar_GroupExpandedChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			if (ho)
			{
				if (e.Group == vu.Groups[0])
				{
					OptionsManager.SetValue(ConstProp.c_optExpandOptionsSectionCmdUIFromHighlightingCmdUI, e.Group.Expanded == true);
				}
				else if (e.Group == vu.Groups[1])
				{
					OptionsManager.SetValue(ConstProp.c_optExpandSheetSectionCmdUIFromHighlightingCmdUI, e.Group.Expanded == true);
				}
			}
		}

		private void profileViewEntityPicker_SelectedValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			ProfileView profileView = this.aty.SelectedEntity() as ProfileView;
			if (profileView != null)
			{
				this.axs(profileView);
			}
			this.axt();
		}

		private void profileTextStylePicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.axt();
		}

		private void profileTextStylePicker_SelectedValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
		}

		private void StationLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.axi.StationTextLayer = this.aue.SelectedSerialNumber();
		}

		private void stationTextPrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			this.axi.StationTextPrefix = this.aug.Text;
		}

		private void deltaLengthTextPrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			this.axi.DLTextPrefix = this.auf.Text;
		}

		private void CrossSectionLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.axi.CLLayer = this.aud.SelectedSerialNumber();
		}

		private void DeltaLineLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.axi.DLLayer = this.auc.SelectedSerialNumber();
		}

		private void deltaTextLayerEntityPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.axi.DLTextLayer = this.aub.SelectedSerialNumber();
		}

		private void hStationScaleEditor_TextChanged(object sender, EventArgs e)
		{
			if (!bae(false))
			{
				this.axi.HorizontalScale = Convert.ToDouble(this.aut.Value);
				this.aur.Value = this.aut.Value;
			}
		}

		private void verticalElevScaleEditor_TextChanged(object sender, EventArgs e)
		{
			if (!baf(false))
			{
				this.axi.VerticalScale = Convert.ToDouble(this.aur.Value);
			}
		}

		private void sheetColumnCountNumericEdit_ValueChanged(object sender, EventArgs e)
		{
			if (!bag(false))
			{
				bool flag = false;
				int columnCount = Convert.ToInt32(this.aup.Value);
				if (columnCount != this.axi.NumOfColumn && (this.axj == null || this.axj.Count == 0))
				{
					flag = true;
				}
				this.axi.NumOfColumn = columnCount;
				if (flag)
				{
					this.cv();
				}
			}
		}

		private void sheetRowCountNumericEdit_ValueChanged(object sender, EventArgs e)
		{
			if (!bah(false))
			{
				bool flag = false;
				int rowCount = Convert.ToInt32(this.aun.Value);
				if (rowCount != this.axi.NumOfRow && (this.axj == null || this.axj.Count == 0))
				{
					flag = true;
				}
				this.axi.NumOfRow = rowCount;
				if (flag)
				{
					this.cv();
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

		private void EnableAutoMarginEdit()
		{
			bool v = this.avq.Checked;
			this.avr.Enabled = v;
			this.avv.Enabled = !v;
			this.avu.Enabled = !v;
			this.avt.Enabled = !v;
			this.avs.Enabled = !v;
			if (v)
			{
				if (bai(this.avr, false))
				{
					return;
				}
			}
			else if (bai(this.avv, false) || bai(this.avu, false) || bai(this.avt, false) || bai(this.avs, false))
			{
				return;
			}
			this.UpdateSheetMargins(v);
		}

		private void UniformMarginDistanceEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			DistanceEdit distanceEdit = sender as DistanceEdit;
			if (distanceEdit != null && !bai(distanceEdit, false))
			{
				this.UpdateSheetMargins(true);
			}
		}

		private void MarginDistanceEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			DistanceEdit distanceEdit = sender as DistanceEdit;
			if (distanceEdit != null && !bai(distanceEdit, false))
			{
				this.UpdateSheetMargins(false);
			}
		}

		private void UpdateSheetMargins(bool useUniformMargin)
		{
			if (useUniformMargin)
			{
				this.axi.SheetMarginLeft = this.avr.Distance;
				this.axi.SheetMarginBottom = this.avr.Distance;
				this.axi.SheetMarginTop = this.avr.Distance;
				this.axi.SheetMarginRight = this.avr.Distance;
				return;
			}
			this.axi.SheetMarginLeft = this.avv.Distance;
			this.axi.SheetMarginRight = this.avt.Distance;
			this.axi.SheetMarginTop = this.avu.Distance;
			this.axi.SheetMarginBottom = this.avs.Distance;
		}

		private void RefreshSheetAndHighlightSetting()
		{
			List<uint> list = new List<uint>();
			foreach (object checkedItem in this.auw.CheckedItems)
			{
				TransformCrossSectionSheetTo3DCmdUI.a checkedSheet = checkedItem as TransformCrossSectionSheetTo3DCmdUI.a;
				if (checkedSheet == null || checkedSheet.BasicSheet == null)
				{
					return;
				}
				list.Add(((SnapInTransact)(object)checkedSheet.BasicSheet).SerialNumber);
			}
			PlanSetSheetViews planSetSheetViews = PlanSetSheetView.GetPlanSetContainer(axr());

			List<TransformCrossSectionSheetTo3DCmdUI.a> values2 = GetSheetDataList(planSetSheetViews);
			ISnapIn snapIn = bav();
			this.auw.Items.Clear();
			int num3 = 0;
			foreach (TransformCrossSectionSheetTo3DCmdUI.a item in values2)
			{
				if (item.BasicSheet != null)
				{
					num3 = this.auw.Items.Add(item);
					if (list.Contains(((SnapInTransact)(object)item.BasicSheet).SerialNumber))
					{
						this.auw.SetItemChecked(num3, true);
					}
					else if (snapIn != null && ((SnapInTransact)(object)item.BasicSheet).SerialNumber == ((IUnique)snapIn).SerialNumber)
					{
						this.auw.SetItemChecked(num3, true);
					}
				}
			}
		}

		private void RefreshSheetsReferencing(uint entitySerialNumber)
		{
			TransformCrossSectionSheetTo3DCmdUI.b match = new TransformCrossSectionSheetTo3DCmdUI.b();
			match.serial = entitySerialNumber;
			Project currentProject = axr();
			if (currentProject == null)
			{
				return;
			}
			PlanSetSheetViews planSetSheetViews = PlanSetSheetView.GetPlanSetContainer(currentProject);
			if (GetSheetDataList(planSetSheetViews).Any(match.dqe))
			{
				this.RefreshSheetAndHighlightSetting();
			}
		}

		private List<TransformCrossSectionSheetTo3DCmdUI.a> GetSheetDataList(PlanSetSheetViews planSetSheetViews)
		{
			List<TransformCrossSectionSheetTo3DCmdUI.a> list = new List<TransformCrossSectionSheetTo3DCmdUI.a>();
			List<TransformCrossSectionSheetTo3DCmdUI.a> sheetList = new List<TransformCrossSectionSheetTo3DCmdUI.a>();
			foreach (object item in (EntityContainerBase)planSetSheetViews)
			{
				PlanSetSheetView planSetSheetView = item as PlanSetSheetView;
				if (planSetSheetView == null)
				{
					continue;
				}
				sheetList = this.ayv(planSetSheetView);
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
