using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Reports;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
	public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
	{
		private Model3D GetInitialSurface()
		{
			return vw.SelectedEntity() as Model3D;
		}

		private Model3D GetUnderInitialSurface()
		{
			return wa.SelectedEntity() as Model3D;
		}

		private bool OnValidateSurfaceEntity(Control control, Model3D surface)
		{
			if (IsEntityMissing(control, surface))
			{
				return false;
			}
			if (!surface.IsConstructed)
			{
				control.Focus();
				g.SetError(control, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
				return false;
			}
			return true;
		}

		private bool IsEntityMissing(Control control, ISnapIn value)
		{
			if (value == null)
			{
				control.Focus();
				g.SetError(control, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoEntitySelected);
				return true;
			}
			return false;
		}

		private bool HasInputErrors()
		{
			if (wt.SelectedItem == null)
			{
				g.SetError(wt, StrongTypedStringTable.FinishedPavementReport_NoSettingSelected);
				return true;
			}
			if (yt(wm, false))
			{
				return true;
			}
			if (wk.Enabled && yt(wk, true))
			{
				return true;
			}
			if (wl.Enabled && !wq.Enabled)
			{
				if (yt(wl, false) || wl.Value % wm.Value != 0.0)
				{
					wl.StatusMessage = StrongTypedStringTable.FinishedPavementReport_EnterMaltipleSize;
					return true;
				}
			}
			if (wl.Enabled && !yu())
			{
				return true;
			}
			if (wq.Enabled)
			{
				if (wq.Entity == null)
				{
					g.SetError(wq, StrongTypedStringTable.FinishedPavementReport_SelectAlignment);
					return true;
				}
				if (wc.Checked && (yt(wl, false) || wl.Value < wm.Value))
				{
					wl.StatusMessage = StrongTypedStringTable.FinishedPavementReport_EnterBiggerThanGridSize;
					return true;
				}
				if (Double.IsNaN(wx.Distance))
				{
					g.SetError(wx, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
				if (Double.IsNaN(wz.Distance))
				{
					g.SetError(wz, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
				if (wx.Distance > wz.Distance)
				{
					g.SetError(wz, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
			}
			return false;
		}

		private bool HasBoundaryErrors()
		{
			g.SetError(wb, String.Empty);
			if (wb.Count > 0 && !xk(true))
			{
				g.SetError(wb, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
				return true;
			}
			return false;
		}

		private bool HasExcludeBoundaryErrors()
		{
			g.SetError(xf, String.Empty);
			if (xf.Count > 0 && !xl(true))
			{
				g.SetError(xf, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
				return true;
			}
			return false;
		}

		private void ApplySettingsToReport(FinishedPavementReport report)
		{
			FinishedPavementReport.PavementToleranceSetting setting = wt.SelectedItem as FinishedPavementReport.PavementToleranceSetting;
			if (setting == null)
			{
				return;
			}
			report.HeatmapColorsetting = EditFinishedReportColors.GetHeatmapColorSetting();
			Hoops2dView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
			if (view != null && !view.IsLimitSlicerView() && view.View is IViewSupportsCursor)
			{
				report.ViewDirection = view.GetCameraViewDirection();
			}
			report.SetToleranceSetting(setting);
			if (wg.Checked)
			{
				report.CalculationMethod = FinishedPavementReport.CalculationMethodType.EditProduct;
			}
			else if (wh.Checked)
			{
				report.CalculationMethod = FinishedPavementReport.CalculationMethodType.PCLExtraction;
			}
			report.InspectionValueType = xp(xd.SelectedItem);
			report.GridSize = Math.Round(wm.Value, 1);
			if (wk.Enabled)
			{
				report.HeightOffset = Math.Round(wk.Value, 1) * global::a.daz(29);
			}
			else
			{
				report.HeightOffset = 0.0;
			}
			if (wc.Checked)
			{
				report.PartitionSize = Math.Round(wl.Value, 1);
			}
			else
			{
				report.PartitionSize = 0.0;
			}
			if (wv.Checked)
			{
				report.SepareteAlignment = wq.Entity as ProfileView;
				report.SetOutputAlignmentRange(wx.Distance, wz.Distance);
				report.RangeText = wi.Text;
			}
			else
			{
				report.SepareteAlignment = null;
				report.RangeText = String.Empty;
			}
			report.InitialSurfaceSerialNumber = vw.SelectedSerialNumber();
			report.UnderInitialSurfaceSerialNumber = wa.SelectedSerialNumber();
			report.InspectionEntitySerialNumber = xb.SelectedSerialNumber();
			report.UnderInspectionEntitySerialNumber = wn.Checked ? xa.SelectedSerialNumber() : 0u;
			report.RemoveAllBoundaries();
			if (wb.Enabled)
			{
				ICollectionOfEntities boundaries = wb.SelectedMembers(an);
				if (boundaries.Count > 0)
				{
					foreach (ISnapIn member in boundaries)
					{
						IRepresentGraphically boundary = member as IRepresentGraphically;
						if (boundary != null)
						{
							report.AddBoundary(boundary);
						}
					}
				}
			}
			if (xf.Enabled)
			{
				List<PolySeg> removeAreas = new List<PolySeg>();
				foreach (ISnapIn member in xf.SelectedMembers(an))
				{
					IPolyseg polyseg = member as IPolyseg;
					if (polyseg != null)
					{
						PolySeg area = polyseg.ComputePolySeg();
						if (area.IsClosed)
						{
							removeAreas.Add(area.Clone() as PolySeg);
						}
					}
				}
				report.RemoveArea = removeAreas;
			}
			report.DoNotShowGrid = xh.Checked;
		}

		private void OnHook()
		{
			if (!vt)
			{
				ModelEvents.EntityEdited += OnEntityEdited;
				OptionsManager.OptionValueChanged += OnOptionValueChanged;
				vt = true;
			}
		}

		private void OnUnHook()
		{
			if (vt)
			{
				ModelEvents.EntityEdited -= OnEntityEdited;
				OptionsManager.OptionValueChanged -= OnOptionValueChanged;
				vt = false;
			}
		}

		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(an);
			if (e.EntitySerialNumber == settings.SerialNumber)
			{
				xj();
			}
			if (xb.EntitySerialNumbers.ContainsValue(e.EntitySerialNumber))
			{
				PointCloudFeatureHelper.RemoveNonExposedPointCloud(an, xb);
			}
			if (xa.EntitySerialNumbers.ContainsValue(e.EntitySerialNumber))
			{
				PointCloudFeatureHelper.RemoveNonExposedPointCloud(an, xa);
			}
		}

		private void OnOptionValueChanged(OptionValueChangeArgs e)
		{
			if (EnvironmentGeneral.HighlightColorChanged(e) || EnvironmentGeneral.LineThicknessScaleChanged(e))
			{
				ShowHighlight();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && f != null)
			{
				OnUnHook();
				f.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DesignMode)
			{
				return;
			}
			aq = new ButtonTool(Command.Key + "");
			ICommand command = BrimetoOffice.TheOffice.CommandProcessor.CommandList[""];
			if (command != null)
			{
				aq.SharedProps.Caption = command.CleanCaption();
				aq.SharedProps.AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(false);
			}
			Command.InternalTools = new ToolBase[] { aq };
			an = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			vw.SetEntityType(SurfaceTypeLists.All, addNullChoice: false);
			vw.AutoTab = true;
			vw.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
			vw.SetFirstSerial();
			vw.Selecting = false;
			wa.SetEntityType(SurfaceTypeLists.All, addNullChoice: false);
			wa.AutoTab = true;
			wa.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
			wa.SetFirstSerial();
			wa.Selecting = false;
			List<Type> items = new List<Type>();
			items.Add(typeof(IExposedPointCloudRegion));
			foreach (Type type in SurfaceTypeLists.All)
			{
				items.Add(type);
			}
			xb.SetEntityType(items.ToArray(), addNullChoice: true);
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(an, xb);
			xb.AutoTab = true;
			xb.SetFirstSerial();
			xb.Selecting = false;
			xa.SetEntityType(items.ToArray(), addNullChoice: true);
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(an, xa);
			xa.AutoTab = true;
			xa.SetFirstSerial();
			xa.Selecting = false;
			wq.AddTypeFilter(typeof(ProfileView));
			Brimeto.Vce.UI.Client.SelectionContextMenuHandler contextMenu = new Brimeto.Vce.UI.Client.SelectionContextMenuHandler();
			contextMenu.ExcludedCommands = "SelectEntity";
			wb.ButtonContextMenu = contextMenu;
			wb.LockedCoordinateSystem = ((WorldView)an.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
			wb.ProcessGlobalSelectionChanges = false;
			xf.ButtonContextMenu = contextMenu;
			xf.LockedCoordinateSystem = ((WorldView)an.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
			xf.ProcessGlobalSelectionChanges = false;
			xj();
			xm();
			xn();
			cj();
			yh();
			yj();
			ym();
			yn();
			OnHook();
			wt.Focus();
			xk(false);
			xl(false);
		}

		private void OnValueChangedAutoGridSpacine(object sender, ValueChangedEventArgs e)
		{
			xu(false);
		}
	}
}
