/*
 * Removes segmentation from every point cloud region in the current selection as one undoable
 * command step, then clears the selection. Execute returns at once unless scanning workflows are
 * enabled for the project. UpdateTool enables the tool only while the selection holds a point
 * cloud region.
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
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

[Brimeto.Vce.UI.UIManager.Command]
[Guid("16F1F7A2-5DE8-4FA9-870C-315F228970E9")]
internal class UnclipCmd : CommandBase, ICommandIconExtension, ILicense
{
	public UnclipCmd()
	{
		// UpdateTool depends on the current selection, which is why this flag is set.
		base.UpdateToolOnSelection = true;
	}

	public override string Key { get; } = "UnclipCmd";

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
			return "scanauto_topics\\clipping\\_sca_unclip_command.htm";
		}
	}

	public override void Execute(params object[] Parameters)
	{
		Brimeto.Vce.Core.Components.Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
		if (!ScanningWorkflows.Enabled(vceCoreProject))
		{
			return;
		}
		WorldView worldView = vceCoreProject.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
		ISegmentationManager segmentationManager = vceCoreProject.ResolveService<ISegmentationManager>();
		// The wait cursor and the cache pause span the whole operation, and the finally resumes
		// the cache even when a removal throws.
		using (PostWaitCursor postWaitCursor = new PostWaitCursor())
		{
			try
			{
				worldView.PauseGraphicsCache(true);
				// OfType is lazy, so the selection is filtered only when the loop below walks it,
				// inside the transaction.
				IEnumerable<IPointCloudRegion> enumerable = GlobalSelection.SelectedMembers(vceCoreProject).OfType<IPointCloudRegion>();
				// The begin and end marks bracket the committed transaction so that all the
				// removals form one command step named by Caption.
				vceCoreProject.TransactionManager.AddBeginMark(CommandGranularity.Command, this.Caption);
				using (TransactMethodCall transactMethodCall = new TransactMethodCall(vceCoreProject.TransactionCollector))
				{
					foreach (IPointCloudRegion pointCloudRegion in enumerable)
					{
						// Each region's segmentation is removed through the manager by serial
						// number, then the region refreshes its own state to match.
						segmentationManager.RemoveSegmentation(pointCloudRegion.SerialNumber);
						pointCloudRegion.UpdateSegmentationState();
					}
					transactMethodCall.Commit();
				}
				vceCoreProject.TransactionManager.AddEndMark(CommandGranularity.Command);
				// This runs only after the end mark, so an exception in the loop leaves the
				// selection in place.
				this.ClearSelection();
			}
			finally
			{
				worldView.PauseGraphicsCache(false);
			}
		}
	}

	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		if (CurrentProject != null)
		{
			// Only the concrete PointCloudRegion type counts here, while Execute filters on
			// IPointCloudRegion. The loop returns at the first match, and the finally disposes the
			// enumerator if it supports IDisposable.
			IEnumerator enumerator = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current is PointCloudRegion)
					{
						Tool.SharedProps.Enabled = true;
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		// Reached with no project, an empty selection or no region in it.
		Tool.SharedProps.Enabled = false;
	}

	protected void ClearSelection()
	{
		GlobalSelection.Clear();
		// The views are refreshed after clearing so that the emptied selection shows.
		HoopsDisplay.UpdateViewsForSdePick(true, false);
	}

	public override Feature[] LicenseCodes
	{
		get
		{
			return new Feature[]
			{
				Feature.Scanning
			};
		}
	}
}
