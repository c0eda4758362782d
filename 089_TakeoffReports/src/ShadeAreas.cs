/*
 * Builds shaded polygons for the site improvement regions of one layer surface category and adds
 * them to the project on the shade layer, optionally restricted to an area of interest. Create can
 * first clear the old polygons, then gets a region builder from LayerSurface. With no area of
 * interest, it walks the region tree and makes one polygon per region that carries a nonzero ID.
 * With one, it merges the AOI regions and site regions into a combined builder, maps each combined
 * region to a site region ID through its inside point, and shades only the combined regions whose
 * inside point lies in an AOI region. Count accumulates the polygons created and Status reports
 * why a build failed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;

namespace Takeoff.Reports
{
    public class ShadeAreas
    {
        private readonly Project project;

        /// <summary>
        /// Filled by LayerSurface.BuildSiteImprovementRegions through its ref parameter, so it
        /// stays null until Create runs.
        /// </summary>
        private List<SiteImprovementLocation> siteImprovements;

        private List<UserSelection> areasOfInterest;

        private uint shadeLayer;

        private byte fillTransparency;

        private LayerSurfaceCategory category;

        /// <summary>
        /// Only the constructor sets this to 0; Create adds to it without resetting, so repeated
        /// calls keep adding unless the caller resets Count.
        /// </summary>
        private int count;

        /// <summary>
        /// Starts as OK and is changed only by Create, to NoLinings, when no region builder is
        /// returned.
        /// </summary>
        private SAStatusCode status;

        public List<UserSelection> AreasOfInterest
        {
            get
            {
                return areasOfInterest;
            }
            set
            {
                areasOfInterest = value;
            }
        }

        public uint ShadeLayer
        {
            get
            {
                return shadeLayer;
            }
            set
            {
                shadeLayer = value;
            }
        }

        public byte FillTransparency
        {
            get
            {
                return fillTransparency;
            }
            set
            {
                fillTransparency = value;
            }
        }

        public LayerSurfaceCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }

        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public List<SiteImprovementLocation> SiteImprovements => siteImprovements;

        public SAStatusCode Status
        {
            get
            {
                return status;
            }
            private set
            {
                status = value;
            }
        }

        public ShadeAreas(Project project)
        {
            this.project = project;
            Count = 0;
            Status = SAStatusCode.OK;
        }

        /// <summary>
        /// Returns false only when there are no linings for Category. When AreasOfInterest has
        /// entries, only the first one is used to limit the shading.
        /// </summary>
        public bool Create(bool bDelete = true)
        {
            if (bDelete)
            {
                WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
                RemoveShadePolygons(worldView);
            }

            // A null builder means there are no linings for Category. It also fills
            // siteImprovements through the ref parameter.
            RegionBuilder regionBuilder = LayerSurface.BuildSiteImprovementRegions(project, Category, getSurfaceRegions: false, ref siteImprovements);
            if (regionBuilder == null)
            {
                Status = SAStatusCode.NoLinings;
                return false;
            }

            if (AreasOfInterest != null && AreasOfInterest.Count > 0)
            {
                // The polyseg extension distance comes from the project's takeoff settings,
                // falling back to 0 when there is no project.
                double gapTolerance = 0.0;
                if (project != null)
                {
                    gapTolerance = TakeoffSettings.ProvideObject(project).RegionBuilderGapTolerance;
                }

                // A separate builder holds both region sets; it uses a linear error tolerance of
                // 0.02 and a minimum allowable area of 1.0.
                RegionBuilder combinedBuilder = new RegionBuilder(bAllowConvexFacetEdge: true)
                {
                    LinearErrorTolerance = 0.02,
                    PolysegExtensionDistance = gapTolerance,
                    SaveFreeEnds = false,
                    MinimumAllowableArea = 1.0
                };
                UserSelection userSelection = AreasOfInterest[0];
                RegionBuilder aoiBuilder = RegionAOI.BuildAOIRegions(project, userSelection);
                // The AOI regions and the site regions go into the same builder, so the regions it
                // builds take their boundaries from both sets.
                RegionAOI.AddRegions(combinedBuilder, aoiBuilder.Regions());
                RegionAOI.AddRegions(combinedBuilder, regionBuilder.Regions());
                combinedBuilder.Build();
                Dictionary<Region, int> dictionary = new Dictionary<Region, int>();
                // The combined regions are looked up against the original site regions so that
                // each polygon can carry the ID of the site region at its inside point.
                MapRegionIds(regionBuilder, combinedBuilder.Regions(), dictionary);
                // The total shaded area returned here is not used.
                ShadeAoiRegions(combinedBuilder.Regions(), dictionary, aoiBuilder);
                return true;
            }

            CreatePolygons(regionBuilder.Regions());
            return true;
        }

        /// <summary>
        /// The polygon takes the ID that RegionAOI.GetID reads from the region. Regions with ID 0
        /// are skipped, and Count grows only when CreatePolygon.Create succeeds.
        /// </summary>
        private void CreateRegionPolygon(Region region)
        {
            if (region == null)
            {
                return;
            }

            region.ClearCommonEdgeFlag();
            PolySeg polySeg = region.FlattenedAreaPolyseg();
            if (polySeg != null)
            {
                uint iD = RegionAOI.GetID(region);
                if (iD != 0)
                {
                    CreatePolygon createPolygon = new CreatePolygon(project, iD)
                    {
                        FillTransparency = FillTransparency,
                        Layer = ShadeLayer
                    };
                    createPolygon.Add(polySeg);
                    if (createPolygon.Create())
                    {
                        Count++;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first, so a parent's polygon is created before its children's, and
        /// each nested region gets its own polygon.
        /// </summary>
        private void CreatePolygons(ReadOnlyCollection<Region> regions)
        {
            if (regions == null || regions.Count <= 0)
            {
                return;
            }

            foreach (Region item in regions)
            {
                CreateRegionPolygon(item);
                CreatePolygons(item.ChildRegions());
            }
        }

        private void CreateAoiPolygon(Region region, Dictionary<Region, int> regionIds)
        {
            if (region == null)
            {
                return;
            }

            // A region missing from the map gets -1. Any ID that is not positive, including a
            // mapped 0, produces no polygon.
            int regionId = (regionIds.ContainsKey(region) ? regionIds[region] : (-1));
            if (regionId <= 0)
            {
                return;
            }

            region.ClearCommonEdgeFlag();
            PolySeg polySeg = region.FlattenedAreaPolyseg();
            if (polySeg != null)
            {
                // The cast to uint is safe because regionId is known to be positive here.
                CreatePolygon createPolygon = new CreatePolygon(project, (uint)regionId)
                {
                    FillTransparency = FillTransparency,
                    Layer = ShadeLayer
                };
                createPolygon.Add(polySeg);
                if (createPolygon.Create())
                {
                    Count++;
                }
            }
        }

        /// <summary>
        /// Each region is located by its inside point within the top-level regions of
        /// sourceBuilder, at every depth. The dictionary is keyed by the Region object, so a later
        /// mapping of the same region overwrites the earlier one.
        /// </summary>
        private void MapRegionIds(RegionBuilder sourceBuilder, ReadOnlyCollection<Region> regions, Dictionary<Region, int> regionIds)
        {
            if (regions == null || regions.Count <= 0)
            {
                return;
            }

            foreach (Region item in regions)
            {
                int regionId = RegionAOI.GetIDRegion(item.InsidePoint(), sourceBuilder.Regions());
                regionIds[item] = regionId;
                MapRegionIds(sourceBuilder, item.ChildRegions(), regionIds);
            }
        }

        /// <summary>
        /// Returns the summed area of every region in the tree whose inside point is in the AOI. A
        /// child is tested independently of its parent: a parent of 50 and a child of 10, both
        /// inside, give 60.
        /// </summary>
        private double ShadeAoiRegions(ReadOnlyCollection<Region> regions, Dictionary<Region, int> regionIds, RegionBuilder aoiBuilder)
        {
            if (regions == null || regions.Count <= 0)
            {
                return 0.0;
            }

            double shadedArea = 0.0;
            foreach (Region item in regions)
            {
                // A single inside point decides whether the whole region is shaded.
                if (IsInsideAoi(item, aoiBuilder))
                {
                    shadedArea += item.Area();
                    CreateAoiPolygon(item, regionIds);
                }

                shadedArea += ShadeAoiRegions(item.ChildRegions(), regionIds, aoiBuilder);
            }

            return shadedArea;
        }

        /// <summary>
        /// False when either argument is null, so nothing is shaded without AOI regions.
        /// </summary>
        private bool IsInsideAoi(Region region, RegionBuilder aoiBuilder)
        {
            if (region == null || aoiBuilder == null)
            {
                return false;
            }

            Point3D point = region.InsidePoint();
            return IsPointInAoi(point, aoiBuilder.Regions());
        }

        /// <summary>
        /// Searches the AOI tree depth first and stops at the first region with a nonzero ID whose
        /// boundary does not report the point as Outside. Any other containment status counts as
        /// inside.
        /// </summary>
        private bool IsPointInAoi(Point3D point, ReadOnlyCollection<Region> regions)
        {
            if (regions == null || regions.Count <= 0)
            {
                return false;
            }

            bool result = false;
            PolySeg polySeg = null;
            foreach (Region current in regions)
            {
                current.ClearCommonEdgeFlag();
                polySeg = current.FlattenedAreaPolyseg();
                if (polySeg != null)
                {
                    if (RegionAOI.GetID(polySeg) != 0 && polySeg.PointInPolyseg(point) != ContainmentStatus.Outside)
                    {
                        return true;
                    }
                }

                // Children are searched even when their parent's boundary did not contain the
                // point or the parent had ID 0.
                result = IsPointInAoi(point, current.ChildRegions());
                if (result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing if the shade layer does not exist. Of the layer's members, only linestring
        /// Polygon objects present in the world view are removed; other members are left.
        /// </summary>
        private void RemoveShadePolygons(WorldView worldView)
        {
            if (((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layers)).Contains(ShadeLayer))
            {
                uint[] members = ((Brimeto.Vce.Core.Components.Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layers))[ShadeLayer]).Members;
                foreach (uint iD in members)
                {
                    if (worldView.Contains(iD))
                    {
                        if (worldView[iD] is global::Brimeto.Vce.Alignment.Linestring.Polygon)
                        {
                            worldView.Remove(iD);
                        }
                    }
                }
            }
        }
    }
}
