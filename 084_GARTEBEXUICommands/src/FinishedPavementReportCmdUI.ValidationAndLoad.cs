/*
 * Validates the inputs of a finished-pavement report dialog, copies the dialog state into a
 * FinishedPavementReport, and sets up the controls when the form loads. OnLoad sets the project
 * and entity filters on the combos and selectors, fills and restores the lists, refreshes status,
 * and subscribes to model and option events. The validation methods report problems through
 * statusProvider or a control's StatusMessage, and return a flag. The isHooked flag pairs OnHook
 * with OnUnHook, and Dispose runs OnUnHook so the event handlers are detached.
 */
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
			// Returns null when nothing is selected or the selection is not a Model3D;
			// GetUnderInitialSurface behaves the same way.
			return comboInitialSurface.SelectedEntity() as Model3D;
		}

		private Model3D GetUnderInitialSurface()
		{
			return comboUnderInitialSurface.SelectedEntity() as Model3D;
		}

		/// <summary>
		/// Returns true only when a surface is selected and constructed; on failure it focuses the
		/// control and shows the error there, so the user lands on the field at fault.
		/// </summary>
		private bool OnValidateSurfaceEntity(Control control, Model3D surface)
		{
			if (IsEntityMissing(control, surface))
			{
				return false;
			}
			// A surface that is selected but not constructed is rejected with its own
			// empty-surface message.
			if (!surface.IsConstructed)
			{
				control.Focus();
				statusProvider.SetError(control, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for a null entity and, as a side effect, focuses the control and attaches
		/// the no-selection error; a non-null value leaves the error provider unchanged.
		/// </summary>
		private bool IsEntityMissing(Control control, ISnapIn value)
		{
			if (value == null)
			{
				control.Focus();
				statusProvider.SetError(control, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_NoEntitySelected);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks fields in a fixed order and stops at the first problem, so at most one new error
		/// is shown per call; returns true when any check fails.
		/// </summary>
		private bool HasInputErrors()
		{
			if (comboBoxToleranceSetting.SelectedItem == null)
			{
				statusProvider.SetError(comboBoxToleranceSetting, StrongTypedStringTable.FinishedPavementReport_NoSettingSelected);
				return true;
			}
			if (IsInvalidNumericValue(numericEditGridSize, false))
			{
				return true;
			}
			if (numericEditOffsetHeight.Enabled && IsInvalidNumericValue(numericEditOffsetHeight, true))
			{
				return true;
			}
			// Without an alignment, the partition size must be an exact multiple of the grid size.
			// For example, grid 2.0 with partition 10.0 passes (10 % 2 = 0), while 9.0 fails. The
			// test compares the floating-point remainder with exactly zero.
			if (numericEditPartitionSize.Enabled && !stationSelectEntity.Enabled)
			{
				if (IsInvalidNumericValue(numericEditPartitionSize, false) || numericEditPartitionSize.Value % numericEditGridSize.Value != 0.0)
				{
					numericEditPartitionSize.StatusMessage = StrongTypedStringTable.FinishedPavementReport_EnterMaltipleSize;
					return true;
				}
			}
			// This further partition check runs whenever the partition editor is enabled, whether
			// or not an alignment is used.
			if (numericEditPartitionSize.Enabled && !ValidateTransverseGridFollowsPartitionLength())
			{
				return true;
			}
			// When alignment selection is active, an alignment must be chosen and both stations
			// must be numbers in order.
			if (stationSelectEntity.Enabled)
			{
				if (stationSelectEntity.Entity == null)
				{
					statusProvider.SetError(stationSelectEntity, StrongTypedStringTable.FinishedPavementReport_SelectAlignment);
					return true;
				}
				// With an alignment, the partition only has to be at least the grid size, not a
				// multiple of it; grid 2.0 with partition 1.5 fails.
				if (checkBoxTransverseGrid.Checked && (IsInvalidNumericValue(numericEditPartitionSize, false) || numericEditPartitionSize.Value < numericEditGridSize.Value))
				{
					numericEditPartitionSize.StatusMessage = StrongTypedStringTable.FinishedPavementReport_EnterBiggerThanGridSize;
					return true;
				}
				if (Double.IsNaN(stationEditStartStation.Distance))
				{
					statusProvider.SetError(stationEditStartStation, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
				if (Double.IsNaN(stationEditEndStation.Distance))
				{
					statusProvider.SetError(stationEditEndStation, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
				// Equal start and end stations pass; only a start beyond the end is rejected, and
				// the error is placed on the end station.
				if (stationEditStartStation.Distance > stationEditEndStation.Distance)
				{
					statusProvider.SetError(stationEditEndStation, StrongTypedStringTable.FinishedPavementReport_InvalidValue);
					return true;
				}
			}
			return false;
		}

		private bool HasBoundaryErrors()
		{
			// Clears any earlier error first, so a reported problem disappears once the selection
			// becomes valid.
			statusProvider.SetError(memberSelectionRange, String.Empty);
			// An empty boundary selection is allowed; only a non-empty selection that
			// FilterSurfaceSelection(true) rejects counts as an error.
			if (memberSelectionRange.Count > 0 && !FilterSurfaceSelection(true))
			{
				statusProvider.SetError(memberSelectionRange, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
				return true;
			}
			return false;
		}

		private bool HasExcludeBoundaryErrors()
		{
			// Same pattern as the boundary check, applied to the excluded-area selection.
			statusProvider.SetError(memberSelectionRemoveArea, String.Empty);
			if (memberSelectionRemoveArea.Count > 0 && !FilterRemoveAreaSelection(true))
			{
				statusProvider.SetError(memberSelectionRemoveArea, StrongTypedStringTable.FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Copies the dialog state into the report. With no tolerance setting selected it returns
		/// at once and leaves the report untouched.
		/// </summary>
		private void ApplySettingsToReport(FinishedPavementReport report)
		{
			FinishedPavementReport.PavementToleranceSetting setting = comboBoxToleranceSetting.SelectedItem as FinishedPavementReport.PavementToleranceSetting;
			if (setting == null)
			{
				return;
			}
			report.HeatmapColorsetting = EditFinishedReportColors.GetHeatmapColorSetting();
			Hoops2dView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Hoops2dView;
			// The camera direction is taken only from an active 2D view that is not a limit slicer
			// and supports a cursor; otherwise ViewDirection keeps its previous value.
			if (view != null && !view.IsLimitSlicerView() && view.View is IViewSupportsCursor)
			{
				report.ViewDirection = view.GetCameraViewDirection();
			}
			report.SetToleranceSetting(setting);
			// If neither radio button is checked, CalculationMethod keeps whatever value the
			// report already had.
			if (optionsRadioButton2.Checked)
			{
				report.CalculationMethod = FinishedPavementReport.CalculationMethodType.EditProduct;
			}
			else if (optionsRadioButton1.Checked)
			{
				report.CalculationMethod = FinishedPavementReport.CalculationMethodType.PCLExtraction;
			}
			report.InspectionValueType = GetInspectionValue(comboBoxInspectionValue.SelectedItem);
			// Rounds to one decimal, so 2.345 becomes 2.3; the height offset and partition size
			// below are rounded the same way.
			report.GridSize = Math.Round(numericEditGridSize.Value, 1);
			// A disabled offset editor means an offset of exactly 0.
			if (numericEditOffsetHeight.Enabled)
			{
				report.HeightOffset = Math.Round(numericEditOffsetHeight.Value, 1) * global::a.daz(29);
			}
			else
			{
				report.HeightOffset = 0.0;
			}
			// A partition size of 0 stands for no transverse grid.
			if (checkBoxTransverseGrid.Checked)
			{
				report.PartitionSize = Math.Round(numericEditPartitionSize.Value, 1);
			}
			else
			{
				report.PartitionSize = 0.0;
			}
			// Unchecking center alignment clears the alignment and the range text; the output
			// range set by SetOutputAlignmentRange is not reset here.
			if (checkBoxUseCenterAlignment.Checked)
			{
				report.SepareteAlignment = stationSelectEntity.Entity as ProfileView;
				report.SetOutputAlignmentRange(stationEditStartStation.Distance, stationEditEndStation.Distance);
				report.RangeText = textBoxRouteName.Text;
			}
			else
			{
				report.SepareteAlignment = null;
				report.RangeText = String.Empty;
			}
			report.InitialSurfaceSerialNumber = comboInitialSurface.SelectedSerialNumber();
			report.UnderInitialSurfaceSerialNumber = comboUnderInitialSurface.SelectedSerialNumber();
			report.InspectionEntitySerialNumber = comboBoxInspectionSurface.SelectedSerialNumber();
			// Serial number 0 is stored when under-inspection data is not in use.
			report.UnderInspectionEntitySerialNumber = checkBoxUseUnderInspectionData.Checked ? comboBoxUnderInspectionSurface.SelectedSerialNumber() : 0u;
			// Boundaries are cleared before they are re-added, so repeated calls do not pile up
			// duplicates.
			report.RemoveAllBoundaries();
			if (memberSelectionRange.Enabled)
			{
				ICollectionOfEntities boundaries = memberSelectionRange.SelectedMembers(project);
				if (boundaries.Count > 0)
				{
					// Members that do not implement IRepresentGraphically are skipped without any
					// error.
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
			// Only closed shapes become removal areas; open ones and members that are not IPolyseg
			// are dropped, and a clone of each computed shape is stored. While this selector is
			// disabled, RemoveArea keeps its previous value.
			if (memberSelectionRemoveArea.Enabled)
			{
				List<PolySeg> removeAreas = new List<PolySeg>();
				foreach (ISnapIn member in memberSelectionRemoveArea.SelectedMembers(project))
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
			report.DoNotShowGrid = checkBoxDoNotShowGrid.Checked;
		}

		/// <summary>
		/// The isHooked guard stops a second subscription, which would run each handler twice per
		/// event; OnUnHook uses the same flag, so calling it while unhooked does nothing.
		/// </summary>
		private void OnHook()
		{
			if (!isHooked)
			{
				ModelEvents.EntityEdited += OnEntityEdited;
				OptionsManager.OptionValueChanged += OnOptionValueChanged;
				isHooked = true;
			}
		}

		private void OnUnHook()
		{
			if (isHooked)
			{
				ModelEvents.EntityEdited -= OnEntityEdited;
				OptionsManager.OptionValueChanged -= OnOptionValueChanged;
				isHooked = false;
			}
		}

		/// <summary>
		/// Reloads tolerance settings when the construction settings entity is edited. It
		/// re-filters either inspection combo that lists the edited entity, so one edit can trigger
		/// several of these steps.
		/// </summary>
		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			if (e.EntitySerialNumber == settings.SerialNumber)
			{
				RefreshToleranceSettings();
			}
			if (comboBoxInspectionSurface.EntitySerialNumbers.ContainsValue(e.EntitySerialNumber))
			{
				PointCloudFeatureHelper.RemoveNonExposedPointCloud(project, comboBoxInspectionSurface);
			}
			if (comboBoxUnderInspectionSurface.EntitySerialNumbers.ContainsValue(e.EntitySerialNumber))
			{
				PointCloudFeatureHelper.RemoveNonExposedPointCloud(project, comboBoxUnderInspectionSurface);
			}
		}

		/// <summary>
		/// Redraws the highlight only for highlight-color or line-thickness changes.
		/// </summary>
		private void OnOptionValueChanged(OptionValueChangeArgs e)
		{
			if (EnvironmentGeneral.HighlightColorChanged(e) || EnvironmentGeneral.LineThicknessScaleChanged(e))
			{
				ShowHighlight();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Handlers are detached only when disposing with a non-null components container.
			if (disposing && components != null)
			{
				OnUnHook();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In the designer the base load runs, but none of the runtime setup below it does.
			if (DesignMode)
			{
				return;
			}
			// The tool caption and image are set only when the command lookup returns a command.
			buttonTool = new ButtonTool(Command.Key + "");
			ICommand command = BrimetoOffice.TheOffice.CommandProcessor.CommandList[""];
			if (command != null)
			{
				buttonTool.SharedProps.Caption = command.CleanCaption();
				buttonTool.SharedProps.AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(false);
			}
			Command.InternalTools = new ToolBase[] { buttonTool };
			// The project must be assigned here, before the point-cloud filtering and the selector
			// setup below use it.
			project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			comboInitialSurface.SetEntityType(SurfaceTypeLists.All, addNullChoice: false);
			comboInitialSurface.AutoTab = true;
			comboInitialSurface.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
			comboInitialSurface.SetFirstSerial();
			comboInitialSurface.Selecting = false;
			comboUnderInitialSurface.SetEntityType(SurfaceTypeLists.All, addNullChoice: false);
			comboUnderInitialSurface.AutoTab = true;
			comboUnderInitialSurface.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
			comboUnderInitialSurface.SetFirstSerial();
			comboUnderInitialSurface.Selecting = false;
			// Unlike the initial-surface combos, the inspection combos also accept exposed
			// point-cloud regions and offer a null choice.
			List<Type> items = new List<Type>();
			items.Add(typeof(IExposedPointCloudRegion));
			foreach (Type type in SurfaceTypeLists.All)
			{
				items.Add(type);
			}
			comboBoxInspectionSurface.SetEntityType(items.ToArray(), addNullChoice: true);
			// Filtering runs before SetFirstSerial, so the default pick comes from the filtered
			// list.
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(project, comboBoxInspectionSurface);
			comboBoxInspectionSurface.AutoTab = true;
			comboBoxInspectionSurface.SetFirstSerial();
			comboBoxInspectionSurface.Selecting = false;
			comboBoxUnderInspectionSurface.SetEntityType(items.ToArray(), addNullChoice: true);
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(project, comboBoxUnderInspectionSurface);
			comboBoxUnderInspectionSurface.AutoTab = true;
			comboBoxUnderInspectionSurface.SetFirstSerial();
			comboBoxUnderInspectionSurface.Selecting = false;
			stationSelectEntity.AddTypeFilter(typeof(ProfileView));
			// Both member selectors share one context-menu handler that excludes the SelectEntity
			// command.
			Brimeto.Vce.UI.Client.SelectionContextMenuHandler contextMenu = new Brimeto.Vce.UI.Client.SelectionContextMenuHandler();
			contextMenu.ExcludedCommands = "SelectEntity";
			memberSelectionRange.ButtonContextMenu = contextMenu;
			memberSelectionRange.LockedCoordinateSystem = ((WorldView)project.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
			// Each selector is locked to the world coordinate system and ignores global selection
			// changes.
			memberSelectionRange.ProcessGlobalSelectionChanges = false;
			memberSelectionRemoveArea.ButtonContextMenu = contextMenu;
			memberSelectionRemoveArea.LockedCoordinateSystem = ((WorldView)project.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
			memberSelectionRemoveArea.ProcessGlobalSelectionChanges = false;
			// The lists are filled before LoadSettings runs, and the status updates run after it,
			// so they see the loaded values.
			RefreshToleranceSettings();
			FillInspectionValues();
			LoadSettings();
			ShowHighlight();
			CheckTransverseGridStatus();
			CheckOffsetRestrictionStatus();
			UpdateToleranceSettingsStatus();
			UpdateLimitRestrictionStatus();
			// Events are subscribed only at the end of setup, after the controls hold their
			// initial values.
			OnHook();
			comboBoxToleranceSetting.Focus();
			// Runs both selection filters once with false, the flag value that the boundary checks
			// do not use.
			FilterSurfaceSelection(false);
			FilterRemoveAreaSelection(false);
		}

		private void OnValueChangedAutoGridSpacine(object sender, ValueChangedEventArgs e)
		{
			HasInputErrors(false);
		}
	}
}
