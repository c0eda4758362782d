/*
 * Splits a mobile mapping run's visible point cloud into per-fence sections and joins them into
 * one new region, and holds plane-geometry helpers that orient, compare, trim and overlap-test
 * PolySeg polylines. ComputeMultipleSuCloudRegion runs the point cloud side; the static helpers
 * work only on PolySeg geometry. Match orients the second line to the first and then calls Merge
 * at each end, and Merge calls AddPoint to cut a line at a projected point. FindMatchingPolyseg,
 * AreMatching and IntervalsOverlap judge how close or overlapping two lines are, and
 * IsLayerMostCenter builds on IntervalsOverlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Line = Brimeto.Vce.Geometry.PolySeg.Node.Line;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning.Filtering;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class PavementConditionInspection : IDisposable
    {
        /// <summary>
        /// Builds one region from the points inside the given fences and returns it, or returns
        /// null when there is no visible cloud, no fence holds any point, or the merged cloud gets
        /// an empty id.
        /// </summary>
        public IExposedPointCloudRegion ComputeMultipleSuCloudRegion(
	        Brimeto.Sdk.UI.IClientSupport clientSupport,
	        List<PolySeg> geometry,
	        MobileMappingRun2 selectedRun)
        {
	        var visibleCloud = extractionTools.GetSelectedRunVisibleCloud(clientSupport, selectedRun);
	        if (visibleCloud == null)
	        {
		        return null;
	        }

	        // The same scanning provider gives both the database that registers the new cloud ids
	        // and the integration that later removes clouds.
	        var pointCloudDatabase = ScanningWorkflows.Provide(project);

	        var filteredClouds = new List<Cloud>();
	        var cloudIds = new List<FilteredCloudIds>();
	        var database = ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.Provide<Database>();
	        var pointCloudRegionContainer = ExposedPointCloudRegionContainer.GetInstance(project);

	        foreach (var polySeg in geometry)
	        {
		        // The fence filter is made as tall as the top of the remaining cloud's bounding
		        // box.
		        var boundingBox = visibleCloud.BoundingBox;
		        var maximumHeight = boundingBox.Z + boundingBox.SizeZ;
		        var filter = CreateCloudFilterByFence(polySeg, maximumHeight);
		        // The cloud is split into points inside this fence and the rest, and the rest
		        // becomes the input for the next fence. A point is therefore taken only by the
		        // first fence that holds it, and fences later in the list never see it.
		        var filterCloud = new Cloud(visibleCloud, filter, default(SdePointSource), out var excludedByFilterCloud, null, IntPtr.Zero);
		        visibleCloud.Dispose();
		        visibleCloud = excludedByFilterCloud;

		        // Check to see if there is any points left
		        if (filterCloud.PointCount == 0)
		        {
			        filterCloud.Dispose();
			        continue;
		        }

		        // Both halves of each non-empty split get database ids, so region management can
		        // follow which points each fence took and which it left.
		        var cloudIdSet = new FilteredCloudIds
		        {
			        ExcludedByFilterCloudId = database.AddCloudId(excludedByFilterCloud).Id,
			        IncludedByFilterCloudId = database.AddCloudId(filterCloud).Id,
		        };
		        cloudIds.Add(cloudIdSet);
		        filteredClouds.Add(filterCloud);
	        }

	        if (!filteredClouds.Any())
	        {
		        return null;
	        }

	        // All non-empty fence sections are merged into the single cloud that backs the
	        // returned region.
	        var mergedCloud = new Cloud(filteredClouds, null, IntPtr.Zero);

	        var newRegionId = database.AddCloudId(mergedCloud).Id;
	        if (newRegionId == Guid.Empty)
	        {
		        return null;
	        }

	        PointCloudUtils.ManageRegionsAfterProcess(project,
		        extractionTools.GetVisibleRegions().ToList(), cloudIds);

	        // The newly added region first points at a default cloud. Its id is saved here so that
	        // cloud can be removed once the region has been switched to the merged cloud.
	        var newRegion = pointCloudRegionContainer.Add();
	        var originalCloudId = newRegion.ExternalObjectId;
	        newRegion.ExternalObjectId = newRegionId;
	        newRegion.Name = pointCloudRegionContainer.MakeUniqueRegionName(StringTable.PCI_ProjectExplorer_Region_Name + "_filter_section");

	        pointCloudDatabase.Integration.RemoveCloud(originalCloudId);
	        // The intermediate excluded clouds are removed after ManageRegionsAfterProcess, which
	        // takes their ids as input.
	        foreach(var cloudId in cloudIds)
	        {
		        pointCloudDatabase.Integration.RemoveCloud(cloudId.ExcludedByFilterCloudId);
	        }
	        foreach(var cloud in filteredClouds)
	        {
		        cloud.Dispose();
	        }
	        visibleCloud.Dispose();

	        return newRegion;
        }

        /// <summary>
        /// Inserts point next to its closest node and then removes every node on one side of it.
        /// With atStart the new node becomes the first node, otherwise the last. Returns false only
        /// when no closest node is found.
        /// </summary>
        private static bool AddPoint(PolySeg polySeg, Point3D point, bool atStart)
        {
	        if (!polySeg.FindClosestNode(point, out var node, false))
		        return false;
	        // A first node has no previous segment, so the point is inserted at the node itself.
	        // Otherwise the previous segment's plan direction is compared with the direction from
	        // the node to the point. For example, a segment along (1,0) and an offset of (2,1)
	        // give a positive dot product, so the point is inserted at the node and not at its
	        // predecessor.
	        var bpair = true;
	        if (node.Previous != null)
	        {
		        var vector = node.Point - node.Previous.Point;
		        var toPoint = point - node.Point;
		        var vector2D1 = new Vector2D(vector.X, vector.Y);
		        var vector2D2 = vector2D1.Normalize();
		        var toPoint2D = new Vector2D(toPoint.X, toPoint.Y);
		        var toPointNormalized = toPoint2D.Normalize();
		        bpair = (vector2D2.DotProduct(toPointNormalized) > 0.0);
	        }

	        Line line;
	        if (bpair)
	        {
		        line = new Line(point);
		        polySeg.Insert(node, line);
	        }
	        else
	        {
		        line = new Line(point);
		        polySeg.Insert(node.Previous, line);
	        }

	        if(atStart)
	        {
		        while(line.Previous != null)
		        {
			        polySeg.UnlinkNode(line.Previous);
		        }
	        }
	        else
	        {
		        while(line.Next != null)
		        {
			        polySeg.UnlinkNode(line.Next);
		        }
	        }

	        return true;
        }

        /// <summary>
        /// Trims the two lines at one shared end (starts when atStart is set, otherwise ends) by
        /// cutting one of them at the projection of the other's end point. Returns false when
        /// neither end projects onto the other line.
        /// </summary>
        private static bool Merge(PolySeg first, PolySeg second, bool atStart)
        {
	        var firstEnd = atStart ? first.FirstNode.Point : first.LastNode.Point;
	        var secondEnd = atStart ? second.FirstNode.Point : second.LastNode.Point;
	        bool foundOnSecond;
	        var pointOnSecond = new Point3D();
	        bool foundOnFirst;
	        var pointOnFirst = new Point3D();

	        foundOnFirst = first.FindPointFromPoint(secondEnd, out pointOnFirst, out var distance);
	        foundOnSecond = second.FindPointFromPoint(firstEnd, out pointOnSecond, out distance);

	        // If neither plain projection succeeds, the projection of the second end onto the
	        // first is retried with the overload that takes a 0.001 tolerance.
	        if (!foundOnFirst && !foundOnSecond)
	        {
		        Segment segment = null;
		        double parameter1 = 0.0, parameter2 = 0.0;
		        var offTheEnd = false;
		        foundOnFirst = first.FindPointFromPoint(secondEnd, null, null, ref pointOnFirst, ref segment, ref distance, ref parameter1, ref parameter2, ref offTheEnd, 0.001);
	        }

	        // When both projections exist, the plan gaps are compared. For example, if the first
	        // end lies 3 from the second line and the second end lies 1 from the first line, then
	        // 3 > 1 and the first line is cut.
	        if (foundOnFirst & foundOnSecond && firstEnd.Distance2D(pointOnSecond) > secondEnd.Distance2D(pointOnFirst))
	        {
		        return AddPoint(first, pointOnFirst, atStart);
	        }
	        else if (foundOnFirst & foundOnSecond)
	        {
		        return AddPoint(second, pointOnSecond, atStart);
	        }
	        else if (foundOnFirst)
	        {
		        return AddPoint(first, pointOnFirst, atStart);
	        }
	        else if (foundOnSecond)
	        {
		        return AddPoint(second, pointOnSecond, atStart);
	        }

	        return false;
        }

        /// <summary>
        /// Reverses the line unless its own direction has a strictly positive dot product with
        /// direction, so a perpendicular line is reversed too.
        /// </summary>
        private static void OrientPolySeg(PolySeg polySeg, Vector2D direction)
        {
	        if (!(HorizontalDirectionNormalisedPolySeg(polySeg).DotProduct(direction) > 0.0))
		        polySeg.Reverse();
        }

        /// <summary>
        /// The direction runs from the last node to the first, in the XY plane only, so height
        /// differences never affect orientation.
        /// </summary>
        private static Vector2D HorizontalDirectionNormalisedPolySeg(PolySeg polySeg)
        {
	        var vector3D = polySeg.FirstNode.Point - polySeg.LastNode.Point;
	        var destination = new Vector2D(vector3D.X, vector3D.Y);
	        return destination.Normalize();
        }

        /// <summary>
        /// Turns every line to face the same way as the first one, which keeps its own orientation
        /// because its dot product with itself is positive. The sequence is enumerated several
        /// times, so it must give the same items each time.
        /// </summary>
        private static void OrientPolysegs(IEnumerable<PolySeg> polySegs)
        {
	        if (!polySegs.Any())
		        return;
	        var vector2D = HorizontalDirectionNormalisedPolySeg(polySegs.First());
	        using (var enumerator = polySegs.GetEnumerator())
	        {
		        while (enumerator.MoveNext())
		        {
		            OrientPolySeg(enumerator.Current, vector2D);
		        }
	        }
        }

        /// <summary>
        /// The start ends are merged before the end ends, and the ends are tried only when the
        /// start merge succeeded.
        /// </summary>
        private static bool Match(PolySeg first, PolySeg second)
        {
	        var vector2D = HorizontalDirectionNormalisedPolySeg(first);
	        OrientPolySeg(second, vector2D);
	        if (!Merge(first, second, true))
		        return false;
	        return Merge(first, second, false);
        }

        /// <summary>
        /// Gives the smaller of the start gap and the end gap, so a line pair counts as close when
        /// either end lines up.
        /// </summary>
        private static double FindShortestMatchingPolyseg(PolySeg first, PolySeg second)
        {
	        var matchingPolyseg = FindMatchingPolyseg(first, second, true);
	        var matchingPolyseg1 = FindMatchingPolyseg(first, second, false);
	        return Math.Min(matchingPolyseg, matchingPolyseg1);
        }

        /// <summary>
        /// Uses 1E+16 to mean no projection was found, so it returns that value when neither end
        /// projects even with the 0.001 tolerance fallback. Gaps are measured in plan with
        /// Distance2D, and the distance output from the search is not used.
        /// </summary>
        private static double FindMatchingPolyseg(PolySeg first, PolySeg second, bool atStart)
        {
	        var firstEnd = atStart ? first.FirstNode.Point : first.LastNode.Point;
	        var secondEnd = atStart ? second.FirstNode.Point : second.LastNode.Point;
	        var secondEndToFirst = 1E+16;
	        var firstEndToSecond = 1E+16;
	        Point3D closest;
	        if (first.FindPointFromPoint(secondEnd, out closest, out var distance))
	        {
		        secondEndToFirst = secondEnd.Distance2D(closest);
	        }

	        if (second.FindPointFromPoint(firstEnd, out var parameterizedPointResult, out distance))
	        {
		        firstEndToSecond = firstEnd.Distance2D(parameterizedPointResult);
	        }

	        if (secondEndToFirst == 1E+16 && firstEndToSecond == 1E+16)
	        {
		        Segment segment = null;
		        double parameter1 = 0.0, parameter2 = 0.0;
		        var offTheEnd = false;
		        if (first.FindPointFromPoint(secondEnd, null, null, ref closest, ref segment, ref distance, ref parameter1, ref parameter2, ref offTheEnd, 0.001))
		        {
			        secondEndToFirst = secondEnd.Distance2D(closest);
		        }
	        }

	        return Math.Min(secondEndToFirst, firstEndToSecond);
        }

        /// <summary>
        /// Returns true as soon as any one of the four end points projects onto the other line. The
        /// second line is checked first.
        /// </summary>
        private static bool AreMatching(PolySeg first, PolySeg second)
        {
	        if (second.FindPointFromPoint(first.FirstNode.Point, out _, out _) || second.FindPointFromPoint(first.LastNode.Point, out _, out _))
	        {
		        return true;
	        }

	        if (first.FindPointFromPoint(second.FirstNode.Point, out _, out _) || first.FindPointFromPoint(second.LastNode.Point, out _, out _))
	        {
		        return true;
	        }

	        return false;
        }

        /// <summary>
        /// Projects both lines' end points onto reference with a 1E-08 tolerance and tests whether
        /// the plan bounding boxes of the two projected spans overlap. A null reference counts as
        /// overlap, and any failed projection counts as no overlap.
        /// </summary>
        private static bool IntervalsOverlap(PolySeg first, PolySeg second, PolySeg reference)
        {
	        if (reference == null)
	        {
		        return true;
	        }

	        var point1 = default(Point3D);
	        var point2 = default(Point3D);
	        var point3 = default(Point3D);
	        var point4 = default(Point3D);
	        Segment segment = null;
	        double parameter1 = 0.0, parameter2 = 0.0, parameter3 = 0.0;
	        var offTheEnd = false;

	        if (!reference.FindPointFromPoint(first.FirstNode.Point, null, null, ref point1, ref segment, ref parameter1, ref parameter2, ref parameter3, ref offTheEnd, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(first.LastNode.Point, null, null, ref point2, ref segment, ref parameter3, ref parameter2, ref parameter1, ref offTheEnd, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(second.FirstNode.Point, null, null, ref point3, ref segment, ref parameter1, ref parameter2, ref parameter3, ref offTheEnd, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(second.LastNode.Point, null, null, ref point4, ref segment, ref parameter3, ref parameter2, ref parameter1, ref offTheEnd, 1E-08))
	        {
		        return false;
	        }

	        var xMinimum1 = Math.Min(point1.X, point2.X);
	        var xMaximum1 = Math.Max(point1.X, point2.X);
	        var yMinimum1 = Math.Min(point1.Y, point2.Y);
	        var yMaximum1 = Math.Max(point1.Y, point2.Y);
	        var xMinimum2 = Math.Min(point3.X, point4.X);
	        var xMaximum2 = Math.Max(point3.X, point4.X);
	        var yMinimum2 = Math.Min(point3.Y, point4.Y);
	        var yMaximum2 = Math.Max(point3.Y, point4.Y);
	        // The strict comparisons make boxes that only touch count as not overlapping. For
	        // example, X ranges 0..5 and 5..8 fail the test because 5 > 5 is false.
	        return xMinimum1 < xMaximum2 && xMaximum1 > xMinimum2 && yMinimum1 < yMaximum2 && yMaximum1 > yMinimum2;
        }

        /// <summary>
        /// True when polySeg overlaps none of the layers along the trajectory, and true for an
        /// empty layers list. A null trajectory makes every layer count as overlapping, so any
        /// non-empty list gives false.
        /// </summary>
        private static bool IsLayerMostCenter(IEnumerable<PolySeg> layers, PolySeg polySeg, PolySeg trajectory)
        {
	        return layers.All(d => !IntervalsOverlap(polySeg, d, trajectory));
        }
    }
}
