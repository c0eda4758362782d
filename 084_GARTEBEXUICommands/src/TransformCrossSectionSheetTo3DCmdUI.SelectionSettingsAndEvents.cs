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
		private void SaveSelectionSettings()
		{
			EntityNameDetail selectedAlignment;
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			settings.SetUInt32(StrongTypedStringTable.SelectedSurfaceStyleSerialNumberSettingName, aty.SelectedSerialNumber());
			if (aua.SelectedItem is EntityNameDetail)
			{
				selectedAlignment = (EntityNameDetail)aua.SelectedItem;
			}
			else
			{
				selectedAlignment = null;
			}
			if (selectedAlignment != null)
			{
				settings.SetUInt32(StrongTypedStringTable.SelectedVerticalAlignmentSerialNumberSettingName, selectedAlignment.SerialNumber);
			}
			settings.SetUInt32(StrongTypedStringTable.SelectedContourStyleSerialNumberSettingName, atw.SelectedSerialNumber());
			settings.SetBoolean(StrongTypedStringTable.CreatesDepictionSettingName, awe.Checked);
		}

		private void SaveTransformationSettings()
		{
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			settings.SetUInt32(StrongTypedStringTable.SelectedMarkupCodeStyleSerialNumberSettingName, aue.SelectedSerialNumber());
			settings.SetString(StrongTypedStringTable.SelectedMarkupLayerNameSettingName, aug.Text);
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationCrossSectionLayerStyleSerialNumberSettingName, aud.SelectedSerialNumber());
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationSheetLayerStyleSerialNumberSettingName, auc.SelectedSerialNumber());
			settings.SetUInt32(StrongTypedStringTable.SelectedRegenerationMarkupLayerStyleSerialNumberSettingName, aub.SelectedSerialNumber());
			settings.SetString(StrongTypedStringTable.SelectedMappingSettingsNameSettingName, auf.Text);
			settings.SetDouble(StrongTypedStringTable.ThresholdDistanceRatioSettingName, Convert.ToDouble(aut.Value));
			settings.SetDouble(StrongTypedStringTable.ThresholdZRatioSettingName, Convert.ToDouble(aur.Value));
			settings.SetInt32(StrongTypedStringTable.SlopeTriangleIndentPtCountSettingName, Convert.ToInt32(aup.Value));
			settings.SetInt32(StrongTypedStringTable.HorizontalSectionPtCountSettingName, Convert.ToInt32(aun.Value));
			settings.SetBoolean(StrongTypedStringTable.BlocksTransformationOutsideOfAreaSettingName, avq.Checked);
			settings.SetDouble(StrongTypedStringTable.SheetMarginLeftSettingName, avr.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginTopSettingName, avv.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginRightSettingName, avu.Distance);
			settings.SetDouble(StrongTypedStringTable.SheetMarginBottomSettingName, avt.Distance);
			settings.SetDouble(StrongTypedStringTable.BlocksPerSideOutsideOfAreaSettingName, avs.Distance);
		}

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

		private void FillVerticalAlignments(ProfileView profileView)
		{
			EntityNameDetail noneEntry;
			axh.Clear();
			if (profileView != null)
			{
				foreach (ISnapIn snapIn in profileView)
				{
					if (snapIn is VerticalAlignment alignment)
					{
						axh.Add(new EntityNameDetail(((AlignmentBase)alignment).SerialNumber, ((AlignmentBase)alignment).Name));
					}
				}
				if (axh.Count == 0)
				{
					noneEntry = new EntityNameDetail(0u, StrongTypedStringTable.StringNone);
					axh.Add(noneEntry);
				}
				VerticalAlignment currentVertical = profileView.FindVertical();
				if (currentVertical != null)
				{
					int index = 0;
					foreach (object item in aua.Items)
					{
						if (((EntityNameDetail)item).SerialNumber == ((AlignmentBase)currentVertical).SerialNumber)
						{
							aua.SelectedIndex = index;
							return;
						}
						index++;
					}
				}
			}
			else
			{
				noneEntry = new EntityNameDetail(0u, StrongTypedStringTable.StringNone);
				axh.Add(noneEntry);
			}
		}

		private void LoadExistingMappedCrossSections()
		{
			List<AutoDetectionResultData> results;
			Project project = GetCurrentProject();
			if (project == null)
			{
				return;
			}
			ProfileView profileView = aty.SelectedEntity() as ProfileView;
			if (profileView == null)
			{
				bbn();
				return;
			}
			if (aua.SelectedIndex == -1)
			{
				bbn();
				return;
			}
			VerticalAlignment verticalAlignment = project.Concordance.Lookup((uint)aua.SelectedValue) as VerticalAlignment;
			if (verticalAlignment == null)
			{
				bbn();
				return;
			}
			ISnapIn sheet = bav();
			if (sheet == null)
			{
				bbn();
				return;
			}
			WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
			if (worldView == null)
			{
				bbn();
				return;
			}
			uint sheetSerialNumber = ((IUnique)sheet).SerialNumber;
			MappedCrossSection[] crossSections = MappedCrossSection.FindMappedCrossSections(worldView, profileView.SerialNumber, ((AlignmentBase)verticalAlignment).SerialNumber, sheetSerialNumber);
			if (crossSections.Length == 0)
			{
				bbn();
				return;
			}
			SetCurrentSheetSerialNumber(sheetSerialNumber);
			results = new List<AutoDetectionResultData>();
			for (int index = 0; index < crossSections.Length; index++)
			{
				MappedCrossSection crossSection = crossSections[index];
				AutoDetectionResultData result = new AutoDetectionResultData();
				result.BasicSheet = sheet as BasicSheet;
				result.StationDistance = crossSection.Station;
				result.StationText = crossSection.StationText;
				result.SetExisting(true);
				result.Area = new System.Drawing.RectangleF((float)crossSection.LimitsOnSheet.ptMin.X, (float)crossSection.LimitsOnSheet.ptMin.Y, (float)Math.Abs(crossSection.LimitsOnSheet.ptMax.X - crossSection.LimitsOnSheet.ptMin.X), (float)Math.Abs(crossSection.LimitsOnSheet.ptMax.Y - crossSection.LimitsOnSheet.ptMin.Y));
				results.Add(result);
			}
			results.Sort(AutoDetectionUtil.CompareByStation);
			bbm(results);
		}

		private void SetCurrentSheetSerialNumber(uint serialNumber)
		{
			axl = serialNumber;
		}

		private void SetStatusText(string text)
		{
			awd.Text = text;
		}

		private void ShowResultMessage(int transformedCount, int resultCount)
		{
			if (transformedCount < 0)
			{
				awb.Text = string.Empty;
				return;
			}
			string caption = string.Empty;
			ICommand command = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList[ConstructionCommandsSettings.Option_EntityMatrixXY_epic];
			if (command != null)
			{
				caption = command.CleanCaption();
			}
			if (transformedCount > 0 && resultCount >= 0)
			{
				awb.Text = string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_Transformed, transformedCount, caption, resultCount);
			}
			else
			{
				awb.Text = string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_CreatedMappedData, transformedCount, caption);
			}
		}

		private void AttachEvents()
		{
			if (!ib)
			{
				ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(kk);
				ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(kj);
				ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(od);
				ModelEvents.ProjectUnloading += new EventHandler<ProjectEventArgs>(axx);
				BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += new EventHandler(cf);
				OptionsManager.OptionValueChanged += new OptionsEventHandler(ki);
				ib = true;
			}
		}

		private void DetachEvents()
		{
			if (ib)
			{
				ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(kk);
				ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(kj);
				ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(od);
				ModelEvents.ProjectUnloading -= new EventHandler<ProjectEventArgs>(axx);
				BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= new EventHandler(cf);
				OptionsManager.OptionValueChanged -= new OptionsEventHandler(ki);
				ib = false;
			}
		}
	}
}
