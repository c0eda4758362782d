/*
 * Switches point-cloud visibility in a project's view filters based on a mission's trajectory
 * data. The method first gathers, per run and scanner, the ScanId of the newest point cloud
 * produced from the run's active trajectory version. It then walks every total station in the raw
 * data and pairs each point-cloud scan's imitation type with whether its ScanId was gathered.
 * Those pairs are finally written as type overrides into every writable view filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Utils;

namespace Brimeto.Oblerex.UI.MobileMappingCommands.Utils
{
    public static class RegistrationHelper
    {
        /// <summary>
        /// Iterates over the given mission and its contained runs
        /// and tries to set the visibility of all retired point clouds to ... invisible. 
        /// </summary>
        /// <param name="mission">the mission</param>
        /// <returns>true, when any change has taken place. Otherwise, false. </returns>
        public static bool MakeRetiredPointCloudsInvisible(MobileMappingMission mission)
        {
            // This is set only when an override is written, so an empty ScanId list or no writable
            // filters yields false; writing the same value again still counts as a change.
            var hasViewChanged = false;

            List<ScanId> scanIdsOfRetiredPointClouds = new List<ScanId>();

            // collect scanIds of the point clouds generated from the active trajectory versions
            Project project = mission.HostingProject as Project;

            foreach (var run in mission.OfType<MobileMappingRun2>())
            {
                // Keeps only the scans whose trajectory resolves to the run's active version; the
                // query is deferred and runs again on each later Any, Select and Where.
                var generatedScans = run.OfType<Data.MobileMapping.Traceability.GeneratedScan>().Where(a => run.FindEquivalentTrajectory(a.Trajectory) == run.ActiveTrajectoryVersion);
                if (generatedScans.Any())
                {
                    var scannerIds = generatedScans.Select(i => i.MobileMappingScannerId).Distinct();
                    foreach (var scannerId in scannerIds)
                    {
                        var pointClouds = generatedScans.Where(a => a.MobileMappingScannerId == scannerId).SelectMany(a => a.GetPointCloudScans(project.Concordance)); 
                        // The highest serial number wins per scanner: point clouds with serials 3
                        // and 7 give the one numbered 7.
                        var pointCloud = pointClouds.OrderByDescending(k => k.SerialNumber).FirstOrDefault();

                        if (pointCloud != null)
                            scanIdsOfRetiredPointClouds.Add((pointCloud.Integration).Provide<ScanId>());
                    }
                }
            }


            if (scanIdsOfRetiredPointClouds.Any())
            {
                var listOfImitationsAndNewVisibility = new List<Tuple<Guid, bool>>();
                var rawDataContainer = Data.RawData.RawDataContainer.ProvideRawDataContainer(project);
                
                // iterate over available scans
                foreach (var stationList in rawDataContainer.RawDataBlocks)
                    foreach (object station in stationList.AllObjects)
                    {
                        Data.RawData.RDTotalStation rdStation = station as Data.RawData.RDTotalStation;
                        if (rdStation == null)
                            continue;

                        if (rdStation.Scans.Count() == 0)
                            continue;

                        foreach (object obj in rdStation.Scans)
                        {
                            Data.Scanning.PointCloudScan pcScan = obj as Data.Scanning.PointCloudScan;
                            if (pcScan == null)
                                continue;

                            // Gathered ScanIds become visible, and every other point-cloud scan
                            // becomes hidden.
                            bool visible = scanIdsOfRetiredPointClouds.Contains(pcScan.Integration.Provide<Brimeto.Sde.ScanId>());
                            // Several scans may share one imitation type, so the list can repeat a
                            // Guid; in the loop below, the later pair overwrites the earlier one's
                            // setting.
                            listOfImitationsAndNewVisibility.Add(new Tuple<Guid, bool>(pcScan.ImitationTypeGuid, visible));
                        }
                    }

                ViewFilterCollection viewFilterCollection = project.GetMemberContainer(Client.MandatoryContainers.ViewFilters) as ViewFilterCollection;
                var imitationCollection = project.GetMemberContainer(Client.MandatoryContainers.ImitationTypes) as ImitationEntityTypeCollection;
                foreach (var tuple in listOfImitationsAndNewVisibility)
                {
                    var imitationType = imitationCollection.Lookup(tuple.Item1);
                    // Guids with no registered imitation type are skipped.
                    if (imitationType == null)
                        continue;

                    foreach (object view in viewFilterCollection)
                    {
                        if (view == null)
                            continue;
                        // Read-only filters are left untouched and do not count as a change.
                        if (((IViewFilter)view).IsReadOnly)
                            continue;

                        // Overrides are keyed by the imitation type's serial number; a missing one
                        // is created so the setting can be stored in every writable filter.
                        ITypeBasedRendering typeBasedRendering = ((IViewFilter)view).ImitationTypeOverrides[imitationType.SerialNumber];
                        if (typeBasedRendering == null)
                            typeBasedRendering = ((IViewFilter)view).ImitationTypeOverrides.Add(imitationType.SerialNumber);

                        typeBasedRendering.Visible = tuple.Item2;
                        hasViewChanged = true;
                    }

                }

            }

            return hasViewChanged;
        }

    }
}
