/*
 * Groups a triangulated surface into areas of connected triangles and builds an outline and holes
 * for each area. AnalyzeTriangles walks the edge-to-triangle map IndexLists and links triangles
 * that share an edge and the same IsSlope flag through CheckForSlopes, NewAreaIndex, SetAreaIndex
 * and MergeAreaIndex. ExcludeSmallAreaDatas merges hole-free entries of Ta whose triangles total
 * less than 64.0 in area into an adjacent entry. SetupBoundaryVertices chains each area's boundary
 * edges into vertex loops, keeping the loop with the largest enclosed area as the outline and the
 * others as holes. Each pass moves the shared progress bar from 0 to 30.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.UI.BaseCommands;

using ProgressBar = Brimeto.Vce.Interfaces.ProgressBar;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        internal partial class TriangleProcessor
        {
            /// <summary>
            /// Works edge by edge: the first triangle on an edge keeps the area CheckForSlopes
            /// finds for it, or gets a new one. Each further triangle on that edge joins that area,
            /// has its own area merged with it, or gets a separate area when its IsSlope flag
            /// differs.
            /// </summary>
            private bool AnalyzeTriangles()
            {
                ProgressBar.CYRAREX_ProgressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_AnalyzingTriangles;
                int processed = 0;
                int sinceUpdate = 0;
                int total = this.IndexLists.Count;
                int updateInterval = total / 30;
                ProgressBar.CYRAREX_ProgressBar.SetProgress(0);
                foreach (LineKey edge in this.IndexLists.Keys)
                {
                    // Progress is updated about 30 times per pass. For example, 300 edges give
                    // updateInterval = 10, so an update follows every 11 edges. With fewer than 30 edges,
                    // updateInterval is 0 and an update follows every second edge.
                    if (sinceUpdate++ > updateInterval)
                    {
                        processed += sinceUpdate;
                        // total cannot be zero here, because the loop body only runs when there is
                        // at least one key.
                        ProgressBar.CYRAREX_ProgressBar.SetProgress(30 * processed / total);
                        sinceUpdate = 0;
                    }
                    TriangleList triangles = this.IndexLists[edge];
                    // Every list in IndexLists must hold at least one triangle, because
                    // triangles[0] is read without a check.
                    TriangleData item = this.CheckForSlopes(triangles[0]);
                    if (item == null)
                    {
                        item = this.NewAreaIndex(triangles[0]);
                    }
                    for (int index = 1; index < triangles.Count; index++)
                    {
                        // A triangle whose IsSlope flag differs never joins item. It only gets a
                        // new area when it has none, so an area it already has is kept.
                        if (item.IsSlope == triangles[index].IsSlope)
                        {
                            TriangleData otherArea = this.CheckForSlopes(triangles[index]);
                            if (otherArea == null)
                            {
                                this.SetAreaIndex(item, triangles[index]);
                            }
                            else if (item != otherArea)
                            {
                                this.MergeAreaIndex(otherArea, item);
                            }
                        }
                        else if (this.CheckForSlopes(triangles[index]) == null)
                        {
                            this.NewAreaIndex(triangles[index]);
                        }
                    }
                }
                // This pass does not check SetProgress's result, so it always visits every edge
                // and returns true.
                ProgressBar.CYRAREX_ProgressBar.SetProgress(30);
                return true;
            }

            /// <summary>
            /// Walks Ta from the end and merges each small hole-free area into a neighbouring area.
            /// It returns false as soon as the progress bar refuses an update, leaving the merges
            /// done so far in place.
            /// </summary>
            public bool ExcludeSmallAreaDatas(Model3D model3D)
            {
                ProgressBar.CYRAREX_ProgressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_ExcludeSmallAreaDatas;
                int index = this.Ta.Count - 1;
                int processed = 0;
                int total = this.Ta.Count;
                ProgressBar.CYRAREX_ProgressBar.SetProgress(0);
                for (; index >= 0; index--)
                {
                    // processed starts at 0 and stays below total, which is read once before the
                    // loop, so the value stays under 30. For example, with 4 entries the steps are
                    // 0, 7, 15 and 22.
                    if (!ProgressBar.CYRAREX_ProgressBar.SetProgress(30 * processed++ / total))
                    {
                        return false;
                    }
                    TriangleData region = this.Ta[index];
                    // Only areas without holes whose triangle areas sum to less than 64.0 are
                    // merged; all others are left unchanged.
                    if (region.Holes.Count <= 0 && region.TriangleDatas.Sum((Triangle x) => x.Area) < 64.0)
                    {
                        TriangleAreas neighbours = new TriangleAreas();
                        foreach (Triangle triangle in region.TriangleDatas)
                        {
                            // Every edge of every triangle in the region is looked up in
                            // IndexLists. Triangles on those edges that lie outside the region
                            // lead to the entries of Ta that hold them.
                            foreach (LineKey edge in new List<LineKey>
                            {
                                new LineKey(triangle.VertexIndex0, triangle.VertexIndex1),
                                new LineKey(triangle.VertexIndex1, triangle.VertexIndex2),
                                new LineKey(triangle.VertexIndex2, triangle.VertexIndex0)
                            })
                            {
                                TriangleList adjacent = this.IndexLists[edge];
                                for (int n = 0; n < adjacent.Count; n++)
                                {
                                    if (!region.TriangleDatas.Any(x => x == adjacent[n]))
                                    {
                                        for (int j2 = 0; j2 < this.Ta.Count; j2++)
                                        {
                                            // j2 != index leaves out the region itself, and the
                                            // Contains check adds each neighbouring area only
                                            // once. Each adjacent triangle means a scan over all
                                            // of Ta.
                                            if (j2 != index && this.Ta[j2].TriangleDatas.Any(x => x == adjacent[n]) && !neighbours.Contains(this.Ta[j2]))
                                            {
                                                neighbours.Add(this.Ta[j2]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A small area with no neighbours stays in Ta unchanged.
                        if (neighbours.Count > 0)
                        {
                            // The first neighbour found, in triangle and edge order, receives the
                            // region, whatever its size. Any further neighbours are merged with it
                            // too.
                            TriangleData item = neighbours[0];
                            this.MergeAreaIndex(region, item);
                            for (int k2 = 1; k2 < neighbours.Count; k2++)
                            {
                                if (this.MergeAreaIndex(neighbours[k2], item))
                                {
                                    // Each merge that returns true moves index back one extra
                                    // step, so the backward walk skips one more position in Ta.
                                    index--;
                                }
                            }
                        }
                    }
                }
                ProgressBar.CYRAREX_ProgressBar.SetProgress(30);
                return true;
            }

            /// <summary>
            /// Collects from Hole_Triangle_Data each triangle edge whose CanBeSlopeEdge flag is
            /// set. The set stores an edge met by several triangles only once, and it is empty when
            /// no flag is set.
            /// </summary>
            public HashSet<LineKey> CreateSlopeEdgesHashSet()
            {
                HashSet<LineKey> slopeEdgesSet = new HashSet<LineKey>();
                Action<bool, int, int> action = delegate(bool func, int int_0, int int_1)
                {
                    if (func)
                    {
                        LineKey item = new LineKey(int_0, int_1);
                        if (!slopeEdgesSet.Contains(item))
                        {
                            slopeEdgesSet.Add(item);
                        }
                    }
                };
                foreach (Triangle triangle in this.Hole_Triangle_Data)
                {
                    action(triangle.Vertices01CanBeSlopeEdge, triangle.VertexIndex0, triangle.VertexIndex1);
                    action(triangle.Vertices12CanBeSlopeEdge, triangle.VertexIndex1, triangle.VertexIndex2);
                    action(triangle.Vertices20CanBeSlopeEdge, triangle.VertexIndex2, triangle.VertexIndex0);
                }
                return slopeEdgesSet;
            }

            /// <summary>
            /// Maps the loop's vertex indices to points through model3D.Vertices and lets
            /// PolySeg.Area compute the enclosed area; the centroid and side it also returns are
            /// not used.
            /// </summary>
            private double ComputeBoundaryArea(Model3D model3D, TriangleDataList boundary)
            {
                IEnumerable<Point3D> enumerable = from x in boundary
                                                  select model3D.Vertices[x].GetMathematic();
                PolySeg polySeg = new PolySeg();
                polySeg.Add(enumerable.ToArray());
                double result;
                Point3D centroid;
                Side side;
                polySeg.Area(out result, out centroid, out side);
                return result;
            }

            /// <summary>
            /// Returns -1 for an empty list. The first boundary is always taken, and the strict
            /// comparison keeps the earliest index when areas are equal.
            /// </summary>
            private int FindLargestBoundaryIndex(Model3D model3D, List<TriangleDataList> boundaries)
            {
                int largestIndex = -1;
                double largestArea = double.NaN;
                for (int index = 0; index < boundaries.Count; index++)
                {
                    double area = this.ComputeBoundaryArea(model3D, boundaries[index]);
                    if (double.IsNaN(largestArea) || largestArea < area)
                    {
                        largestIndex = index;
                        largestArea = area;
                    }
                }
                return largestIndex;
            }

            /// <summary>
            /// For each region this gathers boundary edges, chains them into loops and replaces
            /// VertexIndices and Holes. The progress bar restarts at 0 for every region.
            /// </summary>
            public bool SetupBoundaryVertices(Model3D model3D, TriangleAreas regions)
            {
                foreach (TriangleData region in regions)
                {
                    ProgressBar.CYRAREX_ProgressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_ComputingBoundaries;
                    ProgressBar.CYRAREX_ProgressBar.SetProgress(0);
                    int sinceUpdate = 0;
                    int processed = 0;
                    int total = region.TriangleDatas.Count;
                    int updateInterval = total / 30;
                    List<LineKey> boundaryEdges = new List<LineKey> { Capacity = region.TriangleDatas.Count + 4 };
                    foreach (Triangle triangle in region.TriangleDatas)
                    {
                        if (sinceUpdate++ > updateInterval)
                        {
                            processed += sinceUpdate;
                            ProgressBar.CYRAREX_ProgressBar.SetProgress(30 * processed / total);
                            sinceUpdate = 0;
                        }
                        // CollectBoundaryEdges receives the region's whole triangle list with each
                        // triangle and adds its results to boundaryEdges.
                        this.CollectBoundaryEdges(triangle, region.TriangleDatas, boundaryEdges);
                    }
                    boundaryEdges.TrimExcess();
                    int traced = 0;
                    // One more than the edge count keeps 30 * traced / traceTotal below 30 while tracing.
                    // For example, 9 edges give traceTotal = 10.
                    int traceTotal = boundaryEdges.Count + 1;
                    List<TriangleDataList> boundaries = new List<TriangleDataList>();
                    ProgressBar.CYRAREX_ProgressBar.SetProgress(0);
                    // Each pass starts a new loop from the first remaining edge and follows shared
                    // vertices. For example, edges (1,2), (2,3) and (3,1) give the loop 1, 2, 3,
                    // 1, with the start vertex repeated at the end.
                    while (boundaryEdges.Count > 0)
                    {
                        TriangleDataList boundary = new TriangleDataList();
                        boundaries.Add(boundary);
                        LineKey edge = boundaryEdges[0];
                        boundaryEdges.RemoveAt(0);
                        boundary.Add(edge.VertexIndex0);
                        int findVertexIndex = edge.VertexIndex1;
                        boundary.Add(findVertexIndex);
                        // The loop ends only through the break, when no remaining edge touches the
                        // current vertex.
                        while (boundaryEdges.Count >= 0)
                        {
                            // Returning false leaves this region's VertexIndices and Holes as they
                            // were, while regions earlier in the list already have their new
                            // boundaries.
                            if (!ProgressBar.CYRAREX_ProgressBar.SetProgress(30 * traced++ / traceTotal))
                            {
                                return false;
                            }
                            // The first remaining edge touching the vertex at either end is taken.
                            // Where more than two boundary edges meet at a vertex, the order in
                            // boundaryEdges picks the path.
                            int index = boundaryEdges.FindIndex(x => x.VertexIndex0 == findVertexIndex || x.VertexIndex1 == findVertexIndex);
                            if (index < 0)
                            {
                                break;
                            }
                            edge = boundaryEdges[index];
                            boundaryEdges.RemoveAt(index);
                            int opposite = edge.GetOppositeSide(findVertexIndex);
                            boundary.Add(opposite);
                            findVertexIndex = opposite;
                        }
                    }
                    // A region without any boundary edges makes no loops and keeps its previous
                    // VertexIndices and Holes.
                    if (boundaries.Count == 1)
                    {
                        region.VertexIndices.Clear();
                        region.Holes.Clear();
                        region.VertexIndices.AddRange(boundaries[0]);
                    }
                    else if (boundaries.Count > 1)
                    {
                        int largest = this.FindLargestBoundaryIndex(model3D, boundaries);
                        region.VertexIndices.Clear();
                        region.Holes.Clear();
                        region.VertexIndices.AddRange(boundaries[largest]);
                        boundaries.RemoveAt(largest);
                        // The remaining loops become holes in order of decreasing area, each
                        // copied into its own list.
                        while (boundaries.Count > 0)
                        {
                            largest = this.FindLargestBoundaryIndex(model3D, boundaries);
                            TriangleDataList hole = new TriangleDataList();
                            hole.AddRange(boundaries[largest]);
                            region.Holes.Add(hole);
                            boundaries.RemoveAt(largest);
                        }
                    }
                    ProgressBar.CYRAREX_ProgressBar.SetProgress(30);
                }
                return true;
            }
        }
    }
}
