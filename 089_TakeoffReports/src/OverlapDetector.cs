using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// This class provides hepler functions for Overlapping Calculation testing
    /// Methods:
    /// <list type="bullet">
    ///     <item>DetectOverlaps - Detects the overlaps between the AOIs based on guideline provided in the SDK</item>
    /// </list>
    /// </summary>
    public static class OverlapDetector
    {
        /// <summary>
        /// Detects the overlaps for the provided AOI collection
        /// </summary>
        /// <param name="regionBuilderGapTolerance">Region builder gap tolerance value</param>
        /// <param name="AOIs">AOI collection</param>
        /// <returns>true if any is overlapping between the AOIs</returns>
        public static bool DetectOverlaps(double regionBuilderGapTolerance, ICollection AOIs)
        {
            //AOI collections with fewer than 4 items do not need overlap detection.
            if (AOIs.Count < 4) 
            {
                return false;
            }

            List<UserSelection> validAois = new List<UserSelection>();
            Dictionary<UserSelection, ReadOnlyCollection<Region>> aoiRegions = new Dictionary<UserSelection, ReadOnlyCollection<Region>>();
            int finalRegionCount = 0;

            foreach (UserSelection aoi in AOIs)
            {
                //In certain cases needs to build multiple regions for single AOI, 
                //in that case need to keep track of region count properly.
                ReadOnlyCollection<Region> regions = GetRegionsFromAoi(regionBuilderGapTolerance, aoi);
                
                if(null != regions && regions.Count >= 1)
                {
                    aoiRegions.Add(aoi, regions);
                    validAois.Add(aoi);
                    int regionCount = regions.Count;

                    if (finalRegionCount <= 0)
                    {
                        finalRegionCount = regionCount;
                        continue;
                    }

                    //Builds the regions of all valid AOIs so far; without overlaps their count
                    //is the earlier count plus the count of the current AOI.
                    ReadOnlyCollection<Region> combinedRegions = GetRegionsFromAoi(regionBuilderGapTolerance, validAois);
                    int combinedCount = combinedRegions.Count;

                    if (combinedCount != finalRegionCount + regionCount)
                    {
                        foreach (Region r in combinedRegions)
                        {
                            int fnd = 0;
                            r.InsidePoint(false);
                            foreach (ReadOnlyCollection<Region> rcol in aoiRegions.Values)
                            {
                                foreach (Region rreg in rcol)
                                {
                                    Point3D pt = rreg.AreaPolyseg().FirstNode.Point;
                                    if (rreg.PointInRegion(pt, true, true))
                                    {
                                        fnd++;
                                        if (fnd > 1)
                                            return true;
                                    }
                                }
                            }
                        }
                    }

                    finalRegionCount = combinedCount;
                }
            }

            return false;
        }

        #region Private Methods

        /// <summary>
        /// Returns the regions built from the AOI collection provided and extension distance.
        /// </summary>
        /// <param name="extensionDistance"></param>
        /// <param name="aois"></param>
        /// <returns></returns>
        private static ReadOnlyCollection<Region> GetRegionsFromAoi(double extensionDistance, ICollection aois)
        {
            RegionBuilder rb = new RegionBuilder()
            {
                LinearErrorTolerance = 1e-09,
                PolysegExtensionDistance = extensionDistance,
                ProximityTestingLevel = ProximityLevel.HighTolerance,
            };

            uint identity = CommunicationHelper.AreaCommunicationRegionIndex;
            foreach (UserSelection aoi in aois)
            {
                AddAoiPolysegToRegionBuilder(rb, aoi, identity);
                identity += 1;
            }

            rb.Build();
            return rb.Regions();
        }
        
        /// <summary>
        /// Get the regions from the provided AOI
        /// </summary>
        /// <param name="extensionDistance">Region builder Extension distance</param>
        /// <param name="aoi">AOI point collection</param>
        /// <returns>Read only collection of regions obtained from given AOIs</returns>
        private static ReadOnlyCollection<Region> GetRegionsFromAoi(double extensionDistance, UserSelection aoi)
        {
            RegionBuilder rb = new RegionBuilder()
            {
                LinearErrorTolerance = 1e-09,
                PolysegExtensionDistance = extensionDistance,
                ProximityTestingLevel = ProximityLevel.HighTolerance,
            };

            AddAoiPolysegToRegionBuilder(rb, aoi, CommunicationHelper.AreaCommunicationRegionIndex);
            rb.Build();
            return rb.Regions();
        }

        /// <summary>
        /// Adds the aoi polyseg with the provided identity to the region builder
        /// </summary>
        /// <param name="rb">Region builder object</param>
        /// <param name="aoi">User Selection object</param>
        /// <param name="aoiIdentity">Identity of the AOI</param>
        private static void AddAoiPolysegToRegionBuilder(RegionBuilder rb, UserSelection aoi, uint aoiIdentity)
        {
            foreach (ISnapIn snapIn in (StaticSelection)aoi)
            {
                    IPolyseg psOrg = snapIn as IPolyseg;
                    if (null != psOrg)
                    {
                        PolySeg ps = (PolySeg)((IHorizontalPolyseg)psOrg).ComputePolySeg().Clone();
                        if (null != ps && ps.NumberOfNodes >= 4)
                        {
                            ps.UserDefinedAttributes.Add((uint)0);
                            ps.UserDefinedAttributes.Add(aoiIdentity);
                            rb.Add(ps);
                        }
                    }
            }
        }

        #endregion
    }
}
