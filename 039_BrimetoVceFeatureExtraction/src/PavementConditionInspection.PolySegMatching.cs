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

	        var pointCloudDatabase = ScanningWorkflows.Provide(project);

	        var filteredClouds = new List<Cloud>();
	        var cloudIds = new List<FilteredCloudIds>();
	        var database = ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.Provide<Database>();
	        var pointCloudRegionContainer = ExposedPointCloudRegionContainer.GetInstance(project);

	        foreach (var polySeg in geometry)
	        {
		        var boundingBox = visibleCloud.BoundingBox;
		        var maximumHeight = boundingBox.Z + boundingBox.SizeZ;
		        var filter = CreateCloudFilterByFence(polySeg, maximumHeight);
		        var filterCloud = new Cloud(visibleCloud, filter, default(SdePointSource), out var excludedByFilterCloud, null, IntPtr.Zero);
		        visibleCloud.Dispose();
		        visibleCloud = excludedByFilterCloud;

		        // Check to see if there is any points left
		        if (filterCloud.PointCount == 0)
		        {
			        filterCloud.Dispose();
			        continue;
		        }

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

	        var mergedCloud = new Cloud(filteredClouds, null, IntPtr.Zero);

	        var newRegionId = database.AddCloudId(mergedCloud).Id;
	        if (newRegionId == Guid.Empty)
	        {
		        return null;
	        }

	        PointCloudUtils.ManageRegionsAfterProcess(project,
		        extractionTools.GetVisibleRegions().ToList(), cloudIds);

	        var newRegion = pointCloudRegionContainer.Add();
	        var originalCloudId = newRegion.ExternalObjectId;
	        newRegion.ExternalObjectId = newRegionId;
	        newRegion.Name = pointCloudRegionContainer.MakeUniqueRegionName(StringTable.PCI_ProjectExplorer_Region_Name + "_filter_section");

	        pointCloudDatabase.Integration.RemoveCloud(originalCloudId);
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

        private static bool AddPoint(PolySeg polySeg, Point3D point, bool atStart)
        {
	        if (!polySeg.FindClosestNode(point, out var node, false))
		        return false;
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

        private static bool Merge(PolySeg first, PolySeg second, bool atStart)
        {
	        var firstNode = atStart ? first.FirstNode.Point : first.LastNode.Point;
	        var firstNode1 = atStart ? second.FirstNode.Point : second.LastNode.Point;
	        bool flag1;
	        var point3D1 = new Point3D();
	        bool flag2;
	        var point3D2 = new Point3D();

	        flag2 = first.FindPointFromPoint(firstNode1, out point3D2, out var distance);
	        flag1 = second.FindPointFromPoint(firstNode, out point3D1, out distance);

	        if (!flag2 && !flag1)
	        {
		        Segment segment = null;
		        double parameter1 = 0.0, parameter2 = 0.0;
		        var flag = false;
		        flag2 = first.FindPointFromPoint(firstNode1, null, null, ref point3D2, ref segment, ref distance, ref parameter1, ref parameter2, ref flag, 0.001);
	        }

	        if (flag2 & flag1 && firstNode.Distance2D(point3D1) > firstNode1.Distance2D(point3D2))
	        {
		        return AddPoint(first, point3D2, atStart);
	        }
	        else if (flag2 & flag1)
	        {
		        return AddPoint(second, point3D1, atStart);
	        }
	        else if (flag2)
	        {
		        return AddPoint(first, point3D2, atStart);
	        }
	        else if (flag1)
	        {
		        return AddPoint(second, point3D1, atStart);
	        }

	        return false;
        }

        private static void OrientPolySeg(PolySeg polySeg, Vector2D direction)
        {
	        if (!(HorizontalDirectionNormalisedPolySeg(polySeg).DotProduct(direction) > 0.0))
		        polySeg.Reverse();
        }

        private static Vector2D HorizontalDirectionNormalisedPolySeg(PolySeg polySeg)
        {
	        var vector3D = polySeg.FirstNode.Point - polySeg.LastNode.Point;
	        var destination = new Vector2D(vector3D.X, vector3D.Y);
	        return destination.Normalize();
        }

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

        private static bool Match(PolySeg first, PolySeg second)
        {
	        var vector2D = HorizontalDirectionNormalisedPolySeg(first);
	        OrientPolySeg(second, vector2D);
	        if (!Merge(first, second, true))
		        return false;
	        return Merge(first, second, false);
        }

        private static double FindShortestMatchingPolyseg(PolySeg first, PolySeg second)
        {
	        var matchingPolyseg = FindMatchingPolyseg(first, second, true);
	        var matchingPolyseg1 = FindMatchingPolyseg(first, second, false);
	        return Math.Min(matchingPolyseg, matchingPolyseg1);
        }

        private static double FindMatchingPolyseg(PolySeg first, PolySeg second, bool atStart)
        {
	        var point = atStart ? first.FirstNode.Point : first.LastNode.Point;
	        var firstNode = atStart ? second.FirstNode.Point : second.LastNode.Point;
	        var num1 = 1E+16;
	        var num2 = 1E+16;
	        Point3D closest;
	        if (first.FindPointFromPoint(firstNode, out closest, out var distance))
	        {
		        num1 = firstNode.Distance2D(closest);
	        }

	        if (second.FindPointFromPoint(point, out var parameterizedPointResult, out distance))
	        {
		        num2 = point.Distance2D(parameterizedPointResult);
	        }

	        if (num1 == 1E+16 && num2 == 1E+16)
	        {
		        Segment segment = null;
		        double parameter1 = 0.0, parameter2 = 0.0;
		        var flag = false;
		        if (first.FindPointFromPoint(firstNode, null, null, ref closest, ref segment, ref distance, ref parameter1, ref parameter2, ref flag, 0.001))
		        {
			        num1 = firstNode.Distance2D(closest);
		        }
	        }

	        return Math.Min(num1, num2);
        }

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
	        var flag = false;

	        if (!reference.FindPointFromPoint(first.FirstNode.Point, null, null, ref point1, ref segment, ref parameter1, ref parameter2, ref parameter3, ref flag, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(first.LastNode.Point, null, null, ref point2, ref segment, ref parameter3, ref parameter2, ref parameter1, ref flag, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(second.FirstNode.Point, null, null, ref point3, ref segment, ref parameter1, ref parameter2, ref parameter3, ref flag, 1E-08))
	        {
		        return false;
	        }

	        if (!reference.FindPointFromPoint(second.LastNode.Point, null, null, ref point4, ref segment, ref parameter3, ref parameter2, ref parameter1, ref flag, 1E-08))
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
	        return xMinimum1 < xMaximum2 && xMaximum1 > xMinimum2 && yMinimum1 < yMaximum2 && yMaximum1 > yMinimum2;
        }

        private static bool IsLayerMostCenter(IEnumerable<PolySeg> layers, PolySeg polySeg, PolySeg trajectory)
        {
	        return layers.All(d => !IntervalsOverlap(polySeg, d, trajectory));
        }
    }
}
