/*
 * Provides shared helpers for an over-excavation command panel: it builds three toolbar buttons,
 * routes their clicks to existing commands, and moves depth and strata-limit settings between the
 * project's takeoff settings and the panel controls. SetupControls gives the buttons keys ending
 * in ".INFO", ".TAG" and ".GOTO", and ToolClick relies on those suffixes to choose the command to
 * run. LoadCommandSettings and SaveCommandSettings are the two directions of one round trip
 * through TakeoffSettings, in which a strata limit surface serial of zero means no override.
 */
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Takeoff.UI.OverExcavation;

/// <summary>
/// Support fot tools
/// </summary>
internal static class OverExcavationTools
{
    /// <summary>
    /// Set up the user controls.
    /// </summary>
    public static void SetupControls(ICommand kommand, MemberSelection ms, ref ButtonTool t0, ref ButtonTool t1, ref ButtonTool t2, ComboBoxEntityPicker cbep)
    {
        var cmdProc = TheOffice.CommandProcessor;
        // Each key is the command key plus a suffix so that ToolClick can map a click back to a
        // command; the caption and small image are copied from that existing command so the button
        // looks the same.
        t0 = new ButtonTool(kommand.Key + ".INFO");
        var subCmd = (ICommand)cmdProc.CommandList["ToggleInformationLabels"];
        t0.SharedProps.Caption = subCmd.CleanCaption();
        t0.SharedProps.AppearancesSmall.Appearance.Image = subCmd.ImageSmall.ToBitmap();
        t1 = new ButtonTool(kommand.Key + ".TAG");
        subCmd = (ICommand)cmdProc.CommandList["ToggleUserDataTag"];
        t1.SharedProps.Caption = subCmd.CleanCaption();
        t1.SharedProps.AppearancesSmall.Appearance.Image = subCmd.ImageSmall.ToBitmap();
        t2 = new ButtonTool(kommand.Key + ".GOTO");
        subCmd = (ICommand)cmdProc.CommandList["ZoomToSelected"];
        t2.SharedProps.Caption = subCmd.CleanCaption();
        t2.SharedProps.AppearancesSmall.Appearance.Image = subCmd.ImageSmall.ToBitmap();

        kommand.InternalTools = [t0, t1, t2];

        ms.ButtonContextMenu = new SelectionContextMenuHandler
        {
            ExcludedCommands = "#"
        };

        // Asking the picker for a new entry runs DefineStrata's command, and the picker only
        // offers DepthSurface entities.
        cbep.NewCmdCallback = DefineStrata.RunThisCmd;
        cbep.SetEntityType(typeof(DepthSurface), false);
    }

    /// <summary>
    /// Handle toggle clicks.
    /// </summary>
    internal static void ToolClick(ButtonTool button, ToolClickEventArgs e)
    {
        // A null tool key is treated as empty, which matches no suffix and runs nothing.
        string key = e.Tool.Key ?? string.Empty;
        // Suffixes are tested in order, so a key such as "X.TAG" gives "ToggleUserDataTag", while
        // a key with none of the three suffixes gives null and no command runs.
        string subKey = key.EndsWith(".INFO") ? "ToggleInformationLabels" : key.EndsWith(".TAG") ? "ToggleUserDataTag" : key.EndsWith(".GOTO") ? "ZoomToSelected" : null;
        if (string.IsNullOrWhiteSpace(subKey) == false)
            TheOffice.CommandProcessor.ExecuteCommand(subKey);
    }


    /// <summary>
    /// Load the commando settings.
    /// </summary>
    public static void LoadCommandSettings(Project project, DistanceEdit tbxOverexcavationDepth, DistanceEdit tbxOverexcavationDepthFinish,
                                           DistanceEdit tbxOverexcavateMaxDepth, CheckBox chkOverexcavateStrataLimitOverride, Label lblOverexcavateStrataLimitHint,
                                           ComboBoxEntityPicker cmbOverexcavateStrataLimitSurface)
    {
        // Without a project there are no settings to read, so the controls keep their current
        // values.
        if (project == null)
            return;

        var settings = TakeoffSettings.ProvideObject(project);
        var strataSurfaces = settings.StrataSurfaces;

        tbxOverexcavationDepth.SetDistance(settings.OverExcavationDefaultDepthExisting, project);
        tbxOverexcavationDepthFinish.SetDistance(settings.OverExcavationDefaultDepthFinish, project);
        tbxOverexcavateMaxDepth.SetDistance(settings.OverExcavationDepthExistingMax, project);

        var serial = settings.OverExcavateStrataLimitSurface;
        // The override checkbox, hint and picker are only set when strata surfaces exist;
        // otherwise they stay as they were. A serial above zero turns the override on.
        if (strataSurfaces.Length > 0)
        {
            var enableOverride = serial > 0;
            chkOverexcavateStrataLimitOverride.Checked = enableOverride;
            lblOverexcavateStrataLimitHint.Enabled = enableOverride;
            cmbOverexcavateStrataLimitSurface.Enabled = enableOverride;
        }

        // The stored surface is selected whenever the serial is nonzero, even if no strata
        // surfaces exist.
        if (serial > 0)
            cmbOverexcavateStrataLimitSurface.SelectBySerialNumber(serial);
    }

    /// <summary>
    /// Xfer the settings.
    /// </summary>
    public static void SaveCommandSettings(Project project, DistanceEdit tbxOverexcavateDepth, DistanceEdit tbxOverexcavateDepthFinish,
                                           DistanceEdit tbxOverexcavateMaxDepth, CheckBox chkOverexcavateStrataLimitOverride, ComboBoxEntityPicker cmbOverexcavateStrataLimitSurface)
    {
        if (project == null)
            return;

        var settings = TakeoffSettings.ProvideObject(project);
        settings.OverExcavationDefaultDepthExisting = tbxOverexcavateDepth.Distance;
        settings.OverExcavationDefaultDepthFinish = tbxOverexcavateDepthFinish.Distance;
        settings.OverExcavationDepthExistingMax = tbxOverexcavateMaxDepth.Distance;
        // Zero is stored when the override is unchecked or nothing is selected, and
        // LoadCommandSettings reads this back as the override being off.
        var serial = 0u;

        if (chkOverexcavateStrataLimitOverride.Checked)
        {
            var sos = cmbOverexcavateStrataLimitSurface.SelectedEntity();
            if (sos != null)
                serial = sos.SerialNumber;
        }

        settings.OverExcavateStrataLimitSurface = serial;
    }
}
