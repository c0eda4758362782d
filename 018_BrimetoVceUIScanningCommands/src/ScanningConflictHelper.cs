/*
 * Finds, for a list of image stations, other setups and coordinate entities on the same point that
 * may clash with them. Both methods resolve each station's point through the current project's raw
 * data container and skip stations whose point is not found. ConflictingStations gathers other
 * non-rejected total and photo station setups recorded on that point. ConflictingCoordinates
 * gathers enabled coordinate entities whose lowest component quality is at or below a threshold.
 * Each method builds and returns a new list that pairs a station with what was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Coordinates;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Scanning Conflict helper class
	/// </summary>
	public class ScanningConflictHelper
	{
		#region Methods

		/// <summary>
		/// Check if there are conflicting setups. 
		/// </summary>
		public static List<Tuple<RDImageStation, List<RDImageStation>>> ConflictingStations(IList<RDImageStation> listOfStations)
		{

			var confilctingStations = new List<Tuple<RDImageStation, List<RDImageStation>>>();
			// The container is fetched once per call and used for every station in the loop.
			var rawDataContainer = RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject);

			foreach (var station in listOfStations)
			{
				List<RDImageStation> conflictStations = new List<RDImageStation>();
				// A null point means the station has no matching point, so it gets no conflict
				// entry.
				var idp = rawDataContainer.FindPoint(station);
				if (idp != null)
				{
					// Every raw data item recorded against the point's serial number is checked,
					// narrowed to image stations.
					foreach (var rawData in rawDataContainer.GetRawData(idp.SerialNumber).OfType<RDImageStation>())
					{
						//Skip same station snapin. 
						if (rawData.SerialNumber == station.SerialNumber)
							continue;

						// A total station counts only if it is set up by resection, observed or
						// non-severed position.
						var tps = rawData as RDTotalStation;

						if (tps != null && tps.Status != Brimeto.Vce.Interfaces.RawData.RawDataStatus.Rejected)
						{
							if (tps.SetupType == Brimeto.Vce.Interfaces.RawData.RDTSPositionType.Resection || tps.SetupType == Brimeto.Vce.Interfaces.RawData.RDTSPositionType.Observed
								    || tps.SetupType == Brimeto.Vce.Interfaces.RawData.RDTSPositionType.NonSevered)
							{
								conflictStations.Add(tps);
							}
						}

						var pss = rawData as RDPhotoStation;

						if (pss != null && pss.Status != Brimeto.Vce.Interfaces.RawData.RawDataStatus.Rejected)
						{
							// A mobile-mapping photo station is considered only when it holds more
							// than one scan, while a photo station of any other instrument type is
							// always considered.
							var isMultiScanMobileMapping = pss.InstrumentType == InstrumentType.MobileMapping
							                               && pss.Scans.Count() > 1;
							var isNonMMPerCloudScan = pss.InstrumentType != InstrumentType.MobileMapping;

							if (isNonMMPerCloudScan || isMultiScanMobileMapping)
							{
								// Of those photo stations, only resection and observed setups are
								// added.
								var isNdmCloudScan = pss.SetupType == Brimeto.Vce.Interfaces.RawData.RDTSPositionType.Resection;
								var isMobileMapping = pss.SetupType == Brimeto.Vce.Interfaces.RawData.RDTSPositionType.Observed;
								if (isNdmCloudScan || isMobileMapping)
								{
									conflictStations.Add(pss);
								}
							}
						}
					}
				}
				// The station itself is skipped above, so an entry needs at least two other
				// qualifying setups on the point.
				if (conflictStations.Count > 1)
				{
					confilctingStations.Add(new Tuple<RDImageStation, List<RDImageStation>>(station, conflictStations));
				}
			}

			return confilctingStations;
		}

		/// <summary>
		/// Check than id conflicting setup types (combined with Image Obs, control)
		/// </summary>
		public static List<Tuple<RDImageStation, CoordEntityBase>> ConflictingCoordinates(IList<RDImageStation> listOfStations, CoordQuality thresholdQuality)
		{
			var rawDataContainer = RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject);

			var conflictingCoordinates = new List<Tuple<RDImageStation, CoordEntityBase>>();

			foreach (var station in listOfStations)
			{
				var idp = rawDataContainer.FindPoint(station);
				if (idp != null)
				{
					// Only the point's enabled coordinate entities are checked.
					var coordEntities = CoordEntityBase.GetCoordEntities(TheOffice.CurrentProject.VceCoreProject, idp).Cast<CoordEntityBase>().Where(coordEntity => coordEntity.Status == EnabledStatus.Enabled);

					foreach (var coordEntity in coordEntities)
					{
						// Starts at None and is lowered to the smallest component quality, so an
						// entity with no components keeps None.
						var coordQuality = CoordQuality.None;

						var coordinate = coordEntity.Coordinate;
						var coordComponentTypes = coordinate.CoordComponentTypes;

						for (var index = 0; index < coordComponentTypes.Length; ++index)
						{
							var coordComponentType = coordComponentTypes[index];
							var component = coordinate.GetComponent(coordComponentType);

							if (component.CoordQuality < coordQuality)
							{
								coordQuality = component.CoordQuality;
							}

						}

						// The entity is reported when its weakest component quality, or None, is
						// at or below thresholdQuality.
						if (coordQuality <= thresholdQuality)
						{
							conflictingCoordinates.Add(new Tuple<RDImageStation, CoordEntityBase>(station, coordEntity));
						}
					}
				}
			}
			return conflictingCoordinates;
		}
		#endregion
	}
}
