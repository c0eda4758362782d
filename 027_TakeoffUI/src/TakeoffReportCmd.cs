/*
 * Defines a licensed command, shown in the takeoff category, that opens a takeoff report UI.
 * Execute reads the current project's takeoff settings and site improvement materials. It shows an
 * error box if a surface is unset and no materials exist. Otherwise it builds one
 * TakeoffReportCmdUI on first use and shows it. Toolbar clicks are then forwarded to that UI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.License;

namespace Takeoff.UI;

[Command, Guid("5815500E-2b48-11de-a882-001c231647e0")]
public class TakeoffReportCmd : CommandBase, ILicense, ICommandIconExtension
{
	private TakeoffReportCmdUI _tcUI;

	private static readonly string ThisKey = "TakeoffReportCmd";

	public override string HelpTopic => "";

	public override string Key => ThisKey;

	public override string CommandName => AssemblyContext.GetResourceString(Key + ".CommandName");

	public override string Caption => AssemblyContext.GetResourceString(Key + ".Caption");

	public override string Category => ToolCategoryStrings.Takeoff;

	public override ContainerControl CommandUI => _tcUI;

	/// <summary>
	/// Runs the command by its key through the office command processor, so callers need no
	/// instance.
	/// </summary>
	public static void RunThisCmd()
	{
		BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(ThisKey);
	}

	public override void Execute(params object[] Parameters)
	{
		Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(vceCoreProject);
		SiteImprovementMaterialCollection materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(vceCoreProject);
		// uint.MaxValue marks an unset surface; a single material is enough to open the UI even
		// with both surfaces unset.
		if ((takeoffSettings.ExistingSurface == uint.MaxValue || takeoffSettings.DesignSurface == uint.MaxValue) && materials.Count <= 0)
		{
			// The message key depends only on whether the existing surface is unset.
			VceMessageBox.Show(AssemblyContext.GetResourceString((takeoffSettings.ExistingSurface == uint.MaxValue) ? "TakeoffCmdUI_Messages.MissingDesignSurface" : "TakeoffCmdUI_Messages.MissingDataSurface"), CleanCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// The UI is built once and reused on later executions.
		if (_tcUI == null)
		{
			_tcUI = new TakeoffReportCmdUI(this);
		}
		ShowCommand();
	}

	public override IRasterBitmap ImageSmall => GetCommandImage("TakeoffReportCmd.Image");

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		// Enabled only while a project is open.
		Tool.SharedProps.Enabled = CurrentProject != null;
	}

	public override void ToolClick(ToolClickEventArgs e)
	{
		_tcUI.ToolClick(e);
	}

	public override Feature[] LicenseCodes => new Feature[1] { Feature.TakeoffAnalysis };
}
