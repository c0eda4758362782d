/*
 * A toolbar command that removes points lying within a given distance of chosen scan stations from
 * point cloud regions. Execute creates a StationFilteringCmdUI around this command once and shows
 * it. GetListOfStationsFromPointCloudRegion groups the stations found in the selected regions by
 * registration set. ComputeStationFilteringByDistance turns a station list and a distance into a
 * filtering rule and applies it inside one transaction, showing a message box if anything throws.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.SelectionSet;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Scanning.Filtering;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
	[System.Runtime.InteropServices.Guid("CEEA8B6A-7351-4F28-B16C-7876541DB51A")]
	public class StationFilteringCmd : ScanningCommand, ILicense, ICommandIconExtension
	{
		/// <summary>
		/// Key of the tool
		/// </summary>
		public override string Key => "VCE_STATION_FILTERING_CMD";

		/// <summary>
		/// Command name
		/// </summary>
		public override string CommandName => StrongTypedStringTable.StationFilteringCmd_CommandName;

		/// <summary>
		/// Command label
		/// </summary>
		public override string Caption => StrongTypedStringTable.StationFilteringCmd_Caption;

		/// <summary>
		/// Category of the Commands
		/// </summary>
		public override string Category => ToolCategoryStrings.Point;

		/// <summary>
		/// Command icon 16x16
		/// </summary>
		public override Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage(null);

		/// <summary>
		/// Command ui
		/// </summary>
		public override ContainerControl CommandUI => commandUI;

		/// <summary>
		/// Help topic of the tool
		/// </summary>
		public override string HelpTopic => FeatureExtraction_HelpTopicConstants.UI;

		/// <summary>
		/// Null until the first Execute, then reused on every later call.
		/// </summary>
		private StationFilteringCmdUI commandUI;

        public StationFilteringCmd()
		{
			IsExclusive = false;
		}

		/// <param name="tool"></param>
		/// <param name="currentProject"></param>
		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
		{
			// Both filtering methods read CurrentProject.VceCoreProject, so the tool is enabled
			// only while a project is open.
			tool.SharedProps.Enabled = currentProject != null;
		}

		/// <summary>
		/// Display an error message.
		/// </summary>
		public void DisplayWhatShouldBeModify()
		{
			VceMessageBox.Show(StrongTypedStringTable.StationFilteringCmd_Error_Wrong_Input, StrongTypedStringTable.StationFilteringCmd_Error_Failed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Compute the visible cloud depending on user rules
		/// </summary>
		/// <param name="aSelectedEntities">Selected point cloud region</param>
		/// <param name="aStationList">a party of the result</param>
		/// <param name="aDistanceToRemove">Distance</param>
		public bool ComputeStationFilteringByDistance(
			ref ICollectionOfEntities aSelectedEntities,
			ref List<KeyValuePair<string, IPointCloudStation>> aStationList,
			double aDistanceToRemove)
		{
			// Captured outside both try blocks so the outer finally can still reach the
			// transaction manager to close the mark.
			Project coreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

			FilteringByStationSettings rule = default;
			bool success = false;
			try
			{
				// an IProject is needed for some service even in VCE Core
				var project = new
				{
					lProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject
				};
				// Any exception in here is swallowed, shown as a message box, and leaves success
				// false.
				try
				{
					//Set the progress bar
					CYRAREX_ProgressBar.Title = StrongTypedStringTable.StationFilteringCmd_ProgressBar_message;
					CYRAREX_ProgressBar.SetProgress(1);
					ScanningWorkflows.Provide(project.lProject);
					// Opens the transaction that the outer finally closes. The source regions are
					// the segmentation manager's previewed regions, resolved through the
					// concordance, plus the selected regions. Duplicates are dropped, and so are
					// regions that are neither connected nor holding points. The query is lazy and
					// runs only at ToArray.
					coreProject.TransactionManager.AddBeginMark(CommandGranularity.GranularityTransaction, Caption);
					// add Region Service as source
					IEnumerable<IPointCloudRegion> regionStarters = project.lProject.ResolveService<ISegmentationManager>()
						.GetPreviewedRegions()
						.Select(concordanceValue => project.lProject.Concordance.Lookup(concordanceValue) as IPointCloudRegion)
						.Where(pcr => pcr != null)
						.Concat(aSelectedEntities.OfType<IPointCloudRegion>())
						.Distinct()
						.Where(pcr => pcr != null && (pcr.Integration.Connected || pcr.Integration.PointCount > 0));
					// Each entry of aStationList becomes one StationInformation carrying only its
					// name and serial number, with IsUsed false; three stations give three
					// entries.
					List<StationInformation> removedstation = new List<StationInformation>();

					foreach (var station in aStationList)
					{
						removedstation.Add(new StationInformation()
						{
							Name = station.Value.Name,
							IsUsed = false,
							SerialNumber = station.Value.SerialNumber
						});
					}

					// The rule name is fixed whatever distance or stations are chosen.
					string ruleName = "Delete_Near_Scan_Position";

					//configure the filter
					rule = new FilteringByStationSettings(removedstation, false, aDistanceToRemove, ruleName);


					// trigger filtering
					if (FilterByStation.CreateExposedPointCloudRegionByStationRadius(
						project.lProject,
						regionStarters.ToArray(),
						rule) != null)
					{
						// Success depends only on a non-null region coming back; a null result
						// returns false without any message.
						success = true;
					}
				}
				catch
				{
					VceMessageBox.Show(StrongTypedStringTable.StationFilteringCmd_Error_ComputationImpossible, StrongTypedStringTable.StationFilteringCmd_Error_Failed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					//Stop the progress bar
					CYRAREX_ProgressBar.Title = string.Empty;
					// Reset here once the filtering attempt ends; the outer finally repeats it in
					// case an exception is raised before the inner try is entered.
					CYRAREX_ProgressBar.Description = string.Empty;
					CYRAREX_ProgressBar.Cancelled = false;
				}
			}
			finally
			{
				// Always runs, so the begin mark is closed even when filtering fails.
				coreProject.TransactionManager.AddEndMark(CommandGranularity.GranularityTransaction);
				CYRAREX_ProgressBar.Title = string.Empty;
				CYRAREX_ProgressBar.Description = string.Empty;
				CYRAREX_ProgressBar.Cancelled = false;
			}
            // False after an exception or a null result, true only when the filter produced a
            // region.
            return success;
        }

		/// <summary>
		/// Execute the command
		/// </summary>
		/// <param name="parameters">Input variables</param>
		public override void Execute(params object[] parameters)
		{
			// Built once and reused, so later executions show the same panel.
			if (commandUI == null)
			{
				commandUI = new StationFilteringCmdUI(this);
			}
			ShowCommand();
		}

		public List<EntitySelection> GetListOfStationsFromPointCloudRegion(
			ref ICollectionOfEntities aSelectedEntities,
			out bool aDisplayMessage)
		{
			// Nothing in this method sets it to true, so callers always receive false.
			aDisplayMessage = false;

			IPointCloudDatabase database = ScanningWorkflows
				.Provide(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

			// The ref parameter is only read here and is never reassigned.
			IEnumerable<IPointCloudRegion> selectedRegions = aSelectedEntities.OfType<IPointCloudRegion>();

			// Stations are taken from the preview of the selected regions, not from the whole
			// database.
			IEnumerable<IPointCloudStation> stations = database.Integration
				.GetStationListFromPreview(selectedRegions);

			// retrieve by GUID association

			Dictionary<Guid, List<IPointCloudStation>> registrationStations = new Dictionary<Guid, List<IPointCloudStation>>();
			foreach (IPointCloudStation station in stations)
			{
				// Buckets stations by their ScanRegistrationSet GUID. Stations A and B in set G1
				// and C in set G2 give the groups G1 with A and B, and G2 with C.
				if (!registrationStations.ContainsKey(station.ScanRegistrationSet))
				{
					registrationStations[station.ScanRegistrationSet] = new List<IPointCloudStation>();
				}
				registrationStations[station.ScanRegistrationSet].Add(station);
			}

			List<EntitySelection> computations = new List<EntitySelection>();
			// One EntitySelection is built per registration set, in dictionary enumeration order.
			foreach (var set in registrationStations)
			{
				computations.Add(new EntitySelection(set.Value, set.Key, false));
			}

			// Empty when the selection holds no regions or the preview yields no stations.
			return computations;
		}

		/// <summary>
		/// License Codes for Command
		/// </summary>
		public override Feature[] LicenseCodes => new Feature[1]
		{
			(Feature)125
		};
	}
}
