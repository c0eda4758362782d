/*
 * Sets point visibility to the mode that VisibilitySwitchCmd maps to this class, by forwarding the
 * integer 1 to that command through the command processor. The shared switch button then takes
 * this command's icons, tooltip and caption. The tool is enabled only while a project is open, and
 * the command requires the PointClouds licence feature.
 */
using System;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

[Brimeto.Vce.UI.UIManager.Command]
[Guid("3B295FFB-6E07-48DB-A7DA-D578FF158119")]
public class NoVisibilityModeCmd : CommandBase, ICommandIconExtension, ILicense
{
	public override string Key { get; } = "NoVisibilityModeCmd";

	/// <summary>
	/// Caption and CommandName read the same "_Menu" resource, so both show identical text.
	/// </summary>
	public override string Caption
	{
		get
		{
			return AssemblyContext.GetResourceString(this.Key + "_Menu", true);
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

	public override IRasterBitmap ImageSmall
	{
		get
		{
			return base.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
		}
	}

	public override string HelpTopic
	{
		get
		{
			return "scanauto_topics\\point_cloud_data.htm#Changing_the_point_cloud";
		}
	}

	public override void Execute(params object[] Parameters)
	{
		// Passing exactly one int makes VisibilitySwitchCmd set that mode directly instead of
		// stepping to the next one.
		BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("VisibilitySwitchCmd", false, new object[]
		{
			1
		});
	}

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		Tool.SharedProps.Enabled = (CurrentProject != null);
	}

	public override bool Hidden
	{
		get
		{
			return false;
		}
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
