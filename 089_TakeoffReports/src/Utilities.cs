/*
 * Reads and merges takeoff quantities for report generation: topsoil replacement and removal
 * depths, overexcavation depths and templates, site improvements, construction materials and
 * lump-sum cost text. Boundary polysegs come from the project's takeoff settings or overexcavation
 * settings, and their depths are read from snap-in user attributes under keys defined by
 * TopsoilSurface and OverExcavationSurface. Depth lookups first try the boundary whose name
 * matches exactly. If none matches, they can fall back to a merge over all boundaries, where a
 * depth survives only if every boundary agrees within GEMConstants.EPSILON_INCH and otherwise
 * becomes NaN. Throughout, NaN means "no value", and the arithmetic and text helpers at the end
 * carry that convention into report totals.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.Applications;
using Brimeto.Vce.Data.Construction.Takeoff;
using Brimeto.Vce.Geometry;
using System.IO;
using Brimeto.Vce.ReportEngine;
using System.Xml;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Construction;
using System.Windows.Forms;
using System.Linq;
using Brimeto.Vce.Core.DataAccessObjects.AdoNet;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Sdk.Coordinates;
using Brimeto.Vce.UI.ConstructionReports;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Takeoff.Reports
{
    public static partial class Utilities
    {
        #region Overexcavation
        /// <summary>
        /// Returns null when the takeoff settings' overexcavation objects are not a UserSelection.
        /// </summary>
        public static UserSelection OverexcavationSelection(Project project)
        {
            return TakeoffSettings.ProvideObject(project).OverExcavationObjects as UserSelection;
        }
	    /// <summary>
	    /// Whatever boundaries aoi and the overexcavation set hold, the value returned comes from
	    /// the private overload: the project's user selection named by
	    /// Strings.OverExcavation_SelectionSet_Name, created there if it does not yet exist.
	    /// </summary>
	    public static UserSelection ActiveOverexcavationSelection(Project project, UserSelection aoi)
	    {
		    UserSelection oes = OverexcavationSelection(project);
		    if (oes != null && oes.Count > 0)
		    {
			    var crossingPolysegs = new List<PolySeg>();
			    var insidePolysegs = new List<PolySeg>();
			    var edges = new List<PolySeg>();
			    foreach (var curAoi in aoi)
			    {
                    var aoiPolyseg = curAoi as IPolyseg;
                    if (aoiPolyseg != null)
				    {
					    var aoiP = aoiPolyseg.ComputePolySeg();
					    if (aoiP != null && aoiP.IsClosed)
					    {
						    var aoiInsnt = aoiP.Clone() as PolySeg;
						    Edge.SetLeftProperty(1u, aoiInsnt);
						    Edge.SetLeftProperty(2u, aoiInsnt);
						    edges.Add(aoiInsnt);
						    crossingPolysegs.Add(aoiInsnt);
					    }
				    }
			    }

			    foreach (var oe in oes)
			    {
                    var oePolyseg = oe as IPolyseg;
                    if (oePolyseg != null)
				    {
					    var oeP = oePolyseg.ComputePolySeg();
					    if (oeP != null && oeP.IsClosed)
					    {
						    bool crosses = false;
						    foreach (var crossing in crossingPolysegs)
						    {
							    if (crossing.MinMaxOverlap(oeP, false))
							    {
								    crosses = true;
								    break;
							    }
						    }
						    if (crosses)
						    {
							    Intersections intersections = new Intersections();
							    foreach (var crossing in crossingPolysegs)
							    {
								    if (crossing.Intersect(oeP, true, intersections))
								    {
									    if (intersections.Count > 0)
									    {
										    break;
									    }
								    }
							    }
							    if (intersections.Count < 1)
							    {
								    insidePolysegs.Add(oeP);
							    }
							    else
							    {
								    var oeInsnt = oeP.Clone() as PolySeg;
								    Edge.SetLeftProperty(3u, oeInsnt);
								    Edge.SetLeftProperty(4u, oeInsnt);
								    edges.Add(oeInsnt);
							    }
						    }
					    }
				    }
			    }

			    if (edges.Count > crossingPolysegs.Count)
			    {
				    RegionBuilder regionBuilder = new RegionBuilder(false);
				    foreach (var curEdge in edges)
				    {
					    regionBuilder.Add(curEdge);
				    }
				    regionBuilder.Build(EdgeMerging.edgeMergingDisabled);
				    List<Region> oRegions = new List<Region>();
				    foreach (var region in regionBuilder.Regions())
				    {
					    BuildPolyRegions(oRegions, region);
				    }

				    foreach (var polyRegion in oRegions)
				    {
					    insidePolysegs.Add(polyRegion.AreaPolyseg());
				    }
			    }
		    }

		    return ActiveOverexcavationSelection(project) as UserSelection;
	    }
	    /// <summary>
	    /// Finds the first UserSelection in the project's user-selection container whose name
	    /// equals the overexcavation set name, and creates one under that name if none exists. The
	    /// lookup and the possible creation run inside one method-level transaction, so a newly
	    /// added set forms a single undo step titled Strings.Title_Overexcavate.
	    /// </summary>
	    private static UserSelection ActiveOverexcavationSelection(Project project)
	    {
		    StaticSelectionCollection selectionContainer = null;
		    UserSelection userSelection = null;
		    string name = Strings.OverExcavation_SelectionSet_Name;
		    ITransactionManager manager = null;
		    UserSelection result = null;
		    selectionContainer = project.GetMemberContainer(MandatoryContainers.UserSelection) as StaticSelectionCollection;
		    // The explicit loop type casts every member, so this loop expects the container to
		    // hold only StaticSelection items; any other kind throws InvalidCastException.
		    foreach (StaticSelection curStaticSelection in selectionContainer)
		    {
			    if (curStaticSelection is UserSelection && curStaticSelection.Name == name)
			    {
				    userSelection = curStaticSelection as UserSelection;
				    break;
			    }
		    }

		    string undoString = Strings.Title_Overexcavate;
		    manager = project.TransactionManager;
		    // The begin and end marks are added even when the set already exists, so the
		    // transaction is committed without changes in that case.
		    manager.AddBeginMark(CommandGranularity.Method, undoString);
		    result = userSelection;
		    using (TransactMethodCall method = new TransactMethodCall(manager))
		    {
			    // The new member is created from the UserSelection type GUID and cast directly, so
			    // it is named before the commit records it.
			    if (userSelection == null)
			    {
				    result = (UserSelection)selectionContainer.Add(typeof(UserSelection).GUID);
				    result.Name = name;
			    }
			    method.Commit();
		    }
		    manager.AddEndMark(CommandGranularity.Method);
		    return result;
	    }
        /// <summary>
        /// Walks a region tree depth first and adds every region whose interior property is 0 to
        /// regions, parent before children. The Contains check keeps a region from being listed
        /// twice when the same instance is reached again.
        /// </summary>
        static private void BuildPolyRegions(List<Region> regions, Region region)
        {
            if (region.GetInteriorProperty() == 0)
            {
                if (!regions.Contains(region))
                {
                    regions.Add(region);
                }
            }
            foreach (Region child in region.ChildRegions())
            {
                BuildPolyRegions(regions, child);
            }
        }
        #endregion

        #region Topsoil Replacement
        /// <summary>
        /// Returns null when the takeoff settings' topsoil removal objects are not a UserSelection.
        /// </summary>
        public static UserSelection TopsoilRemovalSelection(Project project)
        {
            return TakeoffSettings.ProvideObject(project).TopsoilRemovalObjects as UserSelection;
        }
        /// <summary>
        /// Lazily filters the project's site improvements to those whose material key is non-zero
        /// and resolves in the concordance to a TopsoilLandscape. The item is yielded by each of
        /// the two following checks that passes: a non-zero topsoil material, or a depth adjustment
        /// method other than AdjustNoAdjustment. An item passing both checks is therefore yielded
        /// twice.
        /// </summary>
        public static IEnumerable<TakeoffSiteImprovement> TopsoilReplacements(Project project)
        {
            foreach (TakeoffSiteImprovement si in SiteImprovements(project))
            {
                if (si.MaterialProperties <= 0u)
                {
                    continue;
                }

                var topsoil = project.Concordance.Lookup(si.MaterialProperties) as TopsoilLandscape;
                if (topsoil == null)
                {
                    continue;
                }

                if (topsoil.TopsoilMaterial != 0u)
                {
                    yield return si;
                }

                if (si.DepthAdjustmentMethod != TopsoilLandscapeDepthAdjustmentMethod.AdjustNoAdjustment)
                {
                    yield return si;
                }
            }
        }

        /// <summary>
        /// Reads the three topsoil depths stored as user attributes on a boundary polyseg. Each
        /// depth starts as NaN and is replaced only when its key is present. The result is true if
        /// at least one key was found, even when the other two stay NaN.
        /// </summary>
        private static bool GetTopsoilReplacementDepths(IPolyseg polyseg, out double topsoilReplacementDepth, out double topsoilDepth, out double topsoilStripDepth)
        {
            bool found = false;
            topsoilReplacementDepth = topsoilDepth = topsoilStripDepth = double.NaN;
            #region Read Depths
            var snapin = polyseg as ISnapIn;
            // A polyseg that is not an ISnapIn has no attributes, so all three depths stay NaN and
            // the result is false.
            IDictionary<string, object> userAttributes = ((polyseg is ISnapIn)) ? snapin.UserAttributes() : null;
            if (userAttributes != null && userAttributes.Count > 0)
            {
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilReplacementDepthAttributeKey))
                {
                    // The stored value is unboxed as double, so an attribute saved under this key
                    // as any other type throws InvalidCastException.
                    topsoilReplacementDepth = (double)userAttributes[TopsoilSurface.TopsoilReplacementDepthAttributeKey];
                    found = true;
                }
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
                {
                    topsoilDepth = (double)userAttributes[TopsoilSurface.TopsoilDepthAttributeKey];
                    found = true;
                }
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilStripDepthAttributeKey))
                {
                    topsoilStripDepth = (double)userAttributes[TopsoilSurface.TopsoilStripDepthAttributeKey];
                    found = true;
                }
            }
            #endregion
            return found;
        }

        /// <summary>
        /// Retrieve topsoil replacement and topsoil existing ground removal depths for the closed polyseg defined 
        /// by the name boundaryName.  The default behavior is to perform a UBI-style merge of like values.
        /// </summary>
        /// <param name="project">
        /// Brimeto.Vce.Core.Components.Project
        /// The project
        /// </param>
        /// <param name="boundaryName">
        /// string
        /// The name of the boundary to match against the concordance.
        /// Not this comparison is case-sensitive and we recommend that the boundary be located using the name property 
        /// in a collection containing topsoil replacement or removal objects.
        /// </param>
        /// <param name="topsoilReplacementDepth">
        /// double
        /// The recalculated topsoil replacement/new landscape depth is written to this argument
        /// </param>
        /// <param name="topsoilDepth">
        /// double
        /// The recalculated topsoil/existing landscape depth is written to this argument
        /// </param>
        /// <param name="mergeTotals">
        /// bool  (Default is true)
        /// Set this bool to false to instruct this method to NOT perform a UBI-style merge.  This may result in 
        /// notations such as 'Multiple Designs/Day' in reports.
        /// 
        /// </param>
        /// <returns>
        /// bool
        /// True on success
        /// False on failure
        /// </returns>
        public static bool GetTopsoilReplacementDepths(
            Project project,
            string boundaryName,
            out double topsoilReplacementDepth,
            out double topsoilDepth,
            bool mergeTotals = true)
        {
            // Two sources are possible. If the takeoff settings or their TopsoilReplacementObjects
            // are null, depths come from topsoil site improvements. Otherwise they come from the
            // user attributes of the boundary polysegs in that selection.
            var vceTakeoffSettingsObject = TakeoffSettings.ProvideObject(project);
            ISelectionOfEntities topsoilReplacementSelectionOfEntities =
                vceTakeoffSettingsObject?.TopsoilReplacementObjects;

            if (topsoilReplacementSelectionOfEntities == null)
            {
                // Collects the candidates while searching for the name. The list is only used when
                // no candidate matches, and by then it holds every replacement site improvement.
                List<TakeoffSiteImprovement> candidates = new List<TakeoffSiteImprovement>();
                foreach (TakeoffSiteImprovement candidate in TopsoilReplacements(project))
                {
                    candidates.Add(candidate);
                    if (candidate.Name == boundaryName)
                    {
                        // The first name match wins and the method reports success even if
                        // GetSiteImprovementTopsoilDepth returned false and left topsoilDepth as
                        // NaN.
                        GetSiteImprovementTopsoilDepth(project, candidate, out topsoilReplacementDepth,
                            out topsoilDepth);
                        return true;
                    }
                }

                topsoilReplacementDepth = double.NaN;
                topsoilDepth = double.NaN;
                if (mergeTotals)
                {
                    // Merges across all candidates. The first seeds both depths without checking
                    // its result. Each later one that counts as topsoil clears a depth to NaN when
                    // it differs from the seed by more than EPSILON_INCH. For example, thicknesses
                    // 0.5, 0.5 and 0.75 give a replacement depth of NaN, while 0.5, 0.5 and 0.5
                    // keep 0.5.
                    int nthEntryFlag = 0;
                    foreach (TakeoffSiteImprovement candidate in candidates)
                    {
                        if (nthEntryFlag++ == 0)
                        {
                            GetSiteImprovementTopsoilDepth(project, candidate, out topsoilReplacementDepth,
                                out topsoilDepth);
                            continue;
                        }

                        double itemReturnDepth, itemExistingDepth;
                        if (GetSiteImprovementTopsoilDepth(project, candidate, out itemReturnDepth,
                            out itemExistingDepth))
                        {
                            // Any comparison with NaN is false, so a NaN item never clears a
                            // value, and once a depth is NaN it stays NaN for the rest of the
                            // loop.
                            if (Math.Abs(itemReturnDepth - topsoilReplacementDepth) > GEMConstants.EPSILON_INCH)
                            {
                                topsoilReplacementDepth = double.NaN;
                            }

                            if (Math.Abs(itemExistingDepth - topsoilDepth) > GEMConstants.EPSILON_INCH)
                            {
                                topsoilDepth = double.NaN;
                            }
                        }
                    }
                }

                // Success means at least one of the two merged depths is still a number. With
                // mergeTotals false and no name match, both are NaN and the result is false.
                if (double.IsNaN(topsoilReplacementDepth) == false || double.IsNaN(topsoilDepth) == false)
                {
                    return true;
                }

                return false;
            }

            // The private overload also yields a strip depth, which this public form discards.
            bool bResult = GetTopsoilReplacementDepths(
                boundaryName,
                topsoilReplacementSelectionOfEntities,
                out topsoilReplacementDepth,
                out topsoilDepth,
                out double dummy1,
                mergeTotals);
            return bResult;
        }

        /// <summary>
        /// Produces the replacement thickness and the topsoil depth for one site improvement and
        /// returns whether it counts as topsoil. Thickness starts as siteImprovement.Thickness. For
        /// topsoil items it is replaced, first by the TopThickness of an ISiteImprovementTopsoil
        /// found through the material's concordance key, or else by topDepth when the adjustment
        /// method is AdjustBothFromTopsoilSurfaceDepth.
        /// </summary>
        private static bool GetSiteImprovementTopsoilDepth(Project project, TakeoffSiteImprovement siteImprovement, out double thickness, out double topDepth)
        {
            thickness = siteImprovement.Thickness;
            // Check the replacement object
            siteImprovement.GetTopsoilInfo(out var isTopsoil, out var isExcavate, out var topsoilDepthAdjustmentMethod, out topDepth, out var skipMaterial);
            if (isTopsoil == true)
            {
                // Replace the thickness with a concordance lookup if necessary, otherwise use the depth captured in the Topsoil Surface (site improvement) feature
                if (project.Concordance.Lookup(siteImprovement.MaterialProperties) is ISiteImprovementTopsoil siteImprovementTopsoil)
                {
                    // Here topDepth keeps the value GetTopsoilInfo wrote.
                    thickness = siteImprovementTopsoil.TopThickness;
                    isTopsoil = true;
                }
                else if (topsoilDepthAdjustmentMethod == TopsoilLandscapeDepthAdjustmentMethod.AdjustBothFromTopsoilSurfaceDepth)
                {
                    // Under this adjustment method both outputs end up with the same value, the
                    // depth captured on the topsoil surface.
                    thickness = topDepth;
                    isTopsoil = true;
                }
                else
                {
                    // Neither source applies, so the item is reported as not topsoil. Thickness
                    // still holds siteImprovement.Thickness, but topDepth is NaN.
                    topDepth = double.NaN;
                    isTopsoil = false;
                }
            }
            else
            {
                // Non-topsoil items return false with topDepth NaN and thickness as captured from
                // the site improvement.
                topDepth = double.NaN;
            }

            return isTopsoil;
        }

        /// <summary>
        /// The locations list starts as null and is filled by
        /// LayerSurface.BuildSiteImprovementRegions through the ref argument.
        /// </summary>
        public static RegionBuilder GetTakeoffRegionBuilder(Project project, LayerSurfaceCategory layerSurfaceCategory, out List<SiteImprovementLocation> siteImprovementLocations)
        {
            siteImprovementLocations = null;
            return LayerSurface.BuildSiteImprovementRegions(project, layerSurfaceCategory, true, ref siteImprovementLocations);
        }

        /// <summary>
        /// Both builder overloads search the builder's top-level regions with the recursive
        /// overload below.
        /// </summary>
        public static Region FindSurroundingRegion(RegionBuilder regionBuilder, SiteImprovementLocation seedCoord)
        {
            return FindSurroundingRegion(regionBuilder.Regions(), seedCoord.Point);
        }

        public static Region FindSurroundingRegion(RegionBuilder regionBuilder, Point3D seedCoord)
        {
            return FindSurroundingRegion(regionBuilder.Regions(), seedCoord);
        }

        /// <summary>
        /// Depth-first search for the innermost region that contains seedCoord. At each level it
        /// takes the first region, in enumeration order, whose area polyseg holds the point
        /// strictly inside, then searches that region's children. A child match is returned in
        /// preference to its parent. Later siblings are never checked once one contains the point.
        /// Null means no region at this level contains it.
        /// </summary>
        public static Region FindSurroundingRegion(IEnumerable<Region> regions, Point3D seedCoord)
        {
            using (IEnumerator<Region> itt = regions.GetEnumerator())
            {
                while (itt.MoveNext())
                {
                    var matchingRegion = itt.Current;
                    // Only pipInterior counts, so a point lying exactly on a boundary does not
                    // select that region.
                    if (matchingRegion.AreaPolyseg().PointInPolyseg(seedCoord) != PointInPolyseg.pipInterior)
                    {
                        continue;
                    }

                    // When no child contains the point, the recursion returns null and the
                    // containing region itself is the answer.
                    Region subRegion = FindSurroundingRegion(matchingRegion.ChildRegions(), seedCoord);
                    return subRegion != null ? subRegion : matchingRegion;
                }
            }

            return null;
        }

        #endregion

        #region TopsoilExcavation
        /// <summary>
        /// Same lookup and merge as the private GetTopsoilReplacementDepths overload, but run over
        /// the takeoff settings' topsoil removal boundaries, and it also returns the strip depth. A
        /// null settings object or selection gives three NaN depths and false.
        /// </summary>
        public static bool GetTopsoilRemovalDepths(
            Project project,
            string boundaryName,
            out double topsoilReplacementDepth,
            out double topsoilDepth,
            out double topsoilStripDepth,
            bool mergeTotals = true)
        {
            var takeoff = TakeoffSettings.ProvideObject(project);
            ISelectionOfEntities sels = takeoff?.TopsoilRemovalObjects;
            return GetTopsoilReplacementDepths(boundaryName, sels, out topsoilReplacementDepth, out topsoilDepth, out topsoilStripDepth, mergeTotals);

        }

        /// <summary>
        /// Searches boundaryList for a polyseg that is also an IName with exactly boundaryName, and
        /// returns its attribute depths. A matching boundary with no depth attributes does not end
        /// the search, so a later boundary with the same name can still supply them. Failing any
        /// usable match, and when mergeTotals is set, every polyseg in the list is merged, not only
        /// those with the name.
        /// </summary>
        private static bool GetTopsoilReplacementDepths(string boundaryName, ISelectionOfEntities boundaryList, out double topsoilReplacementDepth, out double topsoilDepth, out double topsoilStripDepth, bool mergeTotals = true)
        {
            // A blank name or missing list is rejected before any boundary is read, and all three
            // depths come back as NaN.
            if (string.IsNullOrWhiteSpace(boundaryName) || (boundaryList == null))
            {
                topsoilReplacementDepth = double.NaN;
                topsoilDepth = double.NaN;
                topsoilStripDepth = double.NaN;
                return false;
            }
            foreach (var curBoundaryPolyseg in boundaryList)
            {
                var polyseg = curBoundaryPolyseg as IPolyseg;
                if (polyseg != null)
                {
                    var name = polyseg as IName;
                    if (name != null)
                    {
                        if (name.Name == boundaryName)
                        {
                            // The callee returns false only when none of the three keys exists, so
                            // the loop moves on to the next boundary in that case.
                            if (GetTopsoilReplacementDepths(curBoundaryPolyseg as IPolyseg, out topsoilReplacementDepth,
                                out topsoilDepth, out topsoilStripDepth))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            topsoilReplacementDepth = double.NaN;
            topsoilDepth = double.NaN;
            topsoilStripDepth = double.NaN;
            // Merges the depths of all polysegs, including unnamed ones. The first polyseg seeds
            // the three values whatever its result, and later ones with at least one attribute
            // clear a value that differs by more than EPSILON_INCH.
            if (mergeTotals)
            {
                int nthEntryFlag = 0;

                foreach (var curBoundaryPolyseg in boundaryList)
                {
                    if (curBoundaryPolyseg as IPolyseg == null)
                    {
                        continue;
                    }

                    // The counter is only advanced for polysegs, so non-polyseg members never
                    // become the seed.
                    if (nthEntryFlag++ == 0)
                    {
                        GetTopsoilReplacementDepths(curBoundaryPolyseg as IPolyseg, out topsoilReplacementDepth,
                            out topsoilDepth, out topsoilStripDepth);
                        continue;
                    }
                    double itemReturnDepth, itemExistingDepth, itemStripDepth;
                    // Only boundaries that carry at least one depth attribute take part in the
                    // comparison. Their missing depths are NaN, which never clears a value because
                    // comparisons with NaN are false.
                    if (GetTopsoilReplacementDepths(curBoundaryPolyseg as IPolyseg, out itemReturnDepth, out itemExistingDepth, out itemStripDepth))
                    {
                        if (Math.Abs(itemReturnDepth - topsoilReplacementDepth) > GEMConstants.EPSILON_INCH)
                        {
                            topsoilReplacementDepth = double.NaN;
                        }
                        if (Math.Abs(itemExistingDepth - topsoilDepth) > GEMConstants.EPSILON_INCH)
                        {
                            topsoilDepth = double.NaN;
                        }
                        if (Math.Abs(itemStripDepth - topsoilStripDepth) > GEMConstants.EPSILON_INCH)
                        {
                            topsoilStripDepth = double.NaN;
                        }
                    }
                }
            }

            // For example, if all boundaries agree on the strip depth but differ on the other two,
            // the result is true with only topsoilStripDepth set.
            if (double.IsNaN(topsoilReplacementDepth) == false || double.IsNaN(topsoilDepth) == false || double.IsNaN(topsoilStripDepth) == false)
            {
                return true;
            }

            return false;

        }

        public static UserSelection TopsoilReplacementSelection(Project project)
        {
            return TakeoffSettings.ProvideObject(project).TopsoilReplacementObjects as UserSelection;
        }
        #endregion
        #region Overexcavation
	    /// <summary>
	    /// Finds the overexcavation boundary named boundaryName in the takeoff settings and returns
	    /// its existing-ground and finish depths through
	    /// OverExcavationSurface.GetOverExcavationDepths. If no name matches and mergeTotals is
	    /// set, it merges the depths of every polyseg boundary the same way the topsoil lookups do.
	    /// </summary>
	    public static bool GetOverExcavationDepths(
            Project project,
            string boundaryName,
            out double overExcavationExistingDepth,
            out double overExcavationFinishDepth,
            bool mergeTotals = true)
        {
            if ((project == null) || string.IsNullOrWhiteSpace(boundaryName))
            {
                overExcavationExistingDepth = double.NaN;
                overExcavationFinishDepth = double.NaN;
                return false;
            }

            var takeoff = TakeoffSettings.ProvideObject(project);
            IOverExcavationTemplate overExcavationTemplate = null;
            overExcavationExistingDepth = double.NaN;
            overExcavationFinishDepth = double.NaN;
            foreach (var curBoundaryPolyseg in takeoff.OverExcavationObjects)
            {
                var polyseg = curBoundaryPolyseg as IPolyseg;
                if (polyseg != null)
                {
                    var name = polyseg as IName;
                    if (name != null)
                    {
                        if (name.Name == boundaryName)
                        {
                            // The depths start as NaN and are passed by ref, so any depth the
                            // callee does not write stays NaN.
                            OverExcavationSurface.GetOverExcavationDepths(project,
                                curBoundaryPolyseg as IPolyseg,
                                ref overExcavationExistingDepth,
                                ref overExcavationFinishDepth,
                                ref overExcavationTemplate);
                            // A name match reports success whatever depths the callee produced,
                            // including two NaNs.
                            return true;
                        }
                    }
                }
            }

            overExcavationExistingDepth = double.NaN;
            overExcavationFinishDepth = double.NaN;
            if (mergeTotals)
            {
                int nthEntryFlag = 0;
                // These item values are reused across iterations by ref. The template variable is
                // likewise shared by every call in this method.
                double itemExistingDepth = 0, itemFinishDepth = 0;

                foreach (var curBoundaryPolyseg in takeoff.OverExcavationObjects)
                {
                    if (curBoundaryPolyseg as IPolyseg == null)
                    {
                        continue;
                    }

                    // The first polyseg writes straight into the outputs and becomes the reference
                    // for the others.
                    if (nthEntryFlag++ == 0)
                    {
                        OverExcavationSurface.GetOverExcavationDepths(project,
                            curBoundaryPolyseg as IPolyseg,
                            ref overExcavationExistingDepth,
                            ref overExcavationFinishDepth,
                            ref overExcavationTemplate);
                        continue;
                    }

                    // Unlike the topsoil merge, every later polyseg is compared, because the
                    // callee gives no success flag.
                    OverExcavationSurface.GetOverExcavationDepths(project,
                        curBoundaryPolyseg as IPolyseg,
                        ref itemExistingDepth,
                        ref itemFinishDepth,
                        ref overExcavationTemplate);
                    // A difference above EPSILON_INCH clears the depth, and NaN never clears it
                    // because the comparison is false. For example, existing depths 2.0, 2.0 and
                    // 2.5 leave overExcavationExistingDepth as NaN.
                    if (Math.Abs(itemExistingDepth - overExcavationExistingDepth) > GEMConstants.EPSILON_INCH)
                    {
                        overExcavationExistingDepth = double.NaN;
                    }

                    if (Math.Abs(itemFinishDepth - overExcavationFinishDepth) > GEMConstants.EPSILON_INCH)
                    {
                        overExcavationFinishDepth = double.NaN;
                    }
                }
            }

            if (double.IsNaN(overExcavationExistingDepth) == false || double.IsNaN(overExcavationFinishDepth) == false)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Retrieve the Overexcavation Template for the closed polyseg defined by the name boundaryName.
        /// </summary>
        /// <param name="project">
        /// Brimeto.Vce.Core.Components.Project
        /// The project
        /// </param>
        /// <param name="boundaryName">
        /// string
        /// The name of the boundary to match against the concordance.
        /// Not this comparison is case-sensitive and we recommend that the boundary be located using the name property 
        /// in the overexcavation selection set for this project.
        /// </param>
        /// <param name="template">
        /// uint
        /// The region definition of the template is written to this argument
        /// </param>
        /// <returns>
        /// bool
        /// True on success
        /// False on failure
        /// </returns>
        public static bool GetOverExcavationTemplate(
            Project project,
            string boundaryName,
            out uint template)
        {
            // The template starts as 0, which every path here treats as "no template".
            template = 0;
            if (project == null || string.IsNullOrWhiteSpace(boundaryName))
            {
                return false;
            }

            // When an overexcavation settings collection exists, only the active settings'
            // boundaries are searched and the takeoff settings' objects are ignored.
            if (OverExcavationSettingsCollection.OverExcavationSettingsCollectionExists(project))
            {
                var overExcavationSettingsCollection = OverExcavationSettingsCollection.ProvideOverExcavationSettingsCollection(project, false);
                // A missing active settings entry ends the search with false.
                var overExcavationSettings = overExcavationSettingsCollection.FindSettings(overExcavationSettingsCollection.ActiveOverExcavationSurfaceSerial);
                if (overExcavationSettings == null)
                {
                    return false;
                }

                var oes = overExcavationSettings.OverExcavationObjects;
                if (oes != null)
                {
                    foreach (var curBoundaryPolyseg in oes.OfType<IPolyseg>())
                    {
                        if (curBoundaryPolyseg is IName name)
                        {
                            if (name.Name == boundaryName)
                            {
                                // A matching boundary decides the result from its own template
                                // attribute. If that attribute is missing, the method returns
                                // false and does not fall back to the settings' template.
                                return GetOverExcavationTemplate(curBoundaryPolyseg, out template);
                            }
                        }
                    }
                }

                // No boundary matched, so the active settings' own template is used, and success
                // means it is non-zero.
                template = overExcavationSettings.OverExcavationTemplate;
                return template > 0;
            }

            // Used only when no overexcavation settings collection exists. Here no default
            // template applies, so an unmatched name gives false.
            var polysegs = TakeoffSettings.ProvideObject(project).OverExcavationObjects;
            if (polysegs != null)
            {
                foreach (var curBoundaryPolyseg in polysegs.OfType<IPolyseg>())
                {
                    if (curBoundaryPolyseg is IName name)
                    {
                        if (name.Name == boundaryName)
                        {
                            return GetOverExcavationTemplate(curBoundaryPolyseg, out template);
                        }
                    }
                }
            }

            return false;
        }
	    /// <summary>
	    /// Reads the same three topsoil attributes as the private GetTopsoilReplacementDepths, but
	    /// without a found flag and with the outputs ordered as topsoil, strip, then replacement
	    /// depth. Each absent key leaves its value NaN.
	    /// </summary>
	    public static void GetTopsoilDepths(
            IPolyseg polyseg, 
            out double topSoilDepth, 
            out double topStripSoilDepth, 
            out double topReplacementSoilDepth)
        {
            topSoilDepth = topStripSoilDepth = topReplacementSoilDepth = double.NaN;

            #region Read Depths
            var snapin = polyseg as ISnapIn;
            IDictionary<string, object> userAttributes = ((polyseg is ISnapIn)) ? snapin.UserAttributes() : null;
            if (userAttributes != null && userAttributes.Count > 0)
            {
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
                {
                        topSoilDepth = (double)userAttributes[TopsoilSurface.TopsoilDepthAttributeKey];
                }
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilStripDepthAttributeKey))
                {
                    topStripSoilDepth = (double)userAttributes[TopsoilSurface.TopsoilStripDepthAttributeKey];
                }
                if (userAttributes.ContainsKey(TopsoilSurface.TopsoilReplacementDepthAttributeKey))
                {
                    topReplacementSoilDepth = (double)userAttributes[TopsoilSurface.TopsoilReplacementDepthAttributeKey];
                }
            }
            #endregion
        }

        /// <summary>
        /// Reads the existing-ground and finish depths stored on an overexcavation boundary. The
        /// result is true if either key exists, and an absent depth stays NaN.
        /// </summary>
        public static bool GetOverExcavationDepths(
            IPolyseg polyseg,
            out double overExcavationExistingDepth,
            out double overExcavationFinishDepth)
        {
            bool found = false;
            overExcavationExistingDepth = overExcavationFinishDepth = double.NaN;

            #region Read Depths
            var snapin = polyseg as ISnapIn;
            IDictionary<string, object> userAttributes = ((polyseg is ISnapIn)) ? snapin.UserAttributes() : null;
            if (userAttributes != null && userAttributes.Count > 0)
            {
                if (userAttributes.ContainsKey(OverExcavationSurface.OverExcavationExistingDepthAttributeKey))
                {
                    overExcavationExistingDepth = (double)userAttributes[OverExcavationSurface.OverExcavationExistingDepthAttributeKey];
                    found = true;
                }
                if (userAttributes.ContainsKey(OverExcavationSurface.OverExcavationFinishDepthAttributeKey))
                {
                    overExcavationFinishDepth = (double)userAttributes[OverExcavationSurface.OverExcavationFinishDepthAttributeKey];
                    found = true;
                }
            }
            #endregion

            return found;
        }

        /// <summary>
        /// The template is unboxed from the attribute as uint, so a value stored as another type
        /// throws InvalidCastException. An absent attribute or a stored 0 both give false.
        /// </summary>
        public static bool GetOverExcavationTemplate(
            IPolyseg polyseg,
            out uint overExcavationTemplate)
        {
            overExcavationTemplate = 0;

            #region Read Depths
            var snapin = polyseg as ISnapIn;
            IDictionary<string, object> userAttributes = ((polyseg is ISnapIn)) ? snapin.UserAttributes() : null;
            if (userAttributes != null && userAttributes.Count > 0)
            {
                if (userAttributes.ContainsKey(OverExcavationSurface.OverExcavationTemplateAttributeKey))
                {
                    overExcavationTemplate = (uint)userAttributes[OverExcavationSurface.OverExcavationTemplateAttributeKey];
                }
            }
            #endregion

            return overExcavationTemplate > 0;
        }
        #endregion
        #region Materials
        /// <summary>
        /// Returns the first construction material whose name equals materialName exactly, or null
        /// when none does.
        /// </summary>
        static public MaterialBase GetMaterialByName(Project project, string materialName)
        {
            IEnumerable<MaterialBase> conMaterials = ConstructionMaterials<MaterialBase>(project);
            foreach (var curMaterial in conMaterials)
            {
                if (curMaterial.Name == materialName)
                {
                    return curMaterial;
                }
            }

            return null;
        }
        /// <summary>
        /// As an iterator, none of these checks run until enumeration begins. The sequence is empty
        /// when the project is null, when it has no site improvement material collection, or when
        /// its site improvements container is not an IMemberManagement. Members of other types are
        /// skipped.
        /// </summary>
        public static IEnumerable<TakeoffSiteImprovement> SiteImprovements(Project project)
        {
            if (project == null || TakeoffSettings.ProvideSiteImprovementMaterialCollection(project) == null)
            {
                yield break;
            }

            IMemberManagement container = project.GetMemberContainer(MandatoryContainers.SiteImprovements) as IMemberManagement;

            if (container == null)
            {
                yield break;
            }

            foreach (var candidate in container)
            {
                var si = candidate as TakeoffSiteImprovement;
                if (si == null)
                {
                    continue;
                }
                yield return si;
            }
        }

	    /// <summary>
	    /// Unlike SiteImprovements, this builds the list right away and does not require the site
	    /// improvement material collection. A null project or a missing container gives an empty
	    /// list, never null.
	    /// </summary>
	    public static List<TakeoffSiteImprovement> SiteImprovementList(Project project)
	    {
		    List<TakeoffSiteImprovement> ret = new List<TakeoffSiteImprovement>();
		    if (project == null)
		    {
			    return ret;
		    }
		    IMemberManagement container = project.GetMemberContainer(MandatoryContainers.SiteImprovements);
		    if (container == null)
		    {
			    return ret;
		    }
		    foreach (var v in container)
		    {
			    if (v is TakeoffSiteImprovement)
			    {
				    ret.Add(v as TakeoffSiteImprovement);
			    }
		    }

		    return ret;
	    }
        /// <summary>
        /// Narrows SiteImprovements to the members that are also T, so it inherits the same
        /// empty-sequence cases.
        /// </summary>
        public static IEnumerable<T> SiteImprovements<T>(Project project)
        {
            foreach (var candidate in SiteImprovements(project))
            {
                if (candidate is T new_candidate)
                {
                    yield return new_candidate;
                }
            }
        }
        /// <summary>
        /// Lazily yields the members of the project's construction material collection that are of
        /// type T, in collection order.
        /// </summary>
        static public IEnumerable<T> ConstructionMaterials<T>(Project project)
        {
            ConstructionMaterialCollection materials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
            foreach (var v in materials)
            {
                if (v is T)
                {
                    yield return (T)v;
                }
            }
        }

        /// <summary>
        /// Picks the earthen material to use for topsoil removal. A non-zero material key in the
        /// takeoff settings that resolves to an EarthenMaterial wins. Otherwise the report
        /// settings' native material is used, and the result is null when settings is null.
        /// </summary>
        public static EarthenMaterial TopsoilRemovalMaterial(Project proj, TakeoffReportSettings settings)
        {
            EarthenMaterial earthenMaterial = null;
            var takeoffSettings = TakeoffSettings.ProvideObject(proj);
            // A key of 0 means no removal material is set, so the collection is not consulted.
            if (takeoffSettings.TopsoilRemovalMaterial > 0)
            {
                var coll = TakeoffSettings.ProvideConstructionMaterialCollection(proj);
                if (coll != null)
                {
                    if (coll.Contains(takeoffSettings.TopsoilRemovalMaterial))
                    {
                        earthenMaterial = coll[takeoffSettings.TopsoilRemovalMaterial] as EarthenMaterial;
                    }
                }
            }

            if (earthenMaterial == null)
            {
                // Also reached when the key resolves to a material that is not earthen, because
                // the as cast gives null.
                earthenMaterial = (settings != null) ? settings.NativeMaterial : null;
            }

            return earthenMaterial;
        }
        #endregion
        #region UTILITY

        /// <summary>
        /// Decides whether the cut and fill volumes of a takeoff report should be treated as
        /// unusable, with true meaning unusable. The checks run in a fixed order and the first
        /// decisive one wins. Some branches show modal message boxes, so a call can block until the
        /// user answers.
        /// </summary>
        public static bool ContainsBadVolumes(Project project, TakeoffReportSettings settings, string cleanedCommandCaption)
        {
            if (settings == null)
            {
                return true;
            }

            if (!settings.PrintVolumesSection)
            {
                return false;
            }

            if (settings.AreasOfInterest != null && settings.AreasOfInterest.Count > 0)
            {
                return false;
            }

            TakeoffSettings tos = TakeoffSettings.ProvideObject(project);
            if (tos == null)
            {
                return true;
            }

            // Design and existing surfaces share the same key here.
            if (tos.DesignSurface == tos.ExistingSurface)
            {
                return true; //cut and fill are identical - so zero by definition
            }

            WorldView wv = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            uint key = tos.DesignSurface;
            var design = wv?.Lookup(key) as Model3D;
            if (design == null)
            {
                // The design key does not resolve to a Model3D in the world view, or the world
                // view is missing, so the user is warned before the method returns true.
                MessageBox.Show(Strings.TakeoffReport_NoDesignSurfaceError,
                    cleanedCommandCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true; //no design surface - cut and fill volumes will be meaningless
            }
            // Boundaries registered for the design model's key are enough to accept the volumes
            // without asking.
            var modelBoundaries = ModelBoundaries.GetModelBoundaries(project, key, false);
            if (modelBoundaries != null && modelBoundaries.Count > 0)
            {
                return false; //boundaries defined - nothing to worry about
            }

            // A design model whose edge comes from breaklines is also accepted without a prompt.
            if (design.IsEdgeDefinedByBreaklines())
            {
                return false; //probably a good thing...large design surface
            }

            // With no boundaries and no breakline edge, the user decides: OK accepts the volumes
            // (false) and Cancel rejects them (true).
            var result = MessageBox.Show(Strings.TakeoffReport_NoBoundariesWarning, cleanedCommandCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                return false; //oh well - cut and fill will be garbage
            }

            return true;
        }

        /// <summary>
        /// Copies source into destination only when source is a number, so NaN never overwrites a
        /// value. For example, a destination of 3.0 stays 3.0 for a NaN source and becomes 4.5 for
        /// a source of 4.5.
        /// </summary>
        public static void ReplaceValue(double source, ref double destination)
        {
            if (!double.IsNaN(source))
            {
                destination = source;
            }
        }

	/// <summary>
	/// Writes the data set as indented UTF-8 XML behind a standalone declaration and a comment.
	/// Returns false when any exception occurs while writing.
	/// </summary>
	static public bool WriteRawQdsDataToXml(string fileName, IQuantitiesDataSet qds)
	{
		// The existing file is deleted outside the try, so an error from File.Delete reaches the
		// caller instead of producing false.
		if (File.Exists(fileName))
		{
			File.Delete(fileName);
		}

		try
		{
			// The data set is cast to the concrete QuantitiesDataSet for WriteXml, so another
			// IQuantitiesDataSet implementation fails the cast and the method returns false.
			XmlTextWriter xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.Indentation = 1;
			xmlWriter.WriteStartDocument(true);
			xmlWriter.WriteComment(Strings.XML_COMMENT);
			((QuantitiesDataSet) qds).WriteXml(xmlWriter);
			xmlWriter.Close();

			return true;
		}
		catch (Exception e)
		{
			return false;
		}
	}

	/// <summary>
	/// Uses the same file handling and XML header as WriteRawQdsDataToXml, but writes obj through
	/// WriteXmlInternal with a null third argument.
	/// </summary>
	static public bool WriteClassToXml(string fileName, object obj)
	{
		if (File.Exists(fileName))
		{
			File.Delete(fileName);
		}

		try
		{
			XmlTextWriter xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.Indentation = 1;
			xmlWriter.WriteStartDocument(true);
			xmlWriter.WriteComment(Strings.XML_COMMENT);
			WriteXmlInternal(xmlWriter, obj, null);
			xmlWriter.Close();

			return true;
		}
		catch (Exception e)
		{
			return false;
		}
	}

	/// <summary>
	/// Loads a QuantitiesDataSet from an XML file. A missing file, or any of the argument, access,
	/// directory, I/O or security exceptions caught below, gives null. Any other exception reaches
	/// the caller.
	/// </summary>
	public static QuantitiesDataSet LoadRawQdsDataFromXML(string fileName)
	{
		// The working directory is saved so the finally block can restore it on every exit path,
		// including a thrown exception.
		string wasFolder = Directory.GetCurrentDirectory();
		try
		{
			if (!File.Exists(fileName))
			{
				return null;
			}

			QuantitiesDataSet qds;
			try
			{
				qds = new QuantitiesDataSet();
				// ReadXml reads the file into the new data set, which is returned only after the
				// whole read succeeds.
				qds.ReadXml(fileName);
				return qds;
			}
			catch (ArgumentException ae)
			{
				return null;
			}
			catch (UnauthorizedAccessException uae)
			{
				return null;
			}
			catch (DirectoryNotFoundException dnfe)
			{
				return null;
			}
			catch (IOException ioe)
			{
				return null;
			}
			catch (System.Security.SecurityException se)
			{
				return null;
			}
		}
		finally
		{
			// Put back the working directory saved on entry, whatever happened above.
			Directory.SetCurrentDirectory(wasFolder);
		}
	}

    #endregion
        #region COSTS (lump sums)
     
        /// <summary>
        /// Gives both the numeric value and the display text for a cost. The number is measured
        /// when that is a number, or otherwise parsed from estimated. The text is built from
        /// estimated by splitting on '('. Fewer than three pieces show only the text before the
        /// first '('. Otherwise the first and third pieces are joined with "--". For example, "12.5
        /// (a) x (b) y" splits into "12.5 ", "a) x " and "b) y", giving "12.5 --b) y".
        /// </summary>
        static internal string Value(double measured, string estimated, out double returns)
        {
            // An empty or null estimate gives "--" and NaN even when measured holds a number.
            if (String.IsNullOrEmpty(estimated))
            {
                returns = double.NaN;
                return "--";
            }

            // A measured number takes precedence, so the estimate's number is only parsed when no
            // measurement exists.
            if (double.IsNaN(measured))
            {
                returns = Value(estimated);
            }
            else
            {
                returns = measured; 
            }

            if (double.IsNaN(returns))
            {
                return "--";
            }

            // This split uses only '(', unlike the parser below, which also splits on spaces.
            char[] cSplit = new char[1];
            cSplit[0] = '(';
            string[] sSplit = estimated.Split(cSplit);
            if (sSplit.Length < 3)
            {
                return sSplit[0];
            }
            return sSplit[0] + "--" + sSplit[2];//+1.875in outside vertical limits of cut slope.(EV)
        }
        /// <summary>
        /// Parses the leading number of a cost string by taking the text before the first '(' or
        /// space. For example, "350.00 (est)" gives 350.0, while "(est)" or " 350" give NaN because
        /// the first piece is empty.
        /// </summary>
        internal static double Value(string cost)
        {
            char[] cSplit = new char[2];
            cSplit[0] = '(';
            cSplit[1] = ' ';
            // A null cost throws here, because Split is called directly on it.
            string[] sSplit = cost.Split(cSplit);
            if (sSplit.Length < 1)
            {
                return double.NaN;
            }

            if (string.IsNullOrEmpty(sSplit[0])) 
            {
                return double.NaN;
            }
            else
            {
                double result;
                // TryParse uses the current culture, so the decimal separator depends on the
                // machine's regional settings. Text that does not parse gives NaN.
                if (double.TryParse(sSplit[0], out result))
                {
                    return result;
                }
                else
                {
                    return double.NaN;
                }
            }
        }

        /// <summary>
        /// Without the equal argument, returns left when both strings are equal and an empty string
        /// when they differ. For example, "Clay" and "Clay" give "Clay". When any non-null equal
        /// argument is passed, the result is always an empty string.
        /// </summary>
        internal static string AddCommon(string left, string right, bool? equal = null)
        {
            if (equal != null)
            {
                equal = left != right;
                return string.Empty;
            }
            else
            {
                if (left != right)
                {
                    return string.Empty;
                }

                return left;
            }
        }

        /// <summary>
        /// Adds two values with NaN treated as "no value", as an extension on double. For example,
        /// 2.0.Add(NaN) is 2.0, NaN.Add(3.0) is 3.0, and 2.0.Add(3.0) is 5.0.
        /// </summary>
        internal static double Add(this double left, double right, bool? equal = null)
        {
            if (equal != null)
            {
                equal = false;
            }

            // When both are NaN, right is returned, so the sum stays NaN.
            if (double.IsNaN(left))
            {
                return right;
            }
            if (double.IsNaN(right))
            {
                return left;
            }
            if (equal != null)
            {
                equal = true;
            }
            return left + right;
        }
#endregion
    }
}
