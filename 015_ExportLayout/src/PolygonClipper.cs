/*
 * Clips a subject polygon against a clip polygon by sweeping upward through a sorted set of y
 * levels, and returns the polygons completed on the way. Each input ring becomes an edge list, and
 * its edges are grouped into left and right bounds rising from local minima. At each level the
 * bounds that start there enter the shared ActiveEdgeList; crossings inside the beam up to the
 * next level are found and classified by edge type and side; then edges ending at the beam top are
 * replaced by their successors or retired. Output polygons are open vertex chains referenced by
 * the Polygon property of the edges at their two ends, so swaps, hand-offs and merges must keep
 * those references in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace ExportLayout
{
    public static class PolygonClipper
    {
        /// <summary>
        /// Runs the whole sweep. The result lists polygons in the order they close, and it is empty
        /// when no polygon ever closes.
        /// </summary>
        public static List<Polygon> Clip(List<PointD> subjectPolygon, List<PointD> clipPolygon)
        {
            List<Polygon> polygons = new List<Polygon>();

            // Both edge lists are kept so that bounds activated for one polygon can be tested in
            // AddEdges for inside/outside parity against the other polygon's edges.
            List<Edge> subjectEdges = CreateEdgeList(subjectPolygon, EdgeType.Subject);
            List<Edge> clipEdges = CreateEdgeList(clipPolygon, EdgeType.Clip);

            // Keyed by each minimum's bottom point. Every key's y seeds a scan level, so the sweep
            // starts at the lowest minimum of either polygon.
            SortedList<PointD, BoundsPair> buildSubject = BuildLocalMinimaList(subjectEdges);
            SortedList<PointD, BoundsPair> buildClip = BuildLocalMinimaList(clipEdges);

            ScanBeamList scanBeams = new ScanBeamList();

            foreach (var key in buildSubject.Keys)
            {
                scanBeams.Add(key.Y);
            }
            foreach (var key in buildClip.Keys)
            {
                scanBeams.Add(key.Y);
            }

            ActiveEdgeList activeEdges = new ActiveEdgeList();

            while (scanBeams.Count > 0)
            {
                double bottomY = scanBeams.First;

                // Every minimum on this level is activated, subject minima before clip minima.
                // Each call receives the other polygon's edges for the parity test.
                foreach (var point in buildSubject.Keys.Where(o => o.Y.IsEqualTo(bottomY)))
                {
                    AddEdges(activeEdges, buildSubject[point], scanBeams, clipEdges, polygons);
                }
                foreach (var point in buildClip.Keys.Where(o => o.Y.IsEqualTo(bottomY)))
                {
                    AddEdges(activeEdges, buildClip[point], scanBeams, subjectEdges, polygons);
                }

                Trace.WriteLine($"active edges at y = {bottomY}: {activeEdges}");

                // The current level is dropped before the next one is read, so topY is the next
                // pending level. When no level remains, the loop ends without crossing or terminal
                // handling.
                scanBeams.Remove(bottomY);

                if (scanBeams.Count < 1)
                {
                    break;
                }

                double topY = scanBeams.First;

                // Crossings found in this beam are keyed by point, so they are handled in PointD
                // key order. Each value holds first the edge that came earlier in the active list.
                SortedList<PointD, Tuple<Edge, Edge>> intersections = new SortedList<PointD, Tuple<Edge, Edge>>();
                if (activeEdges.Count > 1)
                {
                    // This is an insertion sort of the active edges by their x at topY. list holds
                    // the edges already placed in top order, and each current edge walks left past
                    // every placed edge whose top x is not smaller, since such a pair must cross
                    // inside the beam. Example: active order A, B, with A at x 5 and B at x 3 at
                    // topY; B walks past A, so the pair (A, B) is tested with GetIntersection.
                    List<Edge> list = new List<Edge>();
                    list.Add(activeEdges.GetAt(0));
                    for (int i = 1; i < activeEdges.Count; i++)
                    {
                        var current = activeEdges.GetAt(i);
                        double x = current.Bottom.X + current.DeltaX * (topY - current.Bottom.Y);

                        int j;
                        for (j = list.Count - 1; j >= 0; j--)
                        {
                            var other = list[j];
                            double another = other.Bottom.X + other.DeltaX * (topY - other.Bottom.Y);
                            // list is sorted by top x, so once current is strictly right of one
                            // placed edge, no edge further left can cross it.
                            if (x.IsGreaterThan(another))
                            {
                                break;
                            }
                            var intersection = current.GetIntersection(other);
                            if (intersection != null)
                            {
                                // A later pair crossing at an equal point is dropped, so only the
                                // first pair found at that point is handled.
                                if (intersections.Keys.Any(o => o.IsEqualTo(intersection)))
                                {
                                    Trace.WriteLine($"    ignore intersection: {intersection} already exists");
                                }
                                else
                                {
                                    intersections.Add(intersection, Tuple.Create(other, current));
                                }
                            }
                        }
                        list.Insert(j + 1, current);
                    }
                }
                Trace.WriteLine($"found {intersections.Count} intersections");

                foreach (var pair in intersections)
                {
                    var point = pair.Key;
                    var edge0 = pair.Value.Item1;
                    var edge1 = pair.Value.Item2;

                    Trace.WriteLine($"intersection: {point}");
                    Trace.WriteLine($"    {edge0}\r\n    {edge1}");

                    // Two edges of one polygon that both end on topY are left to the terminal-edge
                    // pass below. That pass handles them as a local maximum or a successor
                    // hand-off, and they are not swapped here.
                    if (edge0.Top.Y.IsEqualTo(topY) && edge1.Top.Y.IsEqualTo(topY) && edge0.EdgeType == edge1.EdgeType)
                    {
                        Trace.WriteLine($"    ... skipped because edges meets at scanbeam top");
                        continue;
                    }

                    var type = ClassifyIntersection(edge0, edge1);
                    Trace.WriteLine($"    {edge0.SideType},{edge0.EdgeType} * {edge1.SideType},{edge1.EdgeType} -> {type}");

                    switch (type)
                    {
                        // Same polygon, opposite sides. If edge0 carries an output polygon, the
                        // point is prepended via edge0 and appended via edge1, and the two edges
                        // trade PolygonSideType.
                        case IntersectionType.Intermediate:
                            if (edge0.Polygon != null)
                            {
                                AddLeft(edge0, point);
                                AddRight(edge1, point);

                                var sideType = edge0.PolygonSideType;
                                edge0.PolygonSideType = edge1.PolygonSideType;
                                edge1.PolygonSideType = sideType;
                            }
                            break;
                        case IntersectionType.LocalMaximum:
                            AddLocalMax(activeEdges, edge0, edge1, point, polygons);
                            break;
                        case IntersectionType.LeftIntermediate:
                            AddLeft(edge1, point);
                            break;
                        case IntersectionType.RightIntermediate:
                            AddRight(edge0, point);
                            break;
                        case IntersectionType.LocalMinimum:
                            AddLocalMin(edge0, edge1, point);
                            break;
                    }

                    // Whatever the classification, None included, the two edges pass each other
                    // here. Their order in the active list is swapped, and their Polygon
                    // references are exchanged so each chain stays with its position.
                    activeEdges.Swap(edge0, edge1);
                    Trace.WriteLine($"    active edges: {activeEdges.ToString()}");

                    var buffer = edge0.Polygon;
                    edge0.Polygon = edge1.Polygon;
                    edge1.Polygon = buffer;

                    Trace.WriteLine($"    contribution exchanged:");
                    Trace.WriteLine("        " + edge0.Name + " -> " + (edge0.Polygon?.ToString() ?? string.Empty));
                    Trace.WriteLine("        " + edge1.Name + " -> " + (edge1.Polygon?.ToString() ?? string.Empty));
                }

                // Removals and additions are collected and applied after the scan, so the indices
                // i and j stay valid while the active list is walked.
                List<Edge> removeList = new List<Edge>();
                List<Edge> addList = new List<Edge>();

                for (int i = 0; i < activeEdges.Count; i++)
                {
                    var edge = activeEdges.GetAt(i);

                    // An edge already taken as a partner earlier in this pass is skipped, so one
                    // local maximum is not handled twice.
                    if (removeList.Contains(edge))
                    {
                        continue;
                    }
                    // Only edges ending exactly at the beam top are handled here; longer edges
                    // stay active unchanged.
                    if (!edge.Top.Y.IsEqualTo(topY))
                    {
                        continue;
                    }

                    Trace.WriteLine($"terminal: {edge.NameWithVertex}");

                    // An edge with no Successor ends its bound. It pairs with the first other
                    // active edge of the same EdgeType that ends at the same top point. Without
                    // such a partner the edge stays active.
                    if (edge.Successor == null)
                    {
                        Edge another = null;
                        for (int j = 0; j < activeEdges.Count; j++)
                        {
                            if (j == i)
                            {
                                continue;
                            }

                            var other = activeEdges.GetAt(j);

                            if (removeList.Contains(other))
                            {
                                continue;
                            }
                            if (edge.EdgeType != other.EdgeType)
                            {
                                continue;
                            }
                            if (!edge.Top.Y.IsEqualTo(other.Top.Y))
                            {
                                continue;
                            }
                            if (!edge.Top.X.IsEqualTo(other.Top.X))
                            {
                                continue;
                            }

                            another = other;
                            break;
                        }
                        if (another == null)
                        {
                            continue;
                        }

                        // A horizontal edge at a maximum is only traced and is not removed.
                        if (edge.IsHorizontal)
                        {
                            Trace.WriteLine($"    HorizontalLocalMaximum");
                        }
                        else
                        {
                            Trace.WriteLine($"    LocalMaximum");

                            // Output is produced only when this edge carries a polygon;
                            // AddLocalMax then closes that polygon or merges it with the
                            // partner's.
                            if (edge.Polygon != null)
                            {
                                AddLocalMax(activeEdges, edge, another, edge.Top, polygons);
                            }

                            Trace.WriteLine($"    remove {edge.NameWithVertex}, {another.NameWithVertex}");

                            removeList.Add(edge);
                            removeList.Add(another);
                        }
                        continue;
                    }
                    else if (edge.SideType == SideType.Left)
                    {
                        // Left-side hand-off: the top vertex is prepended, and the edge is
                        // replaced by its Successor, whose top becomes a new scan level. The
                        // successor inherits the polygon and PolygonSideType so the chain
                        // continues.
                        Trace.WriteLine($"    LeftIntermediate");

                        if (edge.Polygon != null)
                        {
                            AddLeft(edge, edge.Top);
                        }

                        Trace.WriteLine($"    replace {edge.NameWithVertex} with {edge.Successor.NameWithVertex}");

                        removeList.Add(edge);
                        addList.Add(edge.Successor);
                        scanBeams.Add(edge.Successor.Top.Y);

                        edge.Successor.PolygonSideType = edge.PolygonSideType;
                        edge.Successor.Polygon = edge.Polygon;
                    }
                    else if (edge.SideType == SideType.Right)
                    {
                        // Horizontal right edges are neither replaced nor removed here and stay
                        // active.
                        if (edge.IsHorizontal)
                        {
                            Trace.WriteLine($"    HorizontalRightIntermediate");
                            continue;
                        }

                        Trace.WriteLine($"    RightIntermediate");

                        // This is the same hand-off as the left case, except the top vertex is
                        // appended.
                        if (edge.Polygon != null)
                        {
                            AddRight(edge, edge.Top);
                        }

                        Trace.WriteLine($"    replace {edge.NameWithVertex} with {edge.Successor.NameWithVertex}");

                        removeList.Add(edge);
                        addList.Add(edge.Successor);
                        scanBeams.Add(edge.Successor.Top.Y);

                        edge.Successor.PolygonSideType = edge.PolygonSideType;
                        edge.Successor.Polygon = edge.Polygon;
                    }
                }

                foreach (var edge in removeList)
                {
                    activeEdges.Remove(edge);
                }
                // Successors are placed by their x at topY, the level where the next beam starts.
                foreach (var edge in addList)
                {
                    activeEdges.Add(edge, topY);
                }
            }

            return polygons;
        }

        /// <summary>
        /// Turns a vertex list into a ring of edges, each from one point to the next, with the last
        /// point wrapping to the first. Example: p0, p1, p2 give (p0,p1), (p1,p2), (p2,p0). An
        /// empty list gives no edges.
        /// </summary>
        private static List<Edge> CreateEdgeList(List<PointD> points, EdgeType edgeType)
        {
            var edges = new List<Edge>();
            for (int i = 0; i < points.Count; i++)
            {
                int j = (i == points.Count - 1) ? 0 : i + 1;
                edges.Add(new Edge(points[i], points[j]) { EdgeType = edgeType });
            }
            return edges;
        }

        /// <summary>
        /// Groups edges by bottom point. Each group with two or more edges is treated as a local
        /// minimum, and each of its two edges is followed upward through the groups keyed by their
        /// top points to build the left and right bounds. Groups used while following a bound are
        /// removed, so they are not read as minima later.
        /// </summary>
        private static SortedList<PointD, BoundsPair> BuildLocalMinimaList(List<Edge> edges)
        {
            SortedList<PointD, BoundsPair> localMinimaList = new SortedList<PointD, BoundsPair>();

            // Within one bottom point, edges are ordered by ascending DeltaX, and at equal DeltaX
            // the edge with the lower or equal top y goes first. Example: DeltaX 1 and then -1 at
            // the same bottom end up as -1, 1.
            SortedList<PointD, List<Edge>> tsl = new SortedList<PointD, List<Edge>>();
            foreach (var edge in edges)
            {
                if (tsl.ContainsKey(edge.Bottom))
                {
                    var list = tsl[edge.Bottom];

                    int index = 0;
                    for (; index < list.Count; index++)
                    {
                        double src = edge.DeltaX;
                        double tgt = list[index].DeltaX;

                        if (src.IsEqualTo(tgt))
                        {
                            var edgeTop = edge.Top;
                            var targetTop = list[index].Top;
                            if (edgeTop.Y.IsLessThanOrEqualTo(targetTop.Y))
                            {
                                list.Insert(index, edge);
                                break;
                            }
                        }
                        else if (src.IsLessThan(tgt))
                        {
                            list.Insert(index, edge);
                            break;
                        }
                    }
                    if (index == list.Count)
                    {
                        list.Add(edge);
                    }
                }
                else
                {
                    tsl.Add(edge.Bottom, new List<Edge> { edge });
                }
            }

            while (tsl.Count > 0)
            {
                var point = tsl.Keys.First();
                var list = tsl[point];
                tsl.Remove(point);

                // Only the first two edges of a group form the pair; any extra edges are traced
                // and ignored. A one-edge group reaching this point is traced and dropped.
                if (list.Count > 1)
                {
                    if (list.Count > 2)
                    {
                        Trace.WriteLine($"exceptional case(3): local minimum {point} has {list.Count} edges");
                    }

                    BoundsPair boundsPair = new BoundsPair();
                    Edge left, right;

                    // Parity test: counts this polygon's edges that span the point's y (bottom at
                    // or below it, top strictly above it) and cross that line strictly left of the
                    // point. An even count keeps list[0], the smaller DeltaX, as the left bound,
                    // and an odd count swaps the two. Example: one crossing to the left gives
                    // count 1, so list[1] becomes left.
                    double count = edges.Where(o => o.Bottom.Y.IsLessThanOrEqualTo(point.Y) && o.Top.Y.IsGreaterThan(point.Y)).Select(o => o.Bottom.X + o.DeltaX * (point.Y - o.Bottom.Y)).Count(o => o.IsLessThan(point.X));

                    if (count % 2 == 0)
                    {
                        left = list[0];
                        right = list[1];
                    }
                    else
                    {
                        left = list[1];
                        right = list[0];
                    }

                    boundsPair.AddLeft(left);
                    // Each bound climbs vertex by vertex. The group keyed by the current edge's
                    // top supplies the next edge (its first, if it has several) and is removed
                    // from tsl.
                    while (tsl.ContainsKey(left.Top))
                    {
                        var leftList = tsl[left.Top];
                        tsl.Remove(left.Top);

                        if (leftList.Count > 1)
                        {
                            Trace.WriteLine($"exceptional case(2): {left.Top} has {leftList.Count} edges");
                        }

                        left = leftList[0];
                        boundsPair.AddLeft(left);
                    }

                    boundsPair.AddRight(right);
                    while (tsl.ContainsKey(right.Top))
                    {
                        var rightList = tsl[right.Top];
                        tsl.Remove(right.Top);

                        if (rightList.Count > 1)
                        {
                            Trace.WriteLine($"exceptional case(2): {right.Top} has {rightList.Count} edges");
                        }

                        right = rightList[0];
                        boundsPair.AddRight(right);
                    }

                    // A minimum whose left bound has no non-horizontal edge is not stored. Its
                    // first left edge is reoriented with ToLeftOriented and appended, together
                    // with the right bound, to the first stored pair whose left or right bound
                    // ends at that edge's bottom. If no stored pair matches, these edges go
                    // nowhere.
                    if (boundsPair.LeftBounds.Any(o => o.IsHorizontal == false) == false)
                    {
                        var edge = boundsPair.LeftBounds.First();
                        edge.ToLeftOriented();

                        foreach (var pair in localMinimaList)
                        {
                            var value = pair.Value;

                            var leftTop = value.LeftTop;
                            if (leftTop != null && leftTop.Top.IsEqualTo(edge.Bottom))
                            {
                                value.AddLeft(edge);
                                foreach (var e in boundsPair.RightBounds)
                                {
                                    value.AddLeft(e);
                                }
                                break;
                            }

                            var rightTop = value.RightTop;
                            if (rightTop != null && rightTop.Top.IsEqualTo(edge.Bottom))
                            {
                                value.AddRight(edge);
                                foreach (var e in boundsPair.RightBounds)
                                {
                                    value.AddRight(e);
                                }
                                break;
                            }
                        }
                    }
                    else if (boundsPair.RightBounds.Any(o => o.IsHorizontal == false) == false)
                    {
                        // Mirror case: an all-horizontal right bound is folded into a matching
                        // stored pair together with the left bound.
                        var edge = boundsPair.RightBounds.First();
                        edge.ToLeftOriented();

                        foreach (var pair in localMinimaList)
                        {
                            var value = pair.Value;

                            var leftTop = value.LeftTop;
                            if (leftTop != null && leftTop.Top.IsEqualTo(edge.Bottom))
                            {
                                value.AddLeft(edge);
                                foreach (var e in boundsPair.LeftBounds)
                                {
                                    value.AddLeft(e);
                                }
                                break;
                            }

                            var rightTop = value.RightTop;
                            if (rightTop != null && rightTop.Top.IsEqualTo(edge.Bottom))
                            {
                                value.AddRight(edge);
                                foreach (var e in boundsPair.LeftBounds)
                                {
                                    value.AddRight(e);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Only pairs with a non-horizontal edge on both sides are stored as
                        // minima.
                        localMinimaList.Add(point, boundsPair);
                    }
                }
                else
                {
                    Trace.WriteLine($"exceptional case(1): local minimum {point} has {list.Count} edges");
                }
            }
            return localMinimaList;
        }

        /// <summary>
        /// Starts a new output polygon holding just this point and gives it to both edges, which
        /// become its two open ends.
        /// </summary>
        static void AddLocalMin(Edge edge, Edge nextEdge, PointD point)
        {
            Trace.WriteLine($"    AddLocalMin: " + point.Name);

            Polygon polygon = new Polygon();
            polygon.Append(point);
            edge.Polygon = polygon;
            nextEdge.Polygon = polygon;

            Trace.WriteLine($"        {edge.Name} -> {edge.Polygon}");
            Trace.WriteLine($"        {nextEdge.Name} -> {nextEdge.Polygon}");
        }
        /// <summary>
        /// Left-side points go to the front of the chain. An edge without a polygon only logs a
        /// warning.
        /// </summary>
        static void AddLeft(Edge edge, PointD point)
        {
            Trace.WriteLine($"    AddLeft: " + edge.Name + " " + point.Name);
            if (edge.Polygon != null)
            {
                edge.Polygon.Prepend(point);
            }
            else
            {
                Trace.WriteLine($"        [WARNING] " + edge.Name + " is not a contributing edge");
            }
            Trace.WriteLine($"        {edge.Name} -> {edge.Polygon}");
        }
        /// <summary>
        /// Right-side points go to the end of the chain, with the same warning when no polygon is
        /// held.
        /// </summary>
        static void AddRight(Edge edge, PointD point)
        {
            Trace.WriteLine($"    AddRight: " + edge.Name + " " + point.Name);
            if (edge.Polygon != null)
            {
                edge.Polygon.Append(point);
            }
            else
            {
                Trace.WriteLine($"        [WARNING] " + edge.Name + " is not a contributing edge");
            }
            Trace.WriteLine($"        {edge.Name} -> {edge.Polygon}");
        }

        /// <summary>
        /// Activates one local minimum. Its first non-horizontal left and right edges enter the
        /// active list at the minimum's y, their tops become scan levels, and the two are marked
        /// Left and Right in PolygonSideType. Whether an output polygon starts here depends on how
        /// the other polygon's edges lie around the point.
        /// </summary>
        static void AddEdges(ActiveEdgeList activeEdges, BoundsPair boundsPair, ScanBeamList scanBeams, List<Edge> anotherPolygon, List<Polygon> polygons)
        {
            var left = boundsPair.LeftBounds.FirstOrDefault(o => o.IsHorizontal == false);
            var right = boundsPair.RightBounds.FirstOrDefault(o => o.IsHorizontal == false);

            PointD point = left.Bottom;

            Trace.WriteLine($"local minimum: {point}");
            Trace.WriteLine($"    {left}");
            Trace.WriteLine($"    {right}");

            activeEdges.Add(left, point.Y);
            activeEdges.Add(right, point.Y);

            scanBeams.Add(left.Top.Y);
            scanBeams.Add(right.Top.Y);

            left.PolygonSideType = SideType.Left;
            right.PolygonSideType = SideType.Right;

            // edge0 is the edge with the smaller DeltaX, which lies further left at any greater y;
            // edge1 is the other.
            Edge edge0, edge1;
            if (left.DeltaX.IsLessThan(right.DeltaX))
            {
                edge0 = left;
                edge1 = right;
            }
            else
            {
                edge0 = right;
                edge1 = left;
            }

            bool isLocalMin = false;

            Edge nearToEdge0Left = null;
            Edge nearToEdge0Right = null;

            if (point != null)
            {
                // Only non-horizontal edges of the other polygon spanning the point's y are
                // counted. They count if they cross strictly left of the point, or if they pass
                // through it with a DeltaX not above edge0's. An odd count means the point lies
                // inside the other polygon. Example: one such edge crossing left gives count 1, so
                // isLocalMin becomes true.
                var anotherPolygons = anotherPolygon.Where(o => o.Bottom.Y.IsLessThanOrEqualTo(point.Y) && o.Top.Y.IsGreaterThan(point.Y) && o.IsHorizontal == false);

                int count = 0;
                foreach (var another in anotherPolygons)
                {
                    double x = another.Bottom.X + another.DeltaX * (point.Y - another.Bottom.Y);
                    if (x.IsLessThan(point.X))
                    {
                        count++;
                    }
                    else if (x.IsEqualTo(point.X))
                    {
                        if (another.DeltaX.IsLessThanOrEqualTo(edge0.DeltaX))
                        {
                            count++;
                        }
                        else if (another.DeltaX.IsLessThan(edge1.DeltaX))
                        {
                            // Other-polygon edges that pass through the point and rise strictly
                            // between edge0 and edge1 are tracked: nearToEdge0Left keeps the
                            // smallest DeltaX among them and nearToEdge0Right the largest.
                            if (nearToEdge0Left == null)
                            {
                                nearToEdge0Left = another;
                                nearToEdge0Right = another;
                            }
                            else if (another.DeltaX.IsLessThan(nearToEdge0Left.DeltaX))
                            {
                                nearToEdge0Left = another;
                            }
                            else if (another.DeltaX.IsGreaterThan(nearToEdge0Right.DeltaX))
                            {
                                nearToEdge0Right = another;
                            }
                        }
                    }
                }

                if (count % 2 == 1)
                {
                    isLocalMin = true;
                }
            }

            // With no such edge between them, a new polygon starts only when the minimum lies
            // inside the other polygon.
            if (nearToEdge0Left == null)
            {
                if (isLocalMin)
                {
                    AddLocalMin(left, right, point);
                }
                return;
            }
            // Inside case with an edge between: only a right-side edge between has an effect. A
            // left edge0 starts a new polygon with it; a right edge0 takes over its polygon,
            // clears that edge's reference and appends the point.
            if (isLocalMin)
            {
                if (nearToEdge0Left.SideType == SideType.Right)
                {
                    if (edge0.SideType == SideType.Left)
                    {
                        AddLocalMin(edge0, nearToEdge0Left, point);
                    }
                    else if (edge0.SideType == SideType.Right)
                    {
                        edge0.Polygon = nearToEdge0Left.Polygon;
                        nearToEdge0Left.Polygon = null;
                        AddRight(edge0, point);
                    }
                }
                return;
            }
            // Outside case: if the rightmost edge between is a right side, a left edge1 takes over
            // its polygon and prepends the point, while a right edge1 starts a new polygon with
            // it.
            if (nearToEdge0Right.SideType == SideType.Right)
            {
                if (edge1.SideType == SideType.Left)
                {
                    edge1.Polygon = nearToEdge0Right.Polygon;
                    nearToEdge0Right.Polygon = null;
                    AddLeft(edge1, point);
                }
                else if (edge1.SideType == SideType.Right)
                {
                    AddLocalMin(nearToEdge0Right, edge1, point);
                }
            }
        }
        /// <summary>
        /// Merges two different open polygons that meet at a local maximum. The scan finds, for
        /// each polygon, another active edge carrying it (the chain's other open end), skipping
        /// edge0 and edge1. If either one is missing, nothing changes.
        /// </summary>
        static void AppendPolygon(ActiveEdgeList activeEdges, Edge edge0, Edge edge1)
        {
            Trace.WriteLine($"    AppendPolygon: " + edge0.Name + ", " + edge1.Name);

            var polygon0 = edge0.Polygon;
            var polygon1 = edge1.Polygon;

            Edge sameEdge0 = null;
            Edge sameEdge1 = null;

            for (int i = 0; i < activeEdges.Count; i++)
            {
                var current = activeEdges.GetAt(i);
                if (current.Polygon == null)
                {
                    continue;
                }
                if (current.Polygon == polygon0)
                {
                    if (current == edge0 || sameEdge0 != null)
                    {
                        continue;
                    }
                    sameEdge0 = current;
                    if (sameEdge1 != null)
                    {
                        break;
                    }
                }
                else if (current.Polygon == polygon1)
                {
                    if (current == edge1 || sameEdge1 != null)
                    {
                        continue;
                    }
                    sameEdge1 = current;
                    if (sameEdge0 != null)
                    {
                        break;
                    }
                }
            }

            if (sameEdge0 == null)
            {
                Trace.WriteLine($"[WARNING] AppendPolygon failed to find edge corresponding to edge0");
                return;
            }
            if (sameEdge1 == null)
            {
                Trace.WriteLine($"[WARNING] AppendPolygon failed to find edge corresponding to edge1");
                return;
            }

            if (edge0.SideType == SideType.Left)
            {
                // Prepending polygon1's vertices in reverse puts them in front in their original
                // order: polygon1 [a, b, c] and polygon0 [d, e] give [a, b, c, d, e]. The far end
                // of polygon1 then continues polygon0.
                foreach (var point in polygon1.Vertices.Reverse())
                {
                    polygon0.Prepend(point);
                }

                edge0.Polygon = null;
                edge1.Polygon = null;

                sameEdge1.Polygon = polygon0;
                Trace.WriteLine($"        appended: {sameEdge1.Name} -> {polygon0}");
            }
            else if (edge0.SideType == SideType.Right)
            {
                // Mirror case: polygon0's vertices go in front of polygon1, and the far end of
                // polygon0 then continues polygon1.
                foreach (var point in polygon0.Vertices.Reverse())
                {
                    polygon1.Prepend(point);
                }

                edge0.Polygon = null;
                edge1.Polygon = null;

                sameEdge0.Polygon = polygon1;
                Trace.WriteLine($"        appended: {sameEdge0.Name} -> {polygon1}");
            }
        }

        /// <summary>
        /// Adds the maximum point on edge's side. It then emits the polygon when both edges carry
        /// the same one, or merges them when they carry different ones. When either edge has no
        /// polygon, only the point is added.
        /// </summary>
        static void AddLocalMax(ActiveEdgeList activeEdges, Edge edge, Edge nextEdge, PointD point, List<Polygon> polygons)
        {
            Trace.WriteLine($"    AddLocalMax: " + edge.Name + ", " + nextEdge.Name + ", " + point.Name);

            if (edge.SideType == SideType.Left)
            {
                AddLeft(edge, point);
            }
            else if (edge.SideType == SideType.Right)
            {
                AddRight(edge, point);
            }

            if (edge.Polygon != null && nextEdge.Polygon != null)
            {
                if (edge.Polygon == nextEdge.Polygon)
                {
                    // Both open ends have met, so the chain is complete; clearing the references
                    // stops further points being added to it.
                    polygons.Add(edge.Polygon);

                    Trace.WriteLine($"        polygon detected: {edge.Polygon}");

                    edge.Polygon = null;
                    nextEdge.Polygon = null;
                }
                else
                {
                    AppendPolygon(activeEdges, edge, nextEdge);
                }
            }
        }

        /// <summary>
        /// Maps a crossing pair to an action from each edge's EdgeType and SideType, where edge0 is
        /// the edge that preceded edge1 in the active list. Same type with opposite sides gives
        /// Intermediate. Mixed types on the same side give LeftIntermediate or RightIntermediate.
        /// Mixed types ordered left then right give LocalMaximum, and right then left give
        /// LocalMinimum. Any other combination, such as same type and same side, gives None, for
        /// which the caller only swaps.
        /// </summary>
        private static IntersectionType ClassifyIntersection(Edge edge0, Edge edge1)
        {
            if (edge0.EdgeType == edge1.EdgeType)
            {
                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.Intermediate;

                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.Intermediate;

                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.Intermediate;

                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.Intermediate;
            }
            else
            {
                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.LeftIntermediate;

                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.LeftIntermediate;

                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.RightIntermediate;

                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.RightIntermediate;

                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.LocalMaximum;

                if (edge0.SideType == SideType.Left && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Right && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.LocalMaximum;

                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Subject && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Clip)
                    return IntersectionType.LocalMinimum;

                if (edge0.SideType == SideType.Right && edge0.EdgeType == EdgeType.Clip && edge1.SideType == SideType.Left && edge1.EdgeType == EdgeType.Subject)
                    return IntersectionType.LocalMinimum;
            }
            return IntersectionType.None;
        }
    }
}
