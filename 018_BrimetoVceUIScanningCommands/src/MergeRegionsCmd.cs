using System;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Command to merge point cloud regions.
	/// </summary>
	[CommandAttribute]
	[Guid("0C65B937-4273-425E-8F2A-37DB188FEBE5")]
	public class MergeRegionsCmd : CreateRegionCmd
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public MergeRegionsCmd()
		{
			// Set whether we can update the tool on selection, we can do the enabling-test here once.
			this.UpdateToolOnSelection = false;
		}


		/// <summary>
		/// Key string.
		/// </summary>
		public override string Key
		{
			get { return "MergeRegions"; }
		}

		/// <summary>
		/// Caption string.
		/// </summary>
		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + ".Caption", false); }
		}

		/// <summary>
		/// Category string.
		/// </summary>
		public override string Category
		{
			get { return ToolCategoryStrings.Hidden; }
		}

		/// <summary>
		/// Command name.
		/// </summary>
		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(Key + ".CommandName", false); }
		}

		/// <summary>
		/// Help topic.
		/// </summary>
		public override string HelpTopic
		{
			get { return "MergeRegions.HelpTopic"; }
		}

		/// <summary>
		/// Override UpdateTool.
		/// </summary>
		/// <param name="Tool">Toolbar tool that is to be updated.</param>
		/// <param name="CurrentProject">Current project.</param>
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// Check for null Project.
			if (CurrentProject != null)
			{
				if (ScanningWorkflows.Enabled(CurrentProject.VceCoreProject))
				{
					// Test whether two point cloud regions are selected.
					ICollectionOfEntities lSelectedMembers = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject);
					int lPointCloudRegionCount = 0;

					foreach (ISnapIn lSnapIn in lSelectedMembers)
					{
						if (lSnapIn is PointCloudRegion)
						{
							lPointCloudRegionCount++;
						}

						if (lPointCloudRegionCount > 2)
						{
							Tool.SharedProps.Enabled = false;
							return;
						}
					}

				}
			}

			// We've run the enabling-test here once so set default.
			Tool.SharedProps.Enabled = true;
		}
	}
}
