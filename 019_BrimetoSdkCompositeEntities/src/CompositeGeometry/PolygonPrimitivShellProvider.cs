/*
 * Builds one shell mesh, a vertex list plus a face list, from a tree of polygon regions. Each
 * outline vertex takes its elevation from the nearest sample point in 2D and is then scaled by the
 * exaggeration factor. The constructor walks the whole tree at once, and each sibling group's
 * nesting level parity and the view mode decide each face's sign and which reference elevation the
 * children are compared against. The shared vertexes and faces lists fill in visit order.
 * AddPrimitiveShellProviderToBag later copies them into a PrimitiveShell provider, and
 * HasValidData reports whether enough was collected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE.Primitives;
using Brimeto.Vce.Utils;
using Region = Brimeto.Vce.Geometry.Region.Region;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    public class PolygonPrimitivShellProvider
    {

        /// <summary>
        /// Tolerance used in ParseRegionsForDrape: a region matches its parent when the two average
        /// (already exaggerated) Z values differ by less than 0.1.
        /// </summary>
        private const double PRECISION = 0.1;//precision in meters

        private readonly double verticalExaggerationFactor;
        private readonly bool is3DView;
        private readonly List<Point3D> pointsWithElevation;
        private readonly List<Point3D> vertexes = new List<Point3D>();
        /// <summary>
        /// For each polygon, a signed vertex count followed by that many indices into vertexes; the
        /// sign records the orientation passed to AddVertexAndFacesToList.
        /// </summary>
        private readonly List<int> faces = new List<int>();

        public PolygonPrimitivShellProvider(IEnumerable<Region> regions, List<Point3D> pointsWithElevation, double verticalExaggerationFactor, bool is3DView)
        {
            this.pointsWithElevation = pointsWithElevation;
            this.verticalExaggerationFactor = verticalExaggerationFactor;
            this.is3DView = is3DView;
            // Called last because GetNodeToAdd reads pointsWithElevation, is3DView and the
            // exaggeration factor.
            this.ParseRegions(regions);
        }

        private void ParseRegions(IEnumerable<Region> regions, double defaultElevationForRegion = 0.0)
        {
            // An empty group ends recursion at leaf regions. Otherwise only the first region's
            // nesting level picks the branch for the whole sibling group.
            if (!regions.Any()) return;
            //Exclude the elevation comparison for Islands regions with odd nesting level we  it is already comparing the islands with lakes
            if (regions.Select(region => region.NestingLevel).Distinct().First() % 2 == 0)
            {
                // Even level: in a 3D view the sign comes from the elevation comparison, otherwise
                // every region gets a negative count.
                ParseRegionsCompareElevation(regions, defaultElevationForRegion);
            }
            else
            {
                // Odd level: positive counts, and each region's own average becomes its children's
                // reference.
                ParseRegionsWithoutComparing(regions);
            }
        }
        /// <summary>
        /// A true is3DView goes to ParseRegionsForDrape and a false one to ParseRegionsFor3D.
        /// </summary>
        private void ParseRegionsCompareElevation(IEnumerable<Region> regions, double defaultElevationForRegion)
        {
            //This is the only version of ParseRegions which can actually use the lastAvgElevation and needs its detailed logic

            if (is3DView)
                ParseRegionsForDrape(regions, defaultElevationForRegion);
            else
                ParseRegionsFor3D(regions);
        }

        private void ParseRegionsForDrape(IEnumerable<Region> regions, double lastAvgElevation)
        {
            // ToList materializes the results, so each region is snapped only once rather than
            // once per ForEach pass.
            var regionWithExtras = regions.Select(region =>
            {
                Point3D[] thisRegionVertices = RegionVertices(region);
                var thisAvgElevation = AvgElevation(thisRegionVertices);
                // Example: a parent average of 10 and a region average of 10.05 differ by 0.05,
                // which is below 0.1, so the region matches.
                var isElevationGuessable = (Math.Abs(thisAvgElevation - lastAvgElevation) < PRECISION);
                return (region, thisRegionVertices, isElevationGuessable);

            }).ToList();
            // First pass: matching regions are appended before any non-matching sibling, with
            // negative counts because the flag is passed as clockWise.
            regionWithExtras.ForEach(item => { if (item.isElevationGuessable) { AddVertexAndFacesToList(item.Item2, item.isElevationGuessable); } });
            // Second pass: non-matching regions get positive counts and pass their average to
            // their children. Children of matching regions get 0. Every region's children are
            // parsed, in list order.
            regionWithExtras.ForEach(item => { var newElevation = 0.0; if (!item.isElevationGuessable) { AddVertexAndFacesToList(item.Item2, item.isElevationGuessable); newElevation = AvgElevation(item.Item2); } ParseRegions(item.region.ChildRegions(), newElevation); });
        }

        private void ParseRegionsFor3D(IEnumerable<Region> regions)
        {
            regions.ForEach(ParseRegionForMarkingVertex);  // Get all the regions vertex
            // All sibling outlines are appended before any child, and children are parsed with the
            // default reference of 0.
            regions.ForEach(ParseRegionsForFaceShell); // Then get the respective faces
        }

        private void ParseRegionsWithoutComparing(IEnumerable<Region> regions)
        {
            // Depth-first: each region's children follow it before the next sibling is handled.
            regions.ForEach(ParseRegionsForSurroundingSurface);
        }

        private double AvgElevation(Point3D[] vertices)
        {
            // In a 2D view this is always 0, so comparisons run against 0.
            if (!is3DView || vertices.Length < 2)
            {
                return 0.0;
            }
            // Example: Z values 2, 4 and 6 average to 4.
            return vertices.Sum(point => point.Z) / vertices.Length;
        }

        //Returns true if the vertices have been added to the output list
        private bool AddVertexAndFacesToList(Point3D[] verticesList, bool clockWise)
        {
            int faceIndex;
            int faceCount;
            // Nothing is appended for fewer than two vertices. The false result makes
            // ParseRegionsForSurroundingSurface skip that region's children.
            if (verticesList.Length < 2)
                return false;
            // The new face indices continue after the vertices already stored.
            int startIndex = vertexes.Count;
            //Vertices
            vertexes.AddRange(verticesList);
            faceCount = verticesList.Length;
            if (!clockWise)//Counter clockwise(Solid)
                faceIndex = faceCount;
            else
                faceIndex = -1 * faceCount;
            faces.Add(faceIndex); //Face - count and Visibility + Clockwise|CounterClockwise
            // Example: with 5 stored vertices, adding 3 with clockWise false appends 3,5,6,7; with
            // true it appends -3,5,6,7.
            faces.AddRange(Enumerable.Range(startIndex, faceCount)); //Face - indexes from the Vertices
            return true;
        }

        private Point3D[] RegionVertices(Region region)
        {
            // Every node of the region's area polyseg is snapped and exaggerated in order.
            return region.AreaPolyseg().Nodes().Select(GetNodeToAdd).ToArray();
        }

        //Snaps to the closest vertex of the Polyline
        private double SnapToElevation(Point3D point)
        {
            if (!is3DView || pointsWithElevation is null || !pointsWithElevation.Any())
            {
                return 0.0;
            }

            double minDistance = double.MaxValue;
            Point3D nearestPoint = default;
            var mergeLock = new object();

            // Each partition tracks its own best point, so the loop body writes no shared state.
            Parallel.ForEach(pointsWithElevation, () => (minDistance: double.MaxValue, nearestPoint: default(Point3D)),
                (snapPoint, loopState, state) =>
                {
                    double distanceLocal = Point3D.Distance2D(ref point, ref snapPoint);
                    if (distanceLocal < state.minDistance)
                    {
                        state.minDistance = distanceLocal;
                        state.nearestPoint = snapPoint;
                    }

                    // Stop prevents new iterations once a near-exact match is found, but each
                    // partition's final merge still runs.
                    if (state.minDistance < 0.00001)
                        loopState.Stop();

                    return state;
                }, state =>
                {
                    // The lock serializes the partitions' merges into the shared minimum.
                    lock (mergeLock)
                    {
                        if (state.minDistance < minDistance)
                        {
                            minDistance = state.minDistance;
                            nearestPoint = state.nearestPoint;
                        }
                    }
                });

            // Reached when no distance compared smaller than MaxValue.
            if (minDistance >= double.MaxValue)
            {
                return 0.0;
            }

            // Only Z is taken; the node keeps its own X and Y.
            return nearestPoint.Z;
        }

        /// <summary>
        /// A single triangle passes: 3 vertices and 4 face entries.
        /// </summary>
        public bool HasValidData()
            => vertexes.Count > 2 && faces.Count > 2;

        public void AddPrimitiveShellProviderToBag(IBagControl bag, Color fillColor, byte opacity)
        {
            // These copies taken now are what every shell built by the provider shares.
            var vertexArray = vertexes.ToArray();
            var facesArray = faces.ToArray();

            // Each call builds a new PrimitiveShell over the same two arrays.
            IPrimitive primitiveShell()
            {
                return new PrimitiveShell
                {
                    Geometry = new PrimitiveShell.ShellGeometry
                    {
                        Vertices = vertexArray,
                        Faces = facesArray,
                        Color = fillColor,
                        Opacity = opacity
                    }
                };
            }

            // The provider is wrapped in a Node before being registered with the bag.
            bag.AddPrimitiveProvider(new Node<IPrimitiveProvider>(new PrimitiveProvider(() =>
            {
                return new[] { primitiveShell() };
            })));
        }

        private void ParseRegionForMarkingVertex(Region region)
        {
            var pointList = RegionVertices(region);
            // Negative count, and no recursion here; ParseRegionsFor3D handles children
            // separately.
            AddVertexAndFacesToList(pointList, true);
        }

        private void ParseRegionsForFaceShell(Region region)
        {
            // No elevation is passed, so the children are compared against 0.
            ParseRegions(region.ChildRegions());
        }

        // Get the basis regions elevation, uses compare lakes elevation
        private void ParseRegionsForSurroundingSurface(Region region)
        {
            var pointList = RegionVertices(region);
            if (AddVertexAndFacesToList(pointList, false))
            {
                //We have added new vertex implies, The new vertex are connected to the surface, hence we get new elevation.
                var lastAvgElevation = AvgElevation(pointList);
                ParseRegions(region.ChildRegions(), lastAvgElevation);
            }
        }

        private Point3D GetNodeToAdd(Node node)
        {
            var elevation = default(double);
            var point = node.Point;

            //Snap to the point, we need only 2D search here
            elevation = SnapToElevation(point);

            // Add the Elevation
            if (!double.IsNaN(elevation))
            {
                // A NaN result keeps the node's own Z.
                point.Z = elevation;
            }

            //Vertical exaggeration is applied here
            point.Z *= verticalExaggerationFactor;

            // Exaggeration applies either way. Example: a nearest sample Z of 12 with factor 1.5
            // gives 18, while a 2D view gives 0.
            return point;
        }
    }
}
