/*
 * Inverts the current segmentation preview and starts segmentation on the previewed point cloud
 * regions, recorded between one pair of transaction marks. Execute first gathers the previewed
 * regions that still hold points and stops if there are none. It then pauses the world view's
 * graphics cache, does the work inside a committed transaction and clears the selection.
 * UpdateTool enables the button only while the selection contains a point cloud region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MemberTypes;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Concordance;
using Brimeto.Vce.Interfaces.MemberContainers;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

[Command]
[Guid("23580448-6B62-4247-B27F-3230DD6D0C0D")]
public class ClipInCmd : ScanningCommandDisplay, ICommandIconExtension, ILicense
{
	public ClipInCmd()
	{
		// Set because UpdateTool's result depends on the global selection.
		UpdateToolOnSelection = true;
	}

	public override string Key => "VCE_CMD_SDE_CLIPIN";

	public override string Caption => AssemblyContext.GetResourceString(Key + ".Caption");

	public override string Category => ToolCategoryStrings.Hidden;

	public override string CommandName => AssemblyContext.GetResourceString(Key + ".CommandName");

	public override IRasterBitmap ImageSmall => GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);

	public override string HelpTopic => "VCE_Prog_App_Reference.html#TM_SdeClipInOutTools";

	public override void Execute(params object[] Parameters)
	{
		Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
		if (!ScanningWorkflows.Enabled(vceCoreProject)) {
			return;
		}
		// Regions are gathered before InvertAllPreview runs, so the list holds what was previewed
		// when the command started. Ids that do not resolve to a PointCloudRegion, or whose
		// integration has no points, are dropped. For example, previewed ids 5, 7 and 9, where 7
		// is another member type and 9 has zero points, leave only region 5.
		List<PointCloudRegion> list = new List<PointCloudRegion>();
		ISegmentationManager segmentationManager = vceCoreProject.ResolveService<ISegmentationManager>();
		IEnumerable<uint> previewedRegions = segmentationManager.GetPreviewedRegions();
		foreach (uint item in previewedRegions) {
			PointCloudRegion pointCloudRegion = vceCoreProject.Concordance.Lookup(item) as PointCloudRegion;
			if (pointCloudRegion != null && pointCloudRegion.Integration.PointCount != 0) {
				list.Add(pointCloudRegion);
			}
		}
		// With nothing to work on, the command returns before any cache pause, wait cursor or
		// transaction mark.
		if (list.Count == 0) {
			return;
		}
		if (!(vceCoreProject.GetMemberContainer(MandatoryContainers.WorldView) is WorldView worldView)) {
			return;
		}
		// The cache is paused before the wait cursor and begin mark, and the finally block resumes
		// it even if segmentation throws.
		worldView.PauseGraphicsCache(true);
		using PostWaitCursor postWaitCursor = new PostWaitCursor();
		try {
			// The begin mark is labelled with Caption; the end mark is reached only if the
			// transaction block finishes without throwing.
			vceCoreProject.TransactionManager.AddBeginMark(CommandGranularity.DataActionCommand, Caption);
			using (TransactMethodCall transactMethodCall = new TransactMethodCall(vceCoreProject.TransactionCollector)) {
				// The preview is inverted before StartSegmentation, so segmentation starts from
				// the inverted preview; this call is the only step that differs from ClipOutCmd.
				segmentationManager.InvertAllPreview();
				segmentationManager.StartSegmentation();
				foreach (PointCloudRegion region in list) {
					region.OnSegmentationStarted();
					region.UpdateSegmentationState();
				}
				transactMethodCall.Commit();
			}
			vceCoreProject.TransactionManager.AddEndMark(CommandGranularity.DataActionCommand);
			// Runs after the end mark, so clearing the selection falls outside the marked command.
			ClearSelection();
		} finally {
			worldView.PauseGraphicsCache(false);
		}
	}

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		if (CurrentProject != null) {
			// Enablement follows the selection, not the previewed regions that Execute uses; the
			// first PointCloudRegion found enables the tool.
			foreach (ISnapIn item in GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject)) {
				if (item is PointCloudRegion) {
					Tool.SharedProps.Enabled = true;
					return;
				}
			}
		}
		Tool.SharedProps.Enabled = false;
	}

	protected void ClearSelection()
	{
		GlobalSelection.Clear();
		// The forced view refresh with modelSelected false follows the cleared selection.
		HoopsDisplay.UpdateViewsForSdePick(force: true, modelSelected: false);
	}

	public override Feature[] LicenseCodes
	{
		get
		{
			Feature[] array = new Feature[1];
			array[0] = Feature.VCE_SDE_POINTCLOUD_MODELLING;
			return array;
		}
	}
}
