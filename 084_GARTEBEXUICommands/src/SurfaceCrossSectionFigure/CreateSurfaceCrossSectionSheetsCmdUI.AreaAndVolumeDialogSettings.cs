/*
 * Restores the surface cross-section sheet command's dialog from the project's saved construction
 * command settings. LoadLastSettings reads one stored value per control, mostly keyed by that
 * control's Name and sometimes by dedicated key properties, and uses a built-in default when
 * nothing was saved. Each value is written into a checkbox, radio pair, numeric box, coordinate
 * setter, selection box or style picker. While this runs, the LoadingDataFromSettings flag is
 * raised and its earlier value is put back at the end. After every control is filled, dependent
 * enabling and message state are refreshed; without a project or settings object, no control is
 * touched.
 */
using System.Linq;
using System.Windows.Forms;
using GARTEBEX.UI.Reports.surfaceCrossSectionFigure;
using Brimeto.Sdk.Construction.SurfaceCrossSectionFigure.ReportData;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Primitives;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Data.Construction.Input;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
	public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Changes no control when either the project or its settings object is null, so the dialog
		/// keeps whatever values it already shows.
		/// </summary>
		private void LoadLastSettings()
		{
			if (base.Project == null)
			{
				return;
			}
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(base.Project);
			if (constructionCommandsSettings == null)
			{
				return;
			}
			// The earlier flag value is saved and put back at the end instead of being forced to
			// false, so a load nested inside another leaves the outer load's flag raised.
			bool loadingDataFromSettings = base.LoadingDataFromSettings;
			base.LoadingDataFromSettings = true;
			// Each radio pair is set from one stored boolean, writing both buttons explicitly;
			// with nothing saved, the by-design option is selected.
			bool byDesign = constructionCommandsSettings.GetBoolean(radByDesign.Name, defaultValue: true);
			radByDesign.Checked = byDesign;
			radByHorizon.Checked = !byDesign;
			txtByHorizonSheet.LoadSetting(constructionCommandsSettings.GetString(ByHorizonSheetSettingsSelectionGroupKeyForEachDesignOption, ""));
			txtByHorizonReport.LoadSetting(constructionCommandsSettings.GetString(ByHorizonReportSettingsSelectionGroupKeyForEachDesignOption, ""));
			gbOthers.Expanded = constructionCommandsSettings.GetBoolean(gbOthers.Name, defaultValue: false);
			// A stored serial number of 0 is read as "nothing saved", and then the by-design
			// report selection is left unchanged.
			uint uInt = constructionCommandsSettings.GetUInt32(ByDesignReportSettingsKeyForEachDesignOption, 0);
			if (uInt != 0)
			{
				txtByDesignReport.SelectBySerialNumber(uInt);
			}
			// This must follow the load of txtByHorizonReport above. The by-horizon group can only
			// reopen expanded when that selection actually holds entities; an empty selection
			// always collapses it, whatever was saved.
			if (txtByHorizonReport.GetAllEntities().Any())
			{
				gbByHorizon.Expanded = constructionCommandsSettings.GetBoolean(gbByHorizon.Name, defaultValue: true);
			}
			else
			{
				gbByHorizon.Expanded = false;
			}
			nudChainageForDisplayingZeroC.SetDistance(constructionCommandsSettings.GetDouble(nudChainageForDisplayingZeroC.Name, 0.0), base.Project);
			chkIgnoreRowReferenceDatum.Checked = constructionCommandsSettings.GetBoolean(chkIgnoreRowReferenceDatum.Name, defaultValue: true);
			bool displayBetweenStationRanges = constructionCommandsSettings.GetBoolean(radResultForAreaAndVolumeReportDataDisplayBtwnStaRngsOption.Name, defaultValue: false);
			radResultForAreaAndVolumeReportDataDisplayBtwnStaRngsOption.Checked = displayBetweenStationRanges;
			radIgnoreStaRngs.Checked = !displayBetweenStationRanges;
			// Length defaults such as 2.5.Feet() or 10.0.Inches() go through the unit extensions
			// before being used as the fallback value.
			nudHorizontalDistanceBetweenReports.SetDistance(constructionCommandsSettings.GetDouble(nudHorizontalDistanceBetweenReports.Name, 2.5.Feet()), base.Project);
			chkIgnoreRowReferenceDatumForRight.Checked = constructionCommandsSettings.GetBoolean(chkIgnoreRowReferenceDatumForRight.Name, defaultValue: false);
			LoadCoordinateSetterDefault(coordCenterOfAutoPlacementRectangle, constructionCommandsSettings, coordCenterOfAutoPlacementRectangle.Name);
			// Enabling of both by-horizon selections follows radByHorizon, which was already set
			// from the saved by-design choice.
			txtByHorizonSheet.SetEnable(radByHorizon.Checked);
			txtByHorizonReport.SetEnable(radByHorizon.Checked);
			LoadFileSettings();
			txtSheetPrefix.Text = constructionCommandsSettings.GetString(txtSheetPrefix.Name, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_DefaultSheetNamePrefix);
			nudMinSpotElevBtwn1And1000.Value = constructionCommandsSettings.GetDouble(nudMinSpotElevBtwn1And1000.Name, 10.0.Inches());
			// The sheet origin is stored as two doubles under the control Name plus "X" and plus
			// "Y". Missing keys give the point (0, 0), and no Z value is saved or restored.
			double sheetOriginX = constructionCommandsSettings.GetDouble(coordSheetOrigin.Name + "X", 0.0);
			double sheetOriginY = constructionCommandsSettings.GetDouble(coordSheetOrigin.Name + "Y", 0.0);
			coordSheetOrigin.SetCoordinate(new Point3D(sheetOriginX, sheetOriginY), base.Project, null);
			double reportOriginX = constructionCommandsSettings.GetDouble(coordReportOrigin.Name + "X", 0.0);
			double reportOriginY = constructionCommandsSettings.GetDouble(coordReportOrigin.Name + "Y", 0.0);
			coordReportOrigin.SetCoordinate(new Point3D(reportOriginX, reportOriginY), base.Project, null);
			// Start numbers for chainage and quantity default to 1 when nothing was saved.
			nudStartChainage.Value = constructionCommandsSettings.GetInt32(nudStartChainage.Name, 1);
			nudStartQuantity.Value = constructionCommandsSettings.GetInt32(nudStartQuantity.Name, 1);
			bool splitAValues = constructionCommandsSettings.GetBoolean(radSplitAValues.Name, defaultValue: true);
			radSplitAValues.Checked = splitAValues;
			radDoNotSplitAValues.Checked = !splitAValues;
			// The image spot elevation box is usable only when A values are not split; with the
			// default (split), it starts disabled.
			nudMinSpotElevBtwn1And1000ForImage.Enabled = !splitAValues;
			nudMinSpotElevBtwn1And1000ForImage.Value = constructionCommandsSettings.GetDouble(nudMinSpotElevBtwn1And1000ForImage.Name, 5.0.Feet());
			nudMinSpotElevBtwn1And1000ForAreaAndVolumeReport.Value = constructionCommandsSettings.GetDouble(nudMinSpotElevBtwn1And1000ForAreaAndVolumeReport.Name, 10.0.Inches());
			grpAreaAndVolumeReport.Expanded = constructionCommandsSettings.GetBoolean(grpAreaAndVolumeReport.Name, defaultValue: false);
			// True places the symbol by its center; false selects the lower-left corner option
			// instead.
			bool placeSymbolByCenter = constructionCommandsSettings.GetBoolean(rdoPlaceSymbolByCenter.Name, defaultValue: true);
			rdoPlaceSymbolByCenter.Checked = placeSymbolByCenter;
			rdoPlaceSymbolByLowerLeftCorner.Checked = !placeSymbolByCenter;
			bool commentsOnAnomalies = constructionCommandsSettings.GetBoolean(chkAreaAndVolumeCommentsOnAnomalies.Name, defaultValue: false);
			chkAreaAndVolumeCommentsOnAnomalies.Checked = commentsOnAnomalies;
			txtAreaAndVolumeCommentsOnAnomalies.Text = constructionCommandsSettings.GetString(txtAreaAndVolumeCommentsOnAnomalies.Name, string.Empty);
			txtChainageForDisplayingFirstC.Text = constructionCommandsSettings.GetString(txtChainageForDisplayingFirstC.Name, chkChainageForDisplayingFirstC.Name);
			nudWidthOfAutoPlacementRectangleForAreaAndVolumeReport.Value = constructionCommandsSettings.GetDouble(nudWidthOfAutoPlacementRectangleForAreaAndVolumeReport.Name, 10.0.Inches());
			nudHeightOfAutoPlacementRectangleForAreaAndVolumeReport.Value = constructionCommandsSettings.GetDouble(nudHeightOfAutoPlacementRectangleForAreaAndVolumeReport.Name, 7.0.Feet());
			nudWidthOfAutoPlacementRectangle.Value = constructionCommandsSettings.GetDouble(nudWidthOfAutoPlacementRectangle.Name, 10.0.Inches());
			nudHeightOfAutoPlacementRectangle.Value = constructionCommandsSettings.GetDouble(nudHeightOfAutoPlacementRectangle.Name, 7.0.Feet());
			chkExtendAutoPlacementRectangleForMultiplePage.Checked = constructionCommandsSettings.GetBoolean(chkExtendAutoPlacementRectangleForMultiplePage.Name, defaultValue: true);
			chkAutoPlaceRectangleIsCreatedOnlyOnFirstPage.Checked = constructionCommandsSettings.GetBoolean(chkAutoPlaceRectangleIsCreatedOnlyOnFirstPage.Name, defaultValue: false);
			LoadCoordinateSetterDefault(coordCenterOfAutoPlacementRectangleForSymbol, constructionCommandsSettings, coordCenterOfAutoPlacementRectangleForSymbol.Name);
			LoadStyleSetting(cbxTextStyle1To1000, constructionCommandsSettings, cbxTextStyle1To1000.Name);
			LoadCoordinateSetterDefault(coordLowerLeftCornerOfAutoPlacementRectangleForSymbol, constructionCommandsSettings, coordLowerLeftCornerOfAutoPlacementRectangleForSymbol.Name);
			LoadStyleSetting(cbxTextStyleForAreaAndVolumeReport, constructionCommandsSettings, cbxTextStyleForAreaAndVolumeReport.Name);
			chkAreaAndVolumeCheckForInvalid.Checked = constructionCommandsSettings.GetBoolean(chkAreaAndVolumeCheckForInvalid.Name, defaultValue: true);
			LoadCoordinateSetterDefault(coordCenterOfAutoPlacementRectangleForAreaAndVolumeReport, constructionCommandsSettings, coordCenterOfAutoPlacementRectangleForAreaAndVolumeReport.Name);
			LoadStyleSetting(cbxHatching, constructionCommandsSettings, cbxHatching.Name);
			// These refreshes run only after every control holds its loaded value, so they work
			// from the final state rather than a partial one.
			UpdateMessageBoxOfVolAreOptions();
			UpdateControlsEnabledState();
			// Restoring the saved flag value last keeps it raised across all the writes and
			// refreshes above.
			base.LoadingDataFromSettings = loadingDataFromSettings;
		}
	}
}
