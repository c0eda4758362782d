/*
 * Saves the current state of this command's form into the project's construction-command settings
 * store. SaveSettings reads each control directly and writes its value under a fixed string key,
 * using typed setters for booleans, strings, doubles, signed integers and the unsigned serial
 * numbers of selected schemers. The expanded or collapsed state of the explorer bar groups is
 * stored alongside the field values. Nothing is written when no project is open or the project
 * yields no settings object.
 */
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.UI.ConstructionCommands;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Data;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Core;
using GARTEBEX.Selection;
using Brimeto.Sdk.AlignmentsInternal;
using Brimeto.Vce.UI.BaseCommands;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Keys are written one at a time in a fixed order, and none is cleared first, so this
        /// method does not remove or reset any key it skips.
        /// </summary>
        private void SaveSettings()
        {
            Point3D minCoord = default(Point3D);
            Point3D maxCoord = default(Point3D);
            // Both guards return before any key is written, so a call with no project or no
            // settings object leaves the store untouched.
            if (m_vceProject == null)
            {
                return;
            }

            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject((IProject)m_vceProject);
            if (settings == null)
            {
                return;
            }
            settings.SetBoolean("STARTMODE", _startSettings.Checked);
            settings.SetString("CURRENTSURFACE", currentSurface.GetSettingString());
            settings.SetUInt32("CURRENTSURFACESCHEMER", currentSurfaceSchemer.SelectedSerialNumber());
            settings.SetString("REFERENCESURFACE", referenceSurface.GetSettingString());
            settings.SetBoolean("SURFACEGROUPEXPANDED", explorerBar.Groups["SurfaceGroup"].Expanded);
            settings.SetString("SHEETTITLE", tbSheetTitle.Text);

            // Only X and Y of each corner are written; any Z held by the pickers is not stored.
            minCoord = minCoordPicker.Coordinate;
            maxCoord = maxCoordPicker.Coordinate;
            settings.SetDouble("MINX", minCoord.X);
            settings.SetDouble("MINY", minCoord.Y);
            settings.SetDouble("MAXX", maxCoord.X);
            settings.SetDouble("MAXY", maxCoord.Y);

            settings.SetDouble("MINELEG", numMinELEG.Value);

            // Slope and sheet count are written only when strictly between 10 and 40, then cast to
            // int. For example, 25 is saved as 25 and 25.9 becomes 25, while 10 or 40 writes
            // nothing and leaves that key unchanged.
            if (numMaxSlop.Value < 40 && numMaxSlop.Value > 10)
            {
                settings.SetInt32("CURRENTSLOPE", (int)numMaxSlop.Value);
            }
            if (numberOfSheets.Value < 40 && numberOfSheets.Value > 10)
            {
                settings.SetInt32("NUMBEROFSHEETS", (int)numberOfSheets.Value);
            }
            settings.SetBoolean("USEOFFSETHIGHT", chkUsetOffset.Checked);

            settings.SetBoolean("FIGURESTOPOLINE", _chkTopo.Checked);
            settings.SetBoolean("FIGURESDESIGNELEG", _chkDesign.Checked);
            // Schemer selections are saved as the serial number of the selected entry rather than
            // as display text.
            settings.SetUInt32("DESIGNELEGSCHEMER", slpDesignELEG.SelectedSerialNumber());
            settings.SetBoolean("DESIGNGROUPEXPANDED", explorerBar.Groups["DesignGroup"].Expanded);

            // The offset distance is saved even when the use-offset-distance box is unchecked, so
            // the value is kept apart from that checkbox.
            settings.SetDouble("OFFSETDISTANCE", offsetDistance.Distance);
            settings.SetBoolean("USEOFFSETDISTANCE", chkUseOffsetDistance.Checked);

            settings.SetBoolean("SHOWLABELS", chkShowLabels.Checked);
            settings.SetUInt32("LABELSCHEMER", slpLabelSchemer.SelectedSerialNumber());

            settings.SetBoolean("EXISTINGTOPOFIGURES", _chkShowFigures.Checked);
            settings.SetBoolean("SINGLEFIGURE", _chkSingelFigure.Checked);

            settings.SetUInt32("EXISTINGTOPOFIGURESCHEMER", slpFigureSchemer.SelectedSerialNumber());
            settings.SetUInt32("REMIAN_ELEG_DE_SCHEMER", slpRemianElegSchemer.SelectedSerialNumber());

            settings.SetBoolean("NOTCHECKELEG", chkNotCheckEl.Checked);
            settings.SetBoolean("SHOWGRID", chkShowGrid.Checked);

            settings.SetDouble("DESIGNBOTTOMRACKWIDH", numDesignBottomRackWidth.Value);
            settings.SetDouble("DESIGNLEFTRACKWIDH", numDesignLeftRackWidth.Value);

            settings.SetString("BOTTOMTEXT", tbBottomText.Text);
            settings.SetString("TOPTEXTC50", tbTopText.Text);

            settings.SetDouble("MINHEIGHT", numMinHeight.Value);
            settings.SetDouble("MAXHEIGHT", numMaxHeight.Value);

            settings.SetUInt32("RACKREPLACEMENTSCHEMER", slpReplacementSchemer.SelectedSerialNumber());
            settings.SetUInt32("REMOVEMARKERSCHEMER", slpRemoveSchemer.SelectedSerialNumber());

            settings.SetDouble("RTEXTBOTTOM", tenx.Value);
            settings.SetDouble("RTEXTTOP", fivety.Value);

            // Group expansion flags are looked up by group key. The keys used here are
            // SurfaceGroup, DesignGroup and SheetGroup.
            settings.SetBoolean("SHEETGROUPEXPANDED", explorerBar.Groups["SheetGroup"].Expanded);
            settings.SetDouble("SHEETSPACING", sheetSpacing.Distance);

            settings.SetUInt32("FRAMESCHEMER", slpFrameSchemer.SelectedSerialNumber());
        }
    }
}
