/*
 * Toggles the blended point cloud display setting from a hidden state button and keeps the button
 * in step with that setting. Execute either copies the setting onto the button, when called with a
 * single true argument, or flips the setting, saves it under the ScanningCommands options and
 * raises the applying and parameters-changed flags. UpdateTool re-syncs the checked state and
 * disables the button while no project is open or a display mode change is still applying.
 */
using System.Runtime.InteropServices;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.MemberContainers;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel;

namespace Brimeto.Vce.UI.ScanningCommands;

[Command]
[Guid("8C2DAD91-A1F6-44AA-A606-FB665D0E164C")]
public class BlendedDisplayCmd : CommandBase, ICommandIconExtension, ILicense
{
	public override string Key => "VCE_CMD_BLENDED_DISPLAY";

	public override string Caption => AssemblyContext.GetResourceString(Key + ".Caption");

	public override string Category => ToolCategoryStrings.Hidden;

	public override string CommandName => AssemblyContext.GetResourceString(Key + ".CommandName");

	public override IRasterBitmap ImageSmall => GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);

	public override void Execute(params object[] Parameters)
	{
		// A single boolean true argument means sync only: the button's Checked state is copied
		// from InputSettings and nothing is toggled or saved.
		if (Parameters != null && Parameters.Length == 1 && Parameters[0] is bool && (bool)Parameters[0]) {
			if (!(Tool is StateButtonTool stateButtonTool)) {
				return;
			}
			stateButtonTool.Checked = InputSettings.SdeUseBlendedDisplay;
		} else if (Tool is StateButtonTool) {
			InputSettings.SdeUseBlendedDisplay = !InputSettings.SdeUseBlendedDisplay;
			// The new value is persisted right after the flip, before the flags that make
			// UpdateTool disable this button are raised.
			OptionsManager.SetValue("ScanningCommands", "SdeUseBlendedDisplay", InputSettings.SdeUseBlendedDisplay);
			InputSettings.SdeDisplayModeIsApplying = true;
			InputSettings.PointCloudParametersChanged = true;
		}
	}

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		if (Tool is StateButtonTool stateButtonTool && stateButtonTool.Checked != InputSettings.SdeUseBlendedDisplay) {
			BrimetoOffice theOffice = BrimetoOffice.TheOffice;
			// Toolbar events are switched off around the assignment so that setting Checked from
			// code does not raise toolbar events.
			theOffice.MainWindow.AppToolbar.EventManager.AllEventsEnabled = false;
			stateButtonTool.Checked = InputSettings.SdeUseBlendedDisplay;
			theOffice.MainWindow.AppToolbar.EventManager.AllEventsEnabled = true;
		}
		if (CurrentProject != null) {
			// The button stays disabled until SdeDisplayModeIsApplying, set in Execute, is cleared
			// again.
			Tool.SharedProps.Enabled = !InputSettings.SdeDisplayModeIsApplying;
		} else {
			Tool.SharedProps.Enabled = false;
		}
	}

	public override bool Hidden => true;

	public override Feature[] LicenseCodes
	{
		get
		{
			// A new one-element array is built on each read.
			Feature[] array = new Feature[1];
			array[0] = Feature.VCE_SDE_POINTCLOUD_MODELLING;
			return array;
		}
	}
}
