/*
 * Fills the cross-section command's dialog from the project's construction-command settings object
 * and keeps its name fields in step when such an object is edited later. LoadSettings reads each
 * stored value into its control, falling back to a default when the key is absent, and calls
 * refresh helpers only after the values they depend on are in place. The edit handler is attached
 * and detached through a flag, so repeated subscribe calls do not attach it again. On each edit of
 * a settings entity, a name box is reset when it still shows the name derived from the stored
 * value. Two small helpers restore layer and text-style choices by serial number.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using GARTEBEX.UI.Reports;
using GARTEBEX.UI.Reports.CrossSection2dDrawing;
using GARTEBEX.UI.Reports.CrossSectionDTM;
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Core.ObjectsInterfaces;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Controller.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Controller;
using Brimeto.Vce.Core.Drawing;
using Brimeto.Vce.Core.Managers.CoordinateSystem;
using Brimeto.Vce.Core.ModelEntities;
using Brimeto.Vce.Core.Serialization;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.GraphicsEngine2D.DrawingData;
using Brimeto.Vce.GraphicsEngine2D.DrawingPrimatives;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.ModelBehavior.Abstractions.Interfaces;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Layer = Brimeto.Vce.UI.Controls.Layer;
using TextStyle = Brimeto.Vce.UI.Controls.TextStyle;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
		private void LoadSettings()
		{
			// Without a project there is nothing to read, so every control keeps its current
			// value.
			if (_project == null)
			{
				return;
			}
			ConstructionCommandsSettings ConstructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(_project);
			// A missing settings object is treated the same way: the method returns before _busy
			// is touched.
			if (ConstructionCommandsSettings == null)
			{
				return;
			}
			// The previous busy state is saved and restored at the end rather than cleared, so a
			// caller that had already set _busy still has it set after this returns.
			bool wasBusy = _busy;
			_busy = true;
			line3DRadioButton.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59402), global::a.daw(1) != 0);
			lineAcrossSurfacesRadioButton.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 57527), global::a.daw(0) != 0);
			twoPointsRadioButton.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59601), global::a.daw(0) != 0);
			string surfacesSetting = ConstructionCommandsSettings.GetString(d.daw("", 59368), "");
			// An empty or absent string leaves the grid's current contents untouched instead of
			// clearing them.
			if (!string.IsNullOrEmpty(surfacesSetting))
			{
				gridEntityAndLayer1.LoadSetting(surfacesSetting);
			}
			string pointCloudsSetting = ConstructionCommandsSettings.GetString(d.daw("", 58199), "");
			if (!string.IsNullOrEmpty(pointCloudsSetting))
			{
				gridEntityAndLayer2.LoadSetting(pointCloudsSetting);
			}
			// This runs only after the point cloud grid has been loaded, so it works on the
			// restored entries. The group expansion below also depends on that grid.
			OnPointCloudGridEntityAndLayer();
			// The stored expansion state is applied only when the point cloud grid holds entities.
			// Otherwise a fixed value is used and the setting is ignored.
			if (Enumerable.Any(gridEntityAndLayer2.GetAllEntities()))
			{
				explorerBar.Groups[d.daw("", 60064)].Expanded = ConstructionCommandsSettings.GetBoolean(d.daw("", 62650), global::a.daw(1) != 0);
			}
			else
			{
				explorerBar.Groups[d.daw("", 60064)].Expanded = global::a.daw(0) != 0;
			}
			distanceEdit1.SetDistance(ConstructionCommandsSettings.GetDouble(d.daw("", 58120), global::a.daz(63)), _project);
			trueColorCheckBox.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59447), global::a.daw(1) != 0);
			bool hatchPoints = ConstructionCommandsSettings.GetBoolean(d.daw("", 62430), global::a.daw(0) != 0);
			hatchPointsRadioButton.Checked = hatchPoints;
			pointsAsPointsRadioButton.Checked = ((hatchPoints ? 1 : 0) == global::a.daw(0));
			hatchSizeEdit.SetDistance(ConstructionCommandsSettings.GetDouble(d.daw("", 59524), global::a.daz(22)), _project);
			hatchBoundaryLayerCheckBox.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 61404), global::a.daw(0) != 0);
			SelectLayerFromSettings(hatchBoundaryLayer, ConstructionCommandsSettings, d.daw("", 61027));
			// This is called after all hatch options are assigned, so the enabled state it sets
			// matches the restored choices.
			UpdateHatchControlsEnabled();
			scaleEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 63663), global::a.daz(7));
			verticalExaggerationEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 63708), global::a.daz(7));
			explorerBar.Groups[d.daw("", 59263)].Expanded = ConstructionCommandsSettings.GetBoolean(d.daw("", 58635), global::a.daw(0) != 0);
			bool nameBothEnds = ConstructionCommandsSettings.GetBoolean(d.daw("", 62982), global::a.daw(1) != 0);
			nameBothEndsRadioButton.Checked = nameBothEnds;
			lineNameRadioButton.Checked = ((nameBothEnds ? 1 : 0) == global::a.daw(0));
			existingNameRadioButton.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 63179), global::a.daw(0) != 0);
			UpdateFromTextBoxFilenames();
			lineNameTextBox.Text = ConstructionCommandsSettings.GetString(d.daw("", 59232), d.daw("", 59646));
			nameBothEndsTextBox.Text = ConstructionCommandsSettings.GetString(d.daw("", 58638), d.daw("", 60965));
			verticalRulerPitchEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 60084), global::a.daz(7));
			verticalRulerIntervalEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 61843), global::a.daz(78));
			horizontalRulerPitchEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 57485), global::a.daz(7));
			horizontalRulerIntervalEdit.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 61809), global::a.daz(78));
			SelectLayerFromSettings(titleLayer, ConstructionCommandsSettings, d.daw("", 63517));
			SelectTextStyleFromSettings(titleTextStyle, ConstructionCommandsSettings, d.daw("", 59006));
			shortenNoTextRulerCheckBox.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 60012), global::a.daw(1) != 0);
			SelectLayerFromSettings(rulerLayer, ConstructionCommandsSettings, d.daw("", 62915));
			SelectTextStyleFromSettings(rulerTextStyle, ConstructionCommandsSettings, d.daw("", 59501));
			createOnPlanViewCheckBox.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 58699), global::a.daw(1) != 0);
			SelectLayerFromSettings(figureLayer, ConstructionCommandsSettings, d.daw("", 57769));
			SelectTextStyleFromSettings(figureTextStyle, ConstructionCommandsSettings, d.daw("", 62648));
			// This comes last, after every control holds its restored value.
			UpdateFromUseReport();
			_busy = wasBusy;
		}

		private void SubscribeEntityEdited()
		{
			// Checking the flag first keeps repeated calls from attaching the handler twice. A
			// second attachment would make it run twice per edit and need two removals.
			if (!isListeningToEdits)
			{
				ModelEvents.EntityEdited += OnEntityEdited;
				isListeningToEdits = global::a.daw(1) != 0;
			}
		}

		private void UnsubscribeEntityEdited()
		{
			// The handler is removed only while the flag says it is attached, which keeps each
			// removal paired with one earlier subscription.
			if (isListeningToEdits)
			{
				ModelEvents.EntityEdited -= OnEntityEdited;
				isListeningToEdits = global::a.daw(0) != 0;
			}
		}

		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			// Every edited entity raises this event. Only entities that resolve to a settings
			// object are handled, and all others fall through with no change.
			ConstructionCommandsSettings ConstructionCommandsSettings = _project.Concordance.Lookup(e.EntitySerialNumber) as ConstructionCommandsSettings;
			if (ConstructionCommandsSettings != null)
			{
				string @string = ConstructionCommandsSettings.GetString(d.daw("", 62379), d.daw("", 61920));
				// The box is reset to the stored name only while it still equals what GetNextName
				// produces from that name. Any other text, such as a name the user typed, is left
				// in place.
				if (string.Equals(lineNameTextBox.Text, GetNextName(@string)))
				{
					lineNameTextBox.Text = @string;
				}
				string string2 = ConstructionCommandsSettings.GetString(d.daw("", 59402), d.daw("", 63287));
				if (string.Equals(nameBothEndsTextBox.Text, GetNextName(string2)))
				{
					nameBothEndsTextBox.Text = string2;
				}
			}
		}

		private void SelectLayerFromSettings(Layer layer, ConstructionCommandsSettings settings, string key)
		{
			// A stored serial number of zero counts as no saved selection, so the control keeps
			// whatever it already shows.
			uint uInt = settings.GetUInt32(key, (uint)global::a.daw(0));
			if (uInt != 0)
			{
				layer.SelectBySerialNumber(uInt, _project);
			}
		}

		private void SelectTextStyleFromSettings(TextStyle textStyle, ConstructionCommandsSettings settings, string key)
		{
			// The same rule applies as for layers: a zero serial number skips the selection and
			// leaves the current text style.
			uint uInt = settings.GetUInt32(key, (uint)global::a.daw(0));
			if (uInt != 0)
			{
				textStyle.SelectBySerialNumber(uInt, _project);
			}
		}
	}
}
