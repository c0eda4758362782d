/*
 * Works out areas and boundary outlines, grouped by region id, for a whole site and for each
 * area-of-interest (AOI) selection, by laying AOI outlines over the project's region tree. For
 * each AOI selection, Build does these steps in order: it builds that selection's AOI regions,
 * merges their polysegs with the project's polysegs in a fresh builder, records an inside point
 * for every resulting region, and flags regions whose point lies within an AOI outline. It then
 * adds up the flattened area and outline of each flagged region under the id of the deepest
 * project region that holds the point. BuildSite instead walks the project regions directly and
 * groups them by the id stored on each region's own polyseg. Results are read through GetArea and
 * GetAreaBoundary, where serial number 0 selects the site results. An id is the second of exactly
 * four user-defined polyseg attributes, and any other layout gives id 0.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.SnapIn;
using PolySeg = Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.Reports
{
    public class RegionAOI
    {
        private readonly Project _project;
        /// <summary>
        /// Project region tree, already built; each AOI is overlaid on it, and its ids decide which
        /// region an overlay piece counts toward.
        /// </summary>
        private readonly RegionBuilder _projectRegions;

        /// <summary>
        /// Per-region record of one representative inside point and whether that point fell within
        /// any AOI outline.
        /// </summary>
        private class RegionInfo
        {
            public RegionInfo(Region region, Point3D inside)
            {
                _region = region;
                Inside = inside;
            }

            /// <summary>
            /// Sets the flag for Inside or InEdge results and never clears it, so checking against
            /// several outlines ORs them together.
            /// </summary>
            public void CheckInsideAoi(PolySeg.PolySeg aoiBoundary)
            {
                if (aoiBoundary.PointInPolyseg(Inside) != PolySeg.PolySeg.PointInPolysegResults.Outside)
                {
                    _inAoi = true;
                }
            }

            public Point3D Inside
            {
                get => _inside;
                set => _inside = value;
            }

            public bool InAOI => _inAoi;

            private readonly Region _region;
            private bool _inAoi;
            private Point3D _inside;
        };

        /// <summary>
        /// Holds the overlay builder of the selection Build is currently processing, which is
        /// replaced for each selection, or the project builder after BuildSite.
        /// </summary>
        private RegionBuilder _regions;
        private readonly Dictionary<uint, List<Region>> _aoiRegions = new Dictionary<uint, List<Region>>();
        /// <summary>
        /// Maps AOI serial number to a map of project region id to summed flattened area.
        /// </summary>
        private readonly Dictionary<uint, Dictionary<uint, double>> _aoiAreas = new Dictionary<uint, Dictionary<uint, double>>();
        /// <summary>
        /// Maps region id to summed flattened area for the whole site; GetArea(0) returns it.
        /// </summary>
        private readonly Dictionary<uint, double> _siteAreas = new Dictionary<uint, double>();
        private readonly Dictionary<uint, List<PolySeg.PolySeg>> _siteBoundaries = new Dictionary<uint, List<PolySeg.PolySeg>>();
        private readonly List<UserSelection> _aoiCollections = new List<UserSelection>();
        /// <summary>
        /// Each warning records the point and area of a region that CheckAreaWarning flagged.
        /// </summary>
        private readonly List<TakeoffSettings.TakeoffFlags> _warningFlags = new List<TakeoffSettings.TakeoffFlags>();
        /// <summary>
        /// Maps AOI serial number to a map of project region id to the flattened outlines counted
        /// there.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, List<PolySeg.PolySeg>>> _aoiBoundaries = new Dictionary<uint, Dictionary<uint, List<PolySeg.PolySeg>>>();

        public int WarningCount => WarningFlags.Count;
        public List<TakeoffSettings.TakeoffFlags> WarningFlags => _warningFlags;

        /// <summary>
        /// Reads the AOI selections from the project's takeoff settings, so the project must not be
        /// null here.
        /// </summary>
        public RegionAOI(Project project,
                         RegionBuilder projectRegions)
        {
            _project = project;

            LoadAoiCollections();

            _projectRegions = projectRegions;
        }

        public RegionAOI(Project project,
                         List<UserSelection> aoiList, RegionBuilder projectRegions)
        {
            _project = project;

            // Keeps a reference to the caller's list, so changes the caller makes before Build are
            // seen.
            _aoiCollections = aoiList;

            _projectRegions = projectRegions;
        }

        private void LoadAoiCollections()
        {
            UserSelection aoiCollections = TakeoffSettings.ProvideObject(_project).AOI_Collections;

            _aoiCollections.Clear();
            foreach (UserSelection sel in aoiCollections)
            {
                _aoiCollections.Add(sel);
            }
        }

        public RegionBuilder Regions => _regions;

        public void Build()
        {
            foreach (UserSelection u in _aoiCollections)
            {
                // Dictionary.Add throws on a duplicate key, so serial numbers must be distinct and
                // Build can run only once per instance.
                _aoiAreas.Add(u.SerialNumber, new Dictionary<uint, double>());
                _aoiBoundaries.Add(u.SerialNumber, new Dictionary<uint, List<PolySeg.PolySeg>>());
            }

            // With no project, polysegs are not extended to close gaps.
            double gapTolerance = 0;
            if (_project != null)
            {
                gapTolerance = TakeoffSettings.ProvideObject(_project).RegionBuilderGapTolerance;
            }
            foreach (UserSelection aoiCollection in _aoiCollections)
            {
                // A fresh builder for each selection keeps the pieces of one AOI out of the next.
                // Its tolerances match BuildAOIRegions, except that free ends are not kept.
                _regions = new RegionBuilder(true)
                {
                    LinearErrorTolerance = UsQuantity.FromInternal(1).InIn,
                    PolysegExtensionDistance = gapTolerance,
                    SaveFreeEnds = false,
                    MinimumAllowableArea = UsQuantity.FromInternal(17875000).InAcres
                };

                // Null when the selection yields no regions; that selection's maps then stay
                // empty.
                var aoiRegions = BuildAOIRegions(_project, aoiCollection);
                if (aoiRegions != null)
                {
                    List<PolySeg.PolySeg> aoiBoundaries = new List<PolySeg.PolySeg>();

                    _regions.Build();
                    // The overlay receives clones of the AOI polysegs and the project polysegs
                    // with their attributes still on them.
                    AddRegions(_regions, aoiRegions.Regions());
                    AddRegions(_regions, _projectRegions.Regions());

                    // Gathers every AOI outline with a nonzero id; these are the outlines the
                    // inside points are tested against.
                    BuildAoiParent(aoiBoundaries, aoiRegions.Regions());

                    Dictionary<Region, RegionInfo> regionInfos = new Dictionary<Region, RegionInfo>();

                    // Every region, nested ones included, must have an entry before marking,
                    // because MarkInsideAoi skips regions missing from the dictionary.
                    foreach (var region in _regions.Regions())
                    {
                        UpdateInsidePoints(region, regionInfos);
                    }

                    foreach (var region in _regions.Regions())
                    {
                        MarkInsideAoi(region, aoiCollection.SerialNumber, aoiBoundaries, regionInfos);
                    }

                    // Returns the dictionaries created at the top of Build, so CollectAoiAreas
                    // fills them in place.
                    var area = GetArea(aoiCollection.SerialNumber);
                    var bound = GetAreaBoundary(aoiCollection.SerialNumber);
                    if (area != null)
                    {
                        foreach (var region in _regions.Regions())
                        {
                            CollectAoiAreas(region, regionInfos, bound, area, _projectRegions);
                        }
                        _aoiAreas[aoiCollection.SerialNumber] = area;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, appends to the caller's list the flattened outline of each region and
        /// descendant whose id is nonzero, clearing each visited region's common-edge flag on the
        /// way. A null or empty collection adds nothing.
        /// </summary>
        internal static void BuildAoiParent(List<PolySeg.PolySeg> aoiBoundaries,
                                            ReadOnlyCollection<Region> regions)
        {
            if (regions == null || regions.Count < 1)
            {
                return;
            }

            PolySeg.PolySeg polySeg = null;

            foreach (var region in regions)
            {
                region.ClearCommonEdgeFlag();

                polySeg = region.FlattenedAreaPolyseg();
                if (polySeg != null)
                {
                    if (GetID(polySeg) != 0)
                    {
                        aoiBoundaries.Add(polySeg);
                    }
                }
                BuildAoiParent(aoiBoundaries, region.ChildRegions());
            }
        }

        /// <summary>
        /// Measures only regions whose area polyseg reports needsCheck, and adds a warning when the
        /// area is above the fixed threshold.
        /// </summary>
        private void CheckAreaWarning(Region region)
        {
            var polySeg = region.AreaPolyseg(out _, out var needsCheck);
            if (!needsCheck)
            {
                return;
            }

            polySeg.Area(out var area, out var point, out Side _);
            if (area > UsQuantity.FromInternal(1000))
            {
                WarningFlags.Add(new TakeoffSettings.TakeoffFlags(point, area));
            }
        }

        /// <summary>
        /// Clears earlier site results so repeated calls do not add up twice, then walks every
        /// project region recursively.
        /// </summary>
        public void BuildSite()
        {
            _regions = _projectRegions;

            _siteBoundaries.Clear();
            _siteAreas.Clear();

            foreach (var region in _projectRegions.Regions())
            {
                CollectSiteRegion(region);
            }
        }

        /// <summary>
        /// Example: two regions tagged 7 with flattened areas 120 and 30 give _siteAreas[7] = 150
        /// and two outlines under 7. Regions with id 0 add nothing, but their children are still
        /// visited.
        /// </summary>
        private void CollectSiteRegion(Region region)
        {
            CheckAreaWarning(region);

            if (_siteAreas == null)
            {
                return;
            }

            uint serialNo = GetID(region);
            if (serialNo != 0)
            {
                var polySeg = region.FlattenedAreaPolyseg();
                if (polySeg != null)
                {
                    if (_siteBoundaries.ContainsKey(serialNo) == false)
                    {
                        _siteBoundaries.Add(serialNo, new List<PolySeg.PolySeg>());
                    }

                    _siteBoundaries[serialNo].Add(polySeg);

                    AddToArea(_siteAreas, serialNo, region.FlattenedArea());
                }
            }

            foreach (var child in region.ChildRegions())
            {
                CollectSiteRegion(child);
            }
        }

        private void CollectAoiAreas(Region region,
                                     Dictionary<Region, RegionInfo> regionInfos,
                                     Dictionary<uint, List<PolySeg.PolySeg>> boundaries,
                                     Dictionary<uint, double> areas,
                                     RegionBuilder projectRegions)
        {
            CollectAoiArea(region, regionInfos, boundaries, areas, projectRegions);

            foreach (var child in region.ChildRegions())
            {
                CollectAoiAreas(child, regionInfos, boundaries, areas, projectRegions);
            }
        }

        /// <summary>
        /// Tests the inside point of each region and descendant against every AOI outline; a region
        /// with no entry is skipped, but its children are still visited.
        /// </summary>
        private void MarkInsideAoi(Region region,
                                   uint serialNo,
                                   List<PolySeg.PolySeg> aoiBoundaries,
                                   Dictionary<Region, RegionInfo> regionInfos)
        {
            if (regionInfos.ContainsKey(region))
            {
                var info = regionInfos[region];
                foreach (var polySeg in aoiBoundaries)
                {
                    info.CheckInsideAoi(polySeg);
                }

                regionInfos[region] = info;
            }

            foreach (var child in region.ChildRegions())
            {
                MarkInsideAoi(child, serialNo, aoiBoundaries, regionInfos);
            }
        }

        private void AddRegionPolysegs(RegionBuilder builder,
                                       ReadOnlyCollection<Region> regions)
        {
            PolySeg.PolySeg polyseg = null;

            foreach (var region in regions)
            {
                polyseg = region.AreaPolyseg();

                polyseg = (PolySeg.PolySeg)polyseg.Clone();

                polyseg.UserDefinedAttributes.Clear();

                builder.Add(polyseg);

                this.AddRegionPolysegs(builder, region.ChildRegions());
            }
        }

        /// <summary>
        /// Creates an entry or updates its point. RegionInfo is a reference type, so setting Inside
        /// after the write-back still changes the stored entry.
        /// </summary>
        private void UpdateInsidePoint(Region region,
                                       Dictionary<Region, RegionInfo> regionInfos)
        {
            var inside = region.InsidePoint();

            if (regionInfos.ContainsKey(region))
            {
                var value = regionInfos[region];

                regionInfos[region] = value;

                value.Inside = inside;
            }
            else
            {
                var value = new RegionInfo(region, inside);

                regionInfos.Add(region, value);
            }
        }

        private void UpdateInsidePoints(Region region,
                                        Dictionary<Region, RegionInfo> regionInfos)
        {
            this.UpdateInsidePoint(region, regionInfos);

            foreach (var child in region.ChildRegions())
            {
                UpdateInsidePoints(child, regionInfos);
            }
        }

        /// <summary>
        /// Runs the warning check on every overlay region. For a flagged one, it finds the deepest
        /// project region holding its inside point and counts its flattened area and outline there.
        /// Example: inside point in project region 12 and flattened area 40 means areas[12] grows
        /// by 40. A result of -1 (no region) or 0 is skipped.
        /// </summary>
        private void CollectAoiArea(Region region,
                                    Dictionary<Region, RegionInfo> regionInfos,
                                    Dictionary<uint, List<PolySeg.PolySeg>> boundaries,
                                    Dictionary<uint, double> areas,
                                    RegionBuilder projectRegions)
        {
            CheckAreaWarning(region);

            if (regionInfos.ContainsKey(region) == false)
            {
                return;
            }

            var value = regionInfos[region];
            if (value.InAOI)
            {
                var regionId = GetIDRegion(value.Inside, projectRegions.Regions());

                PolySeg.PolySeg totalTakeoffAreaBoundary = null;

                if (regionId > 0)
                {
                    totalTakeoffAreaBoundary = region.FlattenedAreaPolyseg();

                    if (totalTakeoffAreaBoundary != null)
                    {
                        if (boundaries != null)
                        {
                            if (boundaries.ContainsKey((uint)regionId) == false)
                            {
                                boundaries.Add((uint)regionId, new List<PolySeg.PolySeg>());
                            }

                            boundaries[(uint)regionId].Add(totalTakeoffAreaBoundary);
                        }
                        this.AddToArea(areas, (uint)regionId, region.FlattenedArea());
                    }
                }
            }
        }

        /// <summary>
        /// Id 0 is ignored. An existing entry adds any value, while a new entry is made only for a
        /// positive area. Example: adding (5, 0) to an empty map does nothing, then (5, 10) gives
        /// 10, then (5, -2) gives 8.
        /// </summary>
        private void AddToArea(Dictionary<uint, double> areas,
                               uint id,
                               double addedArea)
        {
            if (id != 0)
            {
                if (areas.ContainsKey(id))
                {
                    var area = areas[id] + addedArea;

                    areas[id] = area;
                }
                else
                {
                    if (addedArea > 0)
                    {
                        areas.Add(id, addedArea);
                    }
                }
            }
        }

        public List<Region> GetAOI(uint serialNo)
        {
            if (this._aoiRegions == null || this._aoiRegions.ContainsKey(serialNo) == false)
            {
                return null;
            }

            return this._aoiRegions[serialNo];
        }

        /// <summary>
        /// Serial number 0 means the site results, and an unknown serial gives null. The returned
        /// dictionary is the live one, not a copy.
        /// </summary>
        public Dictionary<uint, double> GetArea(uint serialNo)
        {
            if (serialNo == 0)
            {
                return this._siteAreas;
            }

            if (this._aoiAreas == null || this._aoiAreas.ContainsKey(serialNo) == false)
            {
                return null;
            }

            return this._aoiAreas[serialNo];
        }

        public Dictionary<uint, List<PolySeg.PolySeg>> GetAreaBoundary(uint serialNo)
        {
            if (serialNo == 0)
            {
                return this._siteBoundaries;
            }

            if (this._aoiBoundaries == null || this._aoiBoundaries.ContainsKey(serialNo) == false)
            {
                return null;
            }

            return this._aoiBoundaries[serialNo];
        }

        /// <summary>
        /// A null region gives 0, and so does a polyseg whose attribute count is anything but four.
        /// </summary>
        public static uint GetID(Region inRegion)
        {
            uint id = 0;

            if (inRegion == null)
            {
                return id;
            }

            var p = inRegion.AreaPolyseg();

            if (p.UserDefinedAttributes == null || p.UserDefinedAttributes.Count != 4)
            {
                return id;
            }

            id = (uint)p.UserDefinedAttributes[1]; //ID is always the second attribute.

            return id;
        }

        /// <summary>
        /// Adds up the Area of every nonzero-id AOI outline, nested outlines included; a null
        /// project or an empty selection gives 0.
        /// </summary>
        internal static double GetAOIArea(Project project,
                                          UserSelection aoiCollection)
        {
            double output = 0;

            foreach (var polySeg in GetAOIPolySegs(project, aoiCollection))
            {
                polySeg.Area(out var area, out _, out _);

                output += area;
            }

            return output;
        }

        /// <summary>
        /// Returns the id of the deepest region containing the point, counting edges as inside, in
        /// list order. Example: a point in region A (id 3) but outside its child B (id 8) gives 3,
        /// and a point inside B gives 8. Returns -1 when no region holds it; a holding region with
        /// id 0 returns 0.
        /// </summary>
        public static int GetIDRegion(Point3D pt,
                                 ReadOnlyCollection<Region> regionList)
        {
            if (regionList == null || regionList.Count < 1)
            {
                return -1;
            }

            foreach (var region in regionList)
            {
                var p = region.AreaPolyseg();

                if (p != null && p.PointInPolyseg(pt) != Brimeto.Vce.Geometry.PolySeg.PolySeg.PointInPolysegResults.Outside)
                {
                    //if there are no children return the id.
                    if (region.ChildRegions().Count < 1)
                    {
                        return (int)GetID(region);
                    }
                    else
                    {
                        //all regions are will be checked.
                        int id = GetIDRegion(pt, region.ChildRegions());

                        if (id > -1)
                        {
                            return id;
                        }
                        else
                        {
                            return (int)GetID(region);
                        }
                    }
                }

                //all regions are will be checked.
                int newID = GetIDRegion(pt, region.ChildRegions());
                if (newID > -1)
                {
                    return newID;
                }
            }

            return -1;
        }

        /// <summary>
        /// Tags each polyseg in the selection with id 100 through AddAreas, and returns null for a
        /// null selection or when no regions come out. Site improvements are then assigned down the
        /// tree, starting from parent id 0.
        /// </summary>
        public static RegionBuilder BuildAOIRegions(Project project,
                                                    UserSelection aoiCollection)
        {
            if (aoiCollection == null)
            {
                return null;
            }

            var ts = TakeoffSettings.ProvideObject(project);

            RegionBuilder rb = new RegionBuilder
            {
                LinearErrorTolerance = UsQuantity.FromInternal(1).InIn,
                PolysegExtensionDistance = ts.RegionBuilderGapTolerance,
                MinimumAllowableArea = UsQuantity.FromInternal(17875000).InAcres
            };

            Limits3D lim = new Limits3D();

            AddAreas(rb, aoiCollection, ref lim);

            if (rb.Regions().Count == 0)
            {
                return null;
            }

            rb.Build();

            // All top-level regions and their descendants share this list, so a location recorded
            // in one branch can be claimed in a later one.
            List<SiteImprovementLocation> locations = new List<SiteImprovementLocation>();

            foreach (var region in rb.Regions())
            {
                AssignSiteImprovements(project, region, 0, locations);
            }

            return rb;
        }

        /// <summary>
        /// The polyseg must not be null; its attributes are read at once.
        /// </summary>
        public static uint GetID(PolySeg.PolySeg ps)
        {
            if (ps.UserDefinedAttributes == null || ps.UserDefinedAttributes.Count != 4)
            {
                return 0;
            }

            return (uint)ps.UserDefinedAttributes[1]; //ID is always the second attribute.
        }

        /// <summary>
        /// Only regions with four attributes are processed, so their subtrees are skipped
        /// otherwise. An interior region above the area threshold adds a Remainder location at its
        /// area point. Locations lying in this region but not in or on any child can then set or
        /// confirm its id, and children recurse with the resulting id as their parent id.
        /// </summary>
        private static void AssignSiteImprovements(Project project,
                                                   Region region,
                                                   uint parentId,
                                                   List<SiteImprovementLocation> locations)
        {
            var polyseg = region.AreaPolyseg(out var isInterior);
            if (polyseg.UserDefinedAttributes != null && polyseg.UserDefinedAttributes.Count == 4)
            {
                var id = (uint)polyseg.UserDefinedAttributes[1];

                if (isInterior)
                {
                    polyseg.Area(out var area, out var areaPoint, out _);
                    if (area > UsQuantity.FromInternal(1000))
                    {
                        SiteImprovementLocation sil = new SiteImprovementLocation(areaPoint, 0, 0, SiteImprovementStatus.Remainder)
                        {
                            Area = area
                        };

                        locations.Add(sil);
                    }
                }

                // A region repeating its parent's nonzero id is reset to 0, so it can take a
                // material from a location below.
                if (id == parentId && id != 0)
                {
                    id = 0;
                    region.SetInteriorProperty(id);
                }

                var childRegions = region.ChildRegions();
                var count = childRegions.Count;

                // Child outlines are fetched once rather than for every location tested.
                PolySeg.PolySeg[] childRegionPolysegs = new PolySeg.PolySeg[count];

                for (int i = 0; i < count; i++)
                {
                    childRegionPolysegs[i] = childRegions[i].AreaPolyseg();
                }

                for (var j = 0; j < locations.Count; j++)
                {
                    var sil = locations[j];

                    if (sil.Serial != 0)
                    {
                        var point = sil.Point;
                        if (polyseg.PointInPolyseg(point) == PolySeg.PolySeg.PointInPolysegResults.Inside)
                        {
                            bool pointInChild = false;
                            bool pointInSibling = false;

                            // Stops at the first child that holds the point or has it on an edge.
                            for (var i = 0; i < count; i++)
                            {
                                var pptcs = childRegionPolysegs[i].PointInPolyseg(point);
                                if (pptcs == PolySeg.PolySeg.PointInPolysegResults.Inside)
                                {
                                    pointInChild = true;
                                    break;
                                }
                                else if (pptcs == PolySeg.PolySeg.PointInPolysegResults.InEdge)
                                {
                                    pointInSibling = true;
                                    break;
                                }
                            }

                            if (pointInChild == false)
                            {
                                if (pointInSibling == false)
                                {
                                    // An unassigned region takes the material of the first
                                    // Remainder location in it and marks that location New;
                                    // continue skips the reset below.
                                    if (id == 0 && sil.Status == SiteImprovementStatus.Remainder)
                                    {
                                        id = sil.Material;
                                        region.SetInteriorProperty(id);
                                        sil.Status = SiteImprovementStatus.New;
                                        locations[j] = sil;
                                        continue;
                                    }

                                    if (id == sil.Material && sil.Status == SiteImprovementStatus.Remainder)
                                    {
                                        sil.Status = SiteImprovementStatus.New;
                                        locations[j] = sil;
                                        continue;
                                    }

                                    // Any other location here, one already New or with a different
                                    // material, goes back to Remainder.
                                    sil.Status = SiteImprovementStatus.Remainder;
                                    locations[j] = sil;
                                }
                            }
                        }
                    }
                }

                for (int j = 0; j < count; j++)
                {
                    // Children receive this region's final id, so a child with the same id is
                    // reset by the check above.
                    AssignSiteImprovements(project, childRegions[j], id, locations);
                }
            }
        }

        /// <summary>
        /// Adds a clone of every region's polyseg, attributes kept, followed by its descendants,
        /// depth-first.
        /// </summary>
        public static void AddRegions(RegionBuilder inBuilder,
                                      ReadOnlyCollection<Region> inRegion)
        {
            PolySeg.PolySeg ps = null;

            foreach (var region in inRegion)
            {
                ps = region.AreaPolyseg();
                ps = (PolySeg.PolySeg)ps.Clone();
                inBuilder.Add(ps);
                AddRegions(inBuilder, region.ChildRegions());
            }
        }

        /// <summary>
        /// Looks the id up in the project concordance, and the first type that matches picks the
        /// name. baseName is the plain name. Example: material "Asphalt" on an improvement named
        /// "Lot A" returns "Asphalt (Lot A);" with baseName "Asphalt". A null project or id 0 gives
        /// empty strings.
        /// </summary>
        public static string GetName(Project project,
                                     uint id,
                                     out string baseName)
        {
            string returnItem = string.Empty;

            baseName = returnItem;

            if (project == null || id == 0)
            {
                return returnItem;
            }

            var s = project.Concordance.Lookup(id);

            if (s is MiscArea)
            {
                returnItem = ((MiscArea)s).Name;

                baseName = returnItem;
            }
            else if (s is TakeoffSiteImprovement)
            {
                ISiteImprovementMaterial sim = null;

                TakeoffSiteImprovement takeoffSiteImprovement = s as TakeoffSiteImprovement;

                // The material is looked up only for a positive MaterialProperties id.
                if (takeoffSiteImprovement.MaterialProperties > 0)
                {
                    sim = project.Concordance.Lookup(takeoffSiteImprovement.MaterialProperties) as ISiteImprovementMaterial;
                }

                if (sim != null && sim.Name.Length > 0)
                {
                    returnItem = sim.Name;
                    baseName = returnItem;
                }

                // With no material name, the improvement's own name is used for both outputs.
                if (returnItem.Length > 0)
                {
                    if (takeoffSiteImprovement.Name.Length > 0)
                    {
                        returnItem = returnItem + " (" + takeoffSiteImprovement.Name + ");";
                    }
                }
                else
                {
                    returnItem = takeoffSiteImprovement.Name;
                    baseName = returnItem;
                }
            }
            else if (s is TakeoffLayerMaterials)
            {
                TakeoffLayerMaterials tlm = s as TakeoffLayerMaterials;

                if (tlm != null)
                {
                    ISiteImprovementMaterial sim = tlm.SiteImprovement;
                    if (sim != null)
                    {
                        returnItem = sim.Name;
                        baseName = returnItem;
                    }
                }
            }
            else if (s is IMaterialProperties)
            {
                IMaterialProperties sim = s as IMaterialProperties;
                if (sim != null)
                {
                    returnItem = sim.Name;
                    baseName = returnItem;
                }
            }

            return returnItem;
        }

        /// <summary>
        /// Every item that implements IPolyseg and computes a polyseg grows limits by its bounding
        /// box and is added under the given id.
        /// </summary>
        public static void AddAreas(RegionBuilder rb,
                                    UserSelection inCollection,
                                    ref Limits3D limits,
                                    uint id = 100)
        {
            foreach (var sn in inCollection)
            {
                if (sn is IPolyseg aip && aip != null)
                {
                    var ps = aip.ComputePolySeg();
                    if (ps != null)
                    {
                        limits.ExpandToLimits(ps.BoundingBox);

                        AddArea(rb, ps, id);
                    }
                }
            }
        }

        /// <summary>
        /// Null polysegs and those with fewer than four nodes are ignored. Only the clone is
        /// changed: its attributes become the id followed by 0.
        /// </summary>
        public static void AddArea(RegionBuilder rb,
                                   PolySeg.PolySeg inPolyseg,
                                   uint id = 100)
        {
            if (inPolyseg == null || inPolyseg.NumberOfNodes < 4)
            {
                return;
            }

            PolySeg.PolySeg area = (PolySeg.PolySeg)inPolyseg.Clone();

            area.LinearArea(false, 8, out var area2, out var point, out var status);

            area.UserDefinedAttributes.Clear();

            if (status == Side.Clockwise)
            {
                area.UserDefinedAttributes.Add(id);
                area.UserDefinedAttributes.Add((uint)0);
            }
            else
            {
                area.UserDefinedAttributes.Add(id);
                area.UserDefinedAttributes.Add((uint)0);
            }

            rb.Add(area);
        }

        /// <summary>
        /// Adds polysegs with id 1, and also those whose parent shares their id or whose parent has
        /// id 0 or 1 while their own id is above 1. Example: parent 0 and child 5 is added, parent
        /// 3 and child 5 is not. Top-level regions with other ids are skipped, though their
        /// children are visited. Added outlines get AddArea's default id.
        /// </summary>
        public static void AddRemainderAOI(RegionBuilder rbIn,
                                           ReadOnlyCollection<Region> regionList)
        {
            if (regionList == null || regionList.Count < 1)
            {
                return;
            }

            foreach (var region in regionList)
            {
                var polySeg = region.AreaPolyseg();
                if (polySeg != null)
                {
                    uint id = GetID(polySeg);
                    switch (id)
                    {
                        case 1:
                            AddArea(rbIn, polySeg);
                            break;
                        default:
                            Region parent = region.Parent;
                            if (parent != null)
                            {
                                uint parentId = GetID(parent.AreaPolyseg());
                                if (id == parentId || (parentId == 0 && id > 1) || (parentId == 1 && id > 1))
                                {
                                    AddArea(rbIn, polySeg);
                                }
                            }

                            break;
                    }
                }

                AddRemainderAOI(rbIn, region.ChildRegions());
            }
        }

        /// <summary>
        /// Returns an empty list for a null project, a null selection or an empty selection;
        /// otherwise returns the selection's nonzero-id AOI outlines at every depth.
        /// </summary>
        internal static List<PolySeg.PolySeg> GetAOIPolySegs(Project project,
                                                             UserSelection aoiCollection)
        {
            var output = new List<PolySeg.PolySeg>();

            if (project == null || aoiCollection == null || aoiCollection.Count == 0)
            {
                return output;
            }

            var aoiRegions = BuildAOIRegions(project, aoiCollection);
            if (aoiRegions != null)
            {
                BuildAoiParent(output, aoiRegions.Regions());
            }

            return output;
        }
    }
}
