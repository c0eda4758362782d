/*
 * A scanning command that opens a luminance-filter panel and builds a new point cloud region from
 * selected regions, keeping points whose intensity lies between a minimum and a maximum. Execute
 * creates the panel once, hands it this command and shows it. CreateFilteredRegion runs the
 * filtering under a progress bar and nested transaction marks while the world view's graphics
 * cache is paused. After a successful run it adjusts visibility so the new region is the one
 * shown, deselects the other regions and drops their previews; the global selection is cleared and
 * the cache resumed whether or not the run succeeds.
 */
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloud.Restrictions;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.UI.ScanningCommands
{
	[Command]
	[Guid("7669C746-BFC2-44F3-BC64-01C831E8563F")]
	public class LuminanceFilterCmd : ScanningCommand, ICommandIconExtension, ILicense
	{
		private LuminanceFilterCmdUI mUI;

		public LuminanceFilterCmd() : base()
		{
			IsExclusive = true;
		}

		public override ContainerControl CommandUI
		{
			get
			{
				return this.mUI;
			}
		}

		public override string Key
		{
			get
			{
				return "VCE_LuminanceFilterCmd";
			}
		}

		public override string Caption
		{
			get
			{
				return StrongTypedStringTable.LuminanceFilterCmd_Caption;
			}
		}

		public override string Category
		{
			get
			{
				return ToolCategoryStrings.Tools;
			}
		}

		public override string CommandName
		{
			get
			{
				return StrongTypedStringTable.LuminanceFilterCmd_Command;
			}
		}

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "VCE_LuminanceFilterCmd";
			}
		}

		public override void Execute(params object[] Parameters)
		{
			// The panel is built on the first Execute and reused afterwards, so its state persists
			// between runs of the command.
			if (mUI==null)
			{
				mUI = new LuminanceFilterCmdUI(this);
			}
			this.ShowCommand();
		}

		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
			// The tool is usable only while a project is open.
			if (CurrentProject != null)
            {
				Tool.SharedProps.Enabled = true;
			}
			else
            {
				Tool.SharedProps.Enabled = false;
			}
		}

		public void CreateFilteredRegion(IEnumerable<IExposedPointCloudRegion> aSelection, int aMinimumIntensity, int aMaximumIntensity, string aName)
        {
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			var enabled = ScanningWorkflows.Enabled(project);
			// When scanning workflows are disabled the method returns before any progress bar,
			// cursor or transaction is created.
			if (!enabled)
            {
                return;
            }
			// the progress bar is helpful when number of points is high and we want to have an indication
			// of how the process is progressing
			using (var progress = new CYRAREX_ProgressBarManager(StrongTypedStringTable.LuminanceFilterCmdUI_Progress, string.Empty))
			{
				var regionCollection = (IExposedPointCloudRegionContainer)ExposedPointCloudRegionContainer.GetInstance(project);
				var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
                using (var postWaitCursor = new PostWaitCursor())
				try
				{
					// Pausing the cache avoids redrawing for each visibility and selection change
					// below; the finally block resumes it even if filtering throws.
					worldView.PauseGraphicsCache(true);
					project.TransactionManager.AddBeginMark(CommandGranularity.MainCommand1, Caption);
					IPointCloudRegion filteredRegion = null;
					project.TransactionManager.AddBeginMark(CommandGranularity.SubStepCommand1, Caption);
					try
					{
						filteredRegion = regionCollection.PrimeIntegration.CreateLuminanceFilteredRegion(aSelection, aName, aMinimumIntensity, aMaximumIntensity, preview_mode_PointsOutsideTheRange: false, CYRAREX_ProgressBarManager.GetProgressUpdater());
					}
					catch (OperationCanceledException)
					{
					}
					project.TransactionManager.AddEndMark(CommandGranularity.SubStepCommand1);
					if ((filteredRegion != null))
					{
						var container = project.GetMemberContainer(MandatoryContainers.ViewFilter);
						// The pass needs an active view that uses a view filter and a filter that
						// provides rendering state; otherwise the new region is kept with no
						// visibility changes.
						var view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IUseViewFilter;
						if ((view != null))
						{
							var viewFilter = container[view.ViewFilter] as IRenderingFilterProvider;
							if ((viewFilter != null))
							{
								var segmentationManager = project.ResolveService<ISegmentationManager>();
								var previewedRegions = segmentationManager.GetPreviewedRegions();
								var graphicEntityFilterFieldGetters = new GraphicalEntityFilterFieldGetters(viewFilter);
								using (var enumerator = regionCollection.OfType<IPointCloudRegion>().GetEnumerator())
									while (enumerator.MoveNext())
									{
										var pointCloudRegion = enumerator.Current;
										if (Convert.ToBoolean(graphicEntityFilterFieldGetters.Snappable(pointCloudRegion)))
										{
											var visible = Convert.ToBoolean(graphicEntityFilterFieldGetters.Visible(pointCloudRegion));
											// A toggle happens for a visible region other than the
											// new one, or for the new region while hidden. For
											// example, with regions A (visible), B (hidden) and
											// new region N (hidden), A and N are toggled, leaving
											// only N visible.
											if ((visible && pointCloudRegion != filteredRegion) || (!visible && pointCloudRegion == filteredRegion))
											{
												// Toggle Visibility (again, to return to original visibility state)
												new ToggleVisibilityCmd { IsSubStepCommandGranularity = true }.Execute(pointCloudRegion);
											}
											if ((pointCloudRegion != filteredRegion))
											{
												// Only regions in the global selection are
												// deselected, lose any segmentation preview and are
												// put back into the graphics cache.
												if (GlobalSelection.Items(project).Contains(pointCloudRegion.SerialNumber))
												{
													// Check selection state
													GlobalSelection.Items(project).Remove(pointCloudRegion.SerialNumber);
													if (previewedRegions.Contains(pointCloudRegion.SerialNumber))
													{
														segmentationManager.RemovePreview(pointCloudRegion.SerialNumber);
													}
													// Put Visible Results back into caches
													pointCloudRegion.AddToGraphicsCache();
												}
											}
										}
									}
							}
						}
					}
					// This end mark is reached only when no exception escapes; the finally block
					// does not add it.
					project.TransactionManager.AddEndMark(CommandGranularity.MainCommand1);
				}
                finally
				{
					GlobalSelection.Clear();
					worldView.PauseGraphicsCache(false);
				}
			}
		}

		public override Feature[] LicenseCodes
		{
			get
            {
				// The command requires the scanning licence feature.
				return new[] { Feature.VCE_SCANNING_INIT };
			}
		}
	}
}
