/*
 * Holds the point visibility mode and moves it either to a mode given by a caller or to the next
 * one in order. Execute stores the mode in InputSettings, restyles its own toolbar button, saves
 * the mode under an options key and raises two flags. Each of the three mode commands calls in
 * through the command processor with one integer.
 */
using System;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.License;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.UI.ScanningCommands;

[Brimeto.Vce.UI.UIManager.Command]
[Guid("93ABE9E7-DDCD-47AD-BA5A-D22622547F49")]
public class VisibilitySwitchCmd : CommandBase, ICommandIconExtension, ILicense
{
	public override string Key { get; } = "VisibilitySwitchCmd";

	public override string Caption
	{
		get
		{
			return AssemblyContext.GetResourceString(this.Key + "_Caption", true);
		}
	}

	public override string Category
	{
		get
		{
			return ToolCategoryStrings.Hidden;
		}
	}

	public override string CommandName
	{
		get
		{
			return AssemblyContext.GetResourceString(this.Key + "_Menu", true);
		}
	}

	public override string HelpTopic
	{
		get
		{
			return "scanauto_topics\\point_cloud_data.htm#Changing_the_point_cloud";
		}
	}

	/// <summary>
	/// Maps a mode to a new instance of its mode command and copies that command's large and small
	/// icons, tooltip and short caption onto this command's tool, so the button shows the active
	/// mode. Values 1, 2 and 3 give the no-visibility, see-inside and outline commands, and any
	/// other value throws.
	/// </summary>
	private void SwitchTool(VisibilityMode modeId)
	{
		CommandBase commandBase = null;
		switch ((int)modeId - 1)
		{
		case 0:
			commandBase = new NoVisibilityModeCmd();
			break;
		case 1:
			commandBase = new SeeInsideModeCmd();
			break;
		case 2:
			commandBase = new OutlineModeCmd();
			break;
		default:
			throw new InvalidOperationException("Unknown point visibility mode!");
		}
		if (commandBase != null)
		{
			base.Tool.SharedProps.AppearancesLarge.Appearance.Image = commandBase.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.large).ToBitmap(false);
			base.Tool.SharedProps.ToolTipTitle = commandBase.ToolTipTitle;
			base.Tool.SharedProps.ToolTipTextFormatted = commandBase.ToolTipTextFormatted;
			base.Tool.SharedProps.AppearancesSmall.Appearance.Image = commandBase.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small).ToBitmap(false);
			base.Tool.SharedProps.Caption = commandBase.ShortCaption;
		}
	}

	public override void Execute(params object[] Parameters)
	{
		VisibilityMode sdeVisibility = InputSettings.SdeVisibility;
		// A single int argument becomes the target mode. A single argument of another type keeps
		// the current mode, and any other argument count, or null, cycles.
		if (Parameters != null && Parameters.Length == 1)
		{
			if (Parameters[0] is int && sdeVisibility != (VisibilityMode)Parameters[0])
			{
				sdeVisibility = (VisibilityMode)Parameters[0];
			}
		}
		else
		{
			// Cycling adds one to the current value and restarts at 1, not 0, once the sum reaches
			// the number of enum names.
			int modeCount = Enum.GetNames(typeof(VisibilityMode)).Length;
			int nextMode = (int)sdeVisibility;
			nextMode++;
			if (nextMode >= modeCount)
			{
				nextMode = 1;
			}
			sdeVisibility = (VisibilityMode)nextMode;
		}
		// The mode is stored before SwitchTool runs, while the option and both flags are written
		// only after SwitchTool returns.
		InputSettings.SdeVisibility = sdeVisibility;
		this.SwitchTool(sdeVisibility);
		OptionsManager.SetValue("Client.VCE3.SDE.SDE_Visibility", (int)InputSettings.SdeVisibility);
		InputSettings.SdeDisplayModeIsApplying = true;
		InputSettings.PointCloudParametersChanged = true;
	}

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		Tool.SharedProps.Enabled = (CurrentProject != null);
	}

	public override Feature[] LicenseCodes
	{
		get
		{
			return new Feature[]
			{
				Feature.PointClouds
			};
		}
	}
}
