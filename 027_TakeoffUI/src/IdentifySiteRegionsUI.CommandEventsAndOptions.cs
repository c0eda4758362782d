/*
 * Keeps region identification in step with the command stack and the model. When this command
 * becomes the top command, it subscribes to the command processor's AfterCommand event and
 * rebuilds regions. When it stops being the top command, it unsubscribes and clears them. Model
 * entity events only set surfacesChanged, so the rebuild is deferred to the next activation or to
 * the next command that finishes. The identifyInProgress flag pairs subscription with removal.
 * Dialog state is loaded from and saved to OptionsManager, and the radio buttons are mapped to a
 * LayerSurfaceCategory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
namespace Takeoff.UI
{
	public partial class IdentifySiteRegionsUI : CommandUI
	{
		/// <summary>
		/// While this command is on top, a pending refreshOverlays request is used up without
		/// rebuilding. Otherwise boundary lines are recounted and regions recreated. On losing the
		/// top spot, the handler is detached, regions are cleared and surfacesChanged is reset, so
		/// the next activation starts from a clean flag.
		/// </summary>
		private void TopCommandChanged()
		{
			if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
			{
				AttachAfterCommand();
				if (refreshOverlays)
				{
					// refreshOverlays is one-shot: resetting it here means only this activation
					// skips the rebuild.
					refreshOverlays = false;
					return;
				}
				if (surfacesChanged)
				{
					// builder is discarded only when entities changed; otherwise the existing one
					// is kept for the refresh below.
					builder = null;
				}
				CountBoundaryLines(layerSurfaceCategory);
				RefreshRegions(layerSurfaceCategory);
				return;
			}
			ReleaseControls();
			ClearRegions();
			surfacesChanged = false;
		}

		private void AttachAfterCommand()
		{
			// The guard ensures the handler is added at most once, however often this command
			// becomes the top command.
			if (!identifyInProgress)
			{
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += new CommandUiEventHandler(CommandProcessor_AfterCommand);
				identifyInProgress = true;
			}
		}

		private void ReleaseControls()
		{
			if (identifyInProgress)
			{
				// Removal works with a new delegate instance because delegates compare equal by
				// target and method.
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= new CommandUiEventHandler(CommandProcessor_AfterCommand);
				identifyInProgress = false;
			}
		}

		private void CommandProcessor_AfterCommand(IUiCommand command)
		{
			// This command's own completion is ignored; only other commands trigger the refresh.
			if (ReferenceEquals(command, Command))
			{
				return;
			}
			if (CurrentProject == null)
			{
				return;
			}
			// A true overlaysDrawn suppresses exactly one rebuild, because it is cleared right
			// after this block.
			if (!overlaysDrawn)
			{
				builder = null;
				RefreshRegions(layerSurfaceCategory);
				if (surfacesChanged)
				{
					LoadLayers();
					UpdateLocationControls();
				}
			}
			overlaysDrawn = false;
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(CurrentProject);
			// This is an exact double comparison, so any change in the stored tolerance reformats
			// the text box.
			if (predominantSlopeHeight_original == takeoffSettings.RegionBuilderGapTolerance)
			{
				return;
			}
			predominantSlopeHeight_original = takeoffSettings.RegionBuilderGapTolerance;
			ShowGapTolerance(predominantSlopeHeight_original);
		}

		private void ModelEvents_EntityAdded(object sender, EntityEventArgs e)
		{
			// Entity add, edit and delete handlers only set the flag; the region rebuild happens
			// later in TopCommandChanged or CommandProcessor_AfterCommand.
			surfacesChanged = true;
		}

		private void ModelEvents_EntityEdited(object sender, EntityEventArgs e)
		{
			surfacesChanged = true;
		}

		private void ModelEvents_EntityDeleted(object sender, EntityEventArgs e)
		{
			surfacesChanged = true;
		}

		private void InputSettings_BackgroundColorChanged(object sender, EventArgs e)
		{
			// A background colour change recounts boundary lines but does not recreate regions.
			CountBoundaryLines(layerSurfaceCategory);
		}

		private void ShowGapTolerance(double value)
		{
			Project project = CurrentProject;
			if (project == null)
			{
				return;
			}
			Linear linear = (Linear)project.Units.Linear;
			// Six decimals are set on the object returned by Copy(), not on the project's unit
			// properties object itself.
			LinearFormatProperties linearFormatProperties = ((LinearFormatProperties)((IUnitBase)project.Units.Linear).Properties).Copy();
			linearFormatProperties.NumberOfDecimals = 6;
			string text = linear.Format(value, linearFormatProperties);
			textAlignmentFeatures.Text = text;
		}

		internal void ToolClick(ToolClickEventArgs e)
		{
			// Each toolbar key maps to one command run through the command processor. Only the
			// first matching branch runs, and unrecognised keys do nothing.
			if (e.Tool.Key == tlbIdentifySiteRegions.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 60659), typeof(TakeoffProjectSettings));
			}
			else if (e.Tool.Key == tlbHighlightEntities.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 59325));
			}
			else if (e.Tool.Key == tlbReportCalculations.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 60736));
			}
			else if (e.Tool.Key == tlbCoordinateGeometry.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 58898));
			}
			else if (e.Tool.Key == tlbSelectEntity.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 61046));
			}
			else if (e.Tool.Key == tlbEsc.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 61327));
			}
		}

		private void LoadOptions()
		{
			checkAlignmentFeatures.Checked = OptionsManager.GetBool(global::d.l("", 59935), false);
			uint serialNumber = OptionsManager.GetUint(global::d.l("", 63724), 0u);
			// A stored value of 0 is the default, so no layer selection is attempted.
			if (serialNumber > 0)
			{
				ptLayerIdentified.SelectBySerialNumber(serialNumber, CurrentProject);
			}
			showCreated.Checked = true;
			uint index = OptionsManager.GetUint(global::d.l("", 62104), 0u);
			((ComboBox)originalSurface).SelectedItem = FindOriginalSurfaceItem(index);
			index = OptionsManager.GetUint(global::d.l("", 59807), 0u);
			selectMakeLabelByCombo.SelectedItem = FindMakeLabelByItem(index);
			// This later read from constructionCommandsSettings decides the final checked state.
			checkAlignmentFeatures.Checked = constructionCommandsSettings.GetBoolean(global::d.l("", 59742));
			// In design mode a fixed string is used, so CurrentProject is not touched.
			string text = base.DesignMode ? global::d.l("", 57771) : ThicknessUtilities.SetThicknessUnits(CurrentProject, predominantSlopeHeight);
			string resourceString = AssemblyContext.GetResourceString(global::d.l("", 61490), true);
			resourceString = resourceString + global::d.l("", 59924) + text + global::d.l("", 57567);
			labelStationingAligmentsWarning.Text = resourceString;
			((AnchoredMouseInputContainerDefault)predominantSlopeHeight).AutoTabExtSkip = OptionsManager.GetBool(global::d.l("", 59488), false);
		}

		private void ClearCategoryChoice()
		{
			// closing stays true for the whole reset and returns to false at the end.
			closing = true;
			statusProvider.SetError((Control)other, string.Empty);
			statusProvider.SetError((Control)design, string.Empty);
			statusProvider.SetError((Control)original, string.Empty);
			statusProvider.SetError((Control)noUtilities, string.Empty);
			other.Checked = false;
			design.Checked = false;
			original.Checked = false;
			noUtilities.Checked = false;
			Font font = broadSurfaceXYLabel.Font;
			broadSurfaceXYLabel.Font = new Font(font, FontStyle.Bold);
			broadSurfaceXYLabel.Text = AssemblyContext.GetResourceString(global::d.l("", 60642), true);
			closing = false;
		}

		private void SaveOptions()
		{
			// Stored codes: design gives 1, original gives 4, noUtilities gives 5. Both "other"
			// and no selection give 0.
			int category = 0;
			if (design.Checked)
			{
				category = 1;
			}
			else if (original.Checked)
			{
				category = 4;
			}
			else if (noUtilities.Checked)
			{
				category = 5;
			}
			OptionsManager.SetValue(global::d.l("", 63447), category);
			OptionsManager.SetValue(global::d.l("", 58040), checkAlignmentFeatures.Checked);
			OptionsManager.SetValue(global::d.l("", 61811), ptLayerIdentified.SelectedSerialNumber());
			// If the selection is not a ValueListItem, nothing is written and the previously
			// stored value remains.
			ValueListItem valueListItem = ((ComboBox)originalSurface).SelectedItem as ValueListItem;
			if (valueListItem != null)
			{
				OptionsManager.SetValue(global::d.l("", 58606), valueListItem.DataValue);
			}
			valueListItem = selectMakeLabelByCombo.SelectedItem as ValueListItem;
			if (valueListItem != null)
			{
				OptionsManager.SetValue(global::d.l("", 59305), valueListItem.DataValue);
			}
			OptionsManager.SetValue(global::d.l("", 62541), ((AnchoredMouseInputContainerDefault)predominantSlopeHeight).AutoTabExtSkip);
			SwapSurfaceLayer(layerSurfaceCategory, LayerSurfaceCategory.Removals);
			constructionCommandsSettings.SetBoolean(global::d.l("", 63125), checkAlignmentFeatures.Checked);
		}

		private LayerSurfaceCategory GetSelectedCategory()
		{
			// Removals is returned when no radio button is checked. The checks run in order
			// (other, design, original, noUtilities), so the first checked one wins.
			LayerSurfaceCategory result = LayerSurfaceCategory.Removals;
			if (other.Checked)
			{
				result = LayerSurfaceCategory.Fill;
			}
			else if (design.Checked)
			{
				result = LayerSurfaceCategory.Cut;
			}
			else if (original.Checked)
			{
				result = LayerSurfaceCategory.Topsoil;
			}
			else if (noUtilities.Checked)
			{
				result = LayerSurfaceCategory.ExistingLandscape;
			}
			return result;
		}

		private void RefreshRegions(LayerSurfaceCategory category)
		{
			// The wait cursor object is disposed when the using block exits, even if CreateRegions
			// throws. Errors are cleared first so only this run's errors remain.
			using (new PostWaitCursor())
			{
				ClearErrors();
				CreateRegions(category);
			}
		}

		private void RemoveOverlay(Guid id)
		{
			BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(id);
		}
	}
}
