/*
 * Simplifies a triangulated surface by removing interior vertices whose height can still be
 * reproduced, within a tolerance, after the ring of neighbours around them is retriangulated.
 * CreateOptimizedSurface copies the original vertices and triangles into working lists and links
 * each triangle to its corners. It marks outline vertices, and optionally breakline vertices, as
 * fixed, then visits the rest in X, Y, Z order. Each removable vertex has its fan replaced by new
 * triangles, and the code tracks which removed vertices each triangle now covers. The surviving
 * triangles are written into a new Model3D in the given container and clipped by the original's
 * boundaries. ComputeMaxDeltaHeight then measures that result against the original vertices.
 */
namespace GARTEBEX.UI.Commands
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::Brimeto.Vce.Core.Components;
	using global::Brimeto.Vce.ForeignCad;
	using global::Brimeto.Vce.Interfaces.Client;
	using global::Brimeto.Vce.Interfaces.ProgressBar;
	using global::Brimeto.Vce.Interfaces.SnapIn;
	using global::Brimeto.Vce.Geometry;
	using global::Brimeto.Vce.Gem;
	using global::Brimeto.Vce.Geometry.PolySeg;
	using global::Brimeto.Vce.Geometry.PolySeg.Segment;
	using Line = global::Brimeto.Vce.Geometry.PolySeg.Segment.Line;
	using DisplayMode = global::Brimeto.Vce.Graphics.DisplayMode;

	public class SurfaceOptimizer
	{
		private readonly Project Project;
		/// <summary>
		/// Read-only source; every vertex index held in the working lists and triangles refers to
		/// this surface's own vertex numbering.
		/// </summary>
		private readonly Model3D _OriginalSurface;
		private readonly bool _ConsiderBreakline;
		/// <summary>
		/// Stays null until CreateOptimizedSurface has run; ComputeMaxDeltaHeight reads it without
		/// a check.
		/// </summary>
		private Model3D _OptimizedSurface;
		/// <summary>
		/// Largest absolute vertical difference allowed between a removed vertex and the plane of
		/// the new triangle that covers it.
		/// </summary>
		private readonly double _DeltaHeightTolerance;

		public SurfaceOptimizer(Project project, Model3D orgSurface, double deltaHeightTolerance, bool considerBreakline)
		{
			Project = project;
			_ConsiderBreakline = considerBreakline;
			_OriginalSurface = orgSurface;
			_DeltaHeightTolerance = deltaHeightTolerance;

		}

		public Model3D OriginalSurface { get { return _OriginalSurface; } }
		public Model3D OptimizedSurface { get { return _OptimizedSurface; } }
		public double DeltaHeightTolerance { get { return _DeltaHeightTolerance; } }
		public bool ConsiderBreakline { get { return _ConsiderBreakline; } }

		/// <summary>
		/// The only return is true; the new surface is added to container and exposed through
		/// OptimizedSurface. Breakline flags are set after triangles are registered, so breakline
		/// vertices still hold their triangles. Outline vertices, flagged when created, hold none
		/// because AddTriangle skips flagged vertices.
		/// </summary>
		public bool CreateOptimizedSurface(IMemberManagement container)
		{
			// Create Data
			var vertices = BuildVertexList(_OriginalSurface);
			List<SurfaceTriangle> triangles;
			List<SurfaceBreaklineSegment> breaklines;
			(triangles, breaklines) = BuildTriangleList(_OriginalSurface, _ConsiderBreakline);

			// Register triangles at their vertices and mark breakline vertices
			UpdateVertexStatus(vertices, triangles);

			// Breakline vertices, like outline vertices, fail the IsNormal test below and so are
			// never removed.
			if (_ConsiderBreakline)
				UpdateVertexStatusForBreakline(vertices, breaklines);

			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_OptimizingSurface;
			// The sorted copy only fixes the visiting order; lookups by vertex index still go
			// through vertices, whose positions equal vertex indices.
			var sortVertices = SortVertexList(vertices);
			var vertexCount = sortVertices.Count;
			for (var i = 0; i < vertexCount; i++)
			{
				// Percentage of vertices visited, e.g. i = 50 of 200 gives 25.
				CYRAREX_ProgressBar.SetProgress((int)((double)i / vertexCount * 100));
				var vertex = sortVertices[i];
				if (!vertex.IsNormal)
					continue;

				// A copy, because BuildNewTriangleList removes entries from this vertex's own
				// linked list while this list is still being walked by index.
				var sameSideTriangleList = new List<SurfaceTriangle>(vertices[vertex.Index].Triangles);
				// The edges opposite this vertex in its fan form the ring that has to be
				// retriangulated once the vertex is gone.
				var outlineBreaklineList = GetOutlineBreaklines(sameSideTriangleList, vertex);
				// Empty when the ring edges do not chain into a closed loop, as for an open fan,
				// or when triangulating the ring keeps no triangle.
				var validTriangleList = BuildValidTriangleList(_OriginalSurface, outlineBreaklineList, breaklines);
				if (validTriangleList.Count == 0)
					continue;

				// Get the triangle that will be replaced
				var replacedTriangle = FindValidTriangle(_OriginalSurface, vertex.Vertex, validTriangleList);
				if (replacedTriangle == null)
					continue;

				// Check if the new vertex height in the triangle has a too much change
				var deltaHeight = GetDeltaHeight(_OriginalSurface, vertex.Vertex, replacedTriangle);
				if (Math.Abs(deltaHeight) <= _DeltaHeightTolerance)
				{
					// Check if this triangle is containing some other removed vertices
					foreach (var keepTriangle in sameSideTriangleList)
					{
						foreach (var vertexIndex in keepTriangle.RemovedVertexIndices)
						{

							var vertexPoint = _OriginalSurface.GetVertexPoint(vertexIndex);
							var containedTriangle = FindValidTriangle(_OriginalSurface, vertexPoint, validTriangleList);
							if (containedTriangle != null)
								containedTriangle.AddRemovedVertexIndex(vertexIndex);

						}
					}


					// Rechecks every vertex removed so far against its new triangle's plane. If
					// any exceeds the tolerance, the new triangles are dropped and the old fan and
					// its removed-vertex lists stay unchanged.
					if (CheckValidTriangleList(_OriginalSurface, _DeltaHeightTolerance, validTriangleList))
					{
						// Recorded before BuildNewTriangleList so CopyFrom carries this vertex
						// into the old triangle object that takes over the replaced triangle's
						// corners.
						replacedTriangle.AddRemovedVertexIndex(vertex.Index);

						// Old triangle objects are reused in place, so only new triangles beyond
						// the fan's count need appending to triangles.
						var newTriangles = BuildNewTriangleList(vertices, sameSideTriangleList, validTriangleList);
						if (newTriangles.Any())
							triangles.AddRange(newTriangles);
					}
				}

				// Emptied whether or not the vertex was removed; a vertex's list is read only at
				// the start of its own visit.
				vertex.ClearTriangles();
			}

			// Triangles invalidated during the loop remain in the list and are skipped by
			// TrimVertices and AddTriangles.
			_OptimizedSurface = BuildOptimizedSurface(container, _OriginalSurface, triangles);
			// Clip the surface
			CopyModelBoundaries(Project, _OriginalSurface, _OptimizedSurface);

			CYRAREX_ProgressBar.Title = string.Empty;
			return true;
		}

		/// <summary>
		/// Requires CreateOptimizedSurface to have run. Samples the optimized surface at each
		/// original vertex's position and keeps the largest absolute height difference. Vertices
		/// where PickSurface finds no surface are skipped, and 0 is returned when none can be
		/// picked.
		/// </summary>
		public double ComputeMaxDeltaHeight()
		{
			var deltaHeight = 0.0;
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_ComputingDelta;
			var numberOfVertices = _OriginalSurface.NumberOfVertices;
			for (var i = 0; i < numberOfVertices; i++)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)i / numberOfVertices * 100));
				var vertex = _OriginalSurface.GetVertexPoint(i);
				if (!_OptimizedSurface.PickSurface(vertex, out var optimizedVertex))
					continue;

				var currentDeltaHeight = Math.Abs(vertex.Z - optimizedVertex.Z);
				if (currentDeltaHeight > deltaHeight)
					deltaHeight = currentDeltaHeight;
			}

			return deltaHeight;
		}

		/// <summary>
		/// Adds a blue polyline named Feature to the surface's site, with one node per given vertex
		/// in order; only X and Y are set on each node.
		/// </summary>
		private static void ShowDebugPolyLine(Model3D surface, IEnumerable<int> vertexIndices)
		{
			var point = default(Point3D);
			var polyLine = (PolyLine)(surface.GetSite() as IMemberManagement).Add(typeof(PolyLine));
			polyLine.Name = "Feature";
			polyLine.Color = System.Drawing.Color.Blue;
			foreach (var pointIdx in vertexIndices)
			{
				PolyLineBase.PolyLineNode node;
				point = surface.GetVertexPoint(pointIdx);
				node = new PolyLineBase.PolyLineNode();
				node.X = point.X;
				node.Y = point.Y;
				polyLine.AddNode(node);
			}

		}

		/// <summary>
		/// List position equals vertex index, which every vertices[...] lookup in this class relies
		/// on. Vertices on the surface boundary start with the outline flag, all others with status
		/// 0.
		/// </summary>
		private static List<SurfaceVertex> BuildVertexList(Model3D surface)
		{
			// Get the boundary
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_GettingVertex;
			var boundaryIndices = surface.GetBoundaryAsPointIndex();

			var vertices = new List<SurfaceVertex>();
			var vertexCount = surface.NumberOfVertices;

			for (var vertexIndex = 0; vertexIndex < vertexCount; vertexIndex++)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)vertexIndex / vertexCount * 100));
				var point = surface.GetVertexPoint(vertexIndex);

				var status = 0;
				if (boundaryIndices.Contains(vertexIndex))
				{
					status |= SurfaceVertex.Status_Outline;
				}

				vertices.Add(new SurfaceVertex(vertexIndex, point, status));
			}

			return vertices;
		}

		/// <summary>
		/// Collects each present triangle's corners and, when considerBreakline is set, each edge
		/// the surface reports as a breakline. Edge k runs from corner k to corner k + 1, wrapping
		/// from 2 back to 0. An edge shared by two triangles is stored once because IsSame ignores
		/// direction.
		/// </summary>
		private static (List<SurfaceTriangle>, List<SurfaceBreaklineSegment>) BuildTriangleList(Model3D surface, bool considerBreakline)
		{
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_GettingTriangle;
			var breakSegments = new List<SurfaceBreaklineSegment>();
			var triangles = new List<SurfaceTriangle>();
			var triangleCount = surface.NumberOfTriangles;
			for (var triangleIndex = 0; triangleIndex < triangleCount; triangleIndex++)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)triangleIndex / triangleCount * 100));
				// Absent triangle slots are skipped, so list positions need not match surface
				// triangle indices.
				if (!surface.IsTrianglePresent(triangleIndex))
					continue;

				var vertexIndex0 = surface.GetTriangleIVertex(triangleIndex, 0);
				var vertexIndex1 = surface.GetTriangleIVertex(triangleIndex, 1);
				var vertexIndex2 = surface.GetTriangleIVertex(triangleIndex, 2);

				triangles.Add(new SurfaceTriangle(vertexIndex0, vertexIndex1, vertexIndex2));

				if (!considerBreakline)
					continue;

				surface.GetTriangleBreakLine(triangleIndex, 0, out var bl0Found, out var idx, out var visBit);
				if (bl0Found)
				{
					var segment0 = new SurfaceBreaklineSegment(vertexIndex0, vertexIndex1);
					if (!ContainsBreaklineSegment(breakSegments, segment0))
					{
						breakSegments.Add(segment0);
					}
				}

				surface.GetTriangleBreakLine(triangleIndex, 1, out var bl1Found, out idx, out visBit);
				if (bl1Found)
				{
					var segment1 = new SurfaceBreaklineSegment(vertexIndex1, vertexIndex2);
					if (!ContainsBreaklineSegment(breakSegments, segment1))
					{
						breakSegments.Add(segment1);
					}

				}

				surface.GetTriangleBreakLine(triangleIndex, 2, out var bl2Found, out idx, out visBit);
				if (bl2Found)
				{
					var segment2 = new SurfaceBreaklineSegment(vertexIndex2, vertexIndex0);
					if (!ContainsBreaklineSegment(breakSegments, segment2))
					{
						breakSegments.Add(segment2);
					}

				}
			}

			return (triangles, breakSegments);

		}

		/// <summary>
		/// Links each triangle at its three corners; AddTriangle ignores corners that are already
		/// flagged, so outline vertices keep empty lists.
		/// </summary>
		private static void UpdateVertexStatus(List<SurfaceVertex> vertices, IEnumerable<SurfaceTriangle> triangles)
		{
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_ProcessTriangle;
			var triangleCount = triangles.Count();
			var finProcess = 0;
			foreach (var triangle in triangles)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)finProcess / triangleCount * 100));
				vertices[triangle.VertexIndex0].AddTriangle(triangle);
				finProcess++;
				vertices[triangle.VertexIndex1].AddTriangle(triangle);
				vertices[triangle.VertexIndex2].AddTriangle(triangle);
			}

		}

		/// <summary>
		/// Only sets flags; triangle lists already built for these vertices are left in place.
		/// </summary>
		private static void UpdateVertexStatusForBreakline(List<SurfaceVertex> vertices, IEnumerable<SurfaceBreaklineSegment> breaklines)
		{
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_ProcessBreakKine;
			var breaklineCount = breaklines.Count();
			var finProcess = 0;
			foreach (var breakline in breaklines)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)finProcess / breaklineCount * 100));
				finProcess++;
				vertices[breakline.VertexIndex0].Status |= SurfaceVertex.Status_Breakline;
				vertices[breakline.VertexIndex1].Status |= SurfaceVertex.Status_Breakline;
			}

		}

		/// <summary>
		/// Returns a new list ordered by X, then Y, then Z, leaving the input order untouched;
		/// identical points compare as 0.
		/// </summary>
		private static List<SurfaceVertex> SortVertexList(IEnumerable<SurfaceVertex> vertices)
		{
			var sortVertices = new List<SurfaceVertex>(vertices);
			sortVertices.Sort((x, y) =>
			{
				if (x.Vertex.X < y.Vertex.X)
					return -1;
				if (x.Vertex.X > y.Vertex.X)
					return 1;

				if (x.Vertex.Y < y.Vertex.Y)
					return -1;
				if (x.Vertex.Y > y.Vertex.Y)
					return 1;

				if (x.Vertex.Z < y.Vertex.Z)
					return -1;
				if (x.Vertex.Z > y.Vertex.Z)
					return 1;

				return 0;
			});
			return sortVertices;
		}

		/// <summary>
		/// Returns the normal of the plane through the three points.
		/// </summary>
		private Vector3D CalculatePlaneVector(ref Point3D p0, ref Point3D p1, ref Point3D p2)
		{
			var plane = new Plane3D(ref p0, ref p1, ref p2);
			return plane.normal;
		}

		/// <summary>
		/// Linear scan with direction-independent comparison, so (3, 7) matches a stored (7, 3).
		/// </summary>
		private static bool ContainsBreaklineSegment(List<SurfaceBreaklineSegment> list, SurfaceBreaklineSegment segment)
		{
			foreach (var element in list)
			{
				if (element.IsSame(segment))
					return true;
			}

			return false;
		}

		/// <summary>
		/// For each valid fan triangle, takes the edge that does not touch the vertex and keeps the
		/// triangle's corner order; e.g. triangle (5, 8, 2) around vertex 8 gives edge (2, 5).
		/// Triangles without the vertex add nothing.
		/// </summary>
		private List<SurfaceBreaklineSegment> GetOutlineBreaklines(IEnumerable<SurfaceTriangle> sameSideTriangles, SurfaceVertex vertex)
		{
			var list = new List<SurfaceBreaklineSegment>();

			foreach (var triangle in sameSideTriangles)
			{
				if (!triangle.IsValid)
					continue;

				if (triangle.VertexIndex0 == vertex.Index)
				{
					list.Add(new SurfaceBreaklineSegment(triangle.VertexIndex1, triangle.VertexIndex2));
				}
				else if (triangle.VertexIndex1 == vertex.Index)
				{
					list.Add(new SurfaceBreaklineSegment(triangle.VertexIndex2, triangle.VertexIndex0));
				}
				else if (triangle.VertexIndex2 == vertex.Index)
				{
					list.Add(new SurfaceBreaklineSegment(triangle.VertexIndex0, triangle.VertexIndex1));
				}

			}

			return list;
		}

		/// <summary>
		/// Chains the ring edges into a vertex sequence by matching either end of each edge,
		/// consuming outlineBreaklineList as it goes. Only when the chain returns to its start is
		/// the repeated start dropped and the polygon triangulated; e.g. edges (a, b), (b, c), (c,
		/// d), (d, a) give a, b, c, d. An open chain yields an empty list.
		/// </summary>
		private static List<SurfaceTriangle> BuildValidTriangleList(Model3D surface, List<SurfaceBreaklineSegment> outlineBreaklineList, List<SurfaceBreaklineSegment> breaklineList)
		{
			var boundaryVertexIndexList = new List<int>();
			if (outlineBreaklineList.Count == 0)
				return new List<SurfaceTriangle>();

			boundaryVertexIndexList.Add(outlineBreaklineList[0].VertexIndex0);
			boundaryVertexIndexList.Add(outlineBreaklineList[0].VertexIndex1);
			outlineBreaklineList.RemoveAt(0);

			while (outlineBreaklineList.Count > 0)
			{
				var canContinue = false;
				for (var i = 0; i < outlineBreaklineList.Count; i++)
				{
					if (boundaryVertexIndexList[boundaryVertexIndexList.Count - 1] == outlineBreaklineList[i].VertexIndex0)
					{
						boundaryVertexIndexList.Add(outlineBreaklineList[i].VertexIndex1);
						outlineBreaklineList.RemoveAt(i);
						canContinue = true;
						break;
					}

					if (boundaryVertexIndexList[boundaryVertexIndexList.Count - 1] == outlineBreaklineList[i].VertexIndex1)
					{
						boundaryVertexIndexList.Add(outlineBreaklineList[i].VertexIndex0);
						outlineBreaklineList.RemoveAt(i);
						canContinue = true;
						break;
					}

				}

				// No remaining edge attaches to the current end, so the chain stops growing and
				// the closure test below decides the result.
				if (!canContinue)
					break;
			}

			if (boundaryVertexIndexList[0] == boundaryVertexIndexList[boundaryVertexIndexList.Count - 1])
			{
				boundaryVertexIndexList.RemoveAt(boundaryVertexIndexList.Count - 1);
				return BuildTriangleList(surface, boundaryVertexIndexList.ToArray(), breaklineList);
			}

			return new List<SurfaceTriangle>();
		}

		/// <summary>
		/// Triangulates the closed ring of surface vertices in a fresh surface-type Gem and maps
		/// the results back to surface vertex indices through vertexIndexOfGemVertex. Ring edges
		/// are added as breaklines, and so is each stored breakline whose two ends are both on the
		/// ring. A simple ring of n vertices triangulates into n - 2 triangles, e.g. 5 for a ring
		/// of 7.
		/// </summary>
		private static List<SurfaceTriangle> BuildTriangleList(Model3D surface, int[] boundaryVertexIndices, IEnumerable<SurfaceBreaklineSegment> breaklines)
		{
			var index = new Dictionary<int, int>();
			var vertexIndexOfGemVertex = new Dictionary<int, int>();
			var gem = new Gem(Gem.ModelType.Surface);
			gem.ShowProgressBar = false;
			PolySeg boundaryPolySeg;

			var lastVertex = Point3D.Undefined;
			boundaryPolySeg = new PolySeg();
			foreach (var vertexIndex in boundaryVertexIndices)
			{
				var vertexPoint = surface.GetVertexPoint(vertexIndex);
				if (!lastVertex.IsUndefined)
				{
					boundaryPolySeg.Add(new Line(lastVertex, vertexPoint));
				}

				lastVertex = vertexPoint;

				var gemVertexSerial = gem.AddVertex(false, GemVertexType.Regular, 0, ref vertexPoint);
				vertexIndexOfGemVertex[gemVertexSerial] = vertexIndex;
				index[vertexIndex] = gemVertexSerial;
			}

			boundaryPolySeg.Close(true);

			// Ring edges are added as breaklines between consecutive positions, and the call after
			// the loop closes the ring from the last position to the first.
			for (var i = 0; i < boundaryVertexIndices.Length - 1; i++)
			{
				gem.AddBreakline(false, 0, i, i + 1);
			}

			gem.AddBreakline(false, 0, boundaryVertexIndices.Length - 1, 0);
			if (breaklines != null)
			{
				foreach (var breakline in breaklines)
				{
					// Any breakline with an end off the ring maps to -1 and is skipped.
					var index0 = index.ContainsKey(breakline.VertexIndex0) ? index[breakline.VertexIndex0] : -1;
					var index1 = index.ContainsKey(breakline.VertexIndex1) ? index[breakline.VertexIndex1] : -1;
					if (index0 < 0 || index1 < 0)
						continue;

					gem.AddBreakline(false, 0, index0, index1);
				}
			}

			gem.ConstructSurface();
			var newTriangleCount = gem.NumberOfTriangles;
			var newTriangles = new List<SurfaceTriangle>();
			for (var newTriangleIndex = 0; newTriangleIndex < newTriangleCount; newTriangleIndex++)
			{
				gem.GetTriangleVertex(newTriangleIndex, 0, out var newVertex0Index, out var point0);
				gem.GetTriangleVertex(newTriangleIndex, 1, out var newVertex1Index, out var point1);
				gem.GetTriangleVertex(newTriangleIndex, 2, out var newVertex2Index, out var point2);
				var centroid = Triangle3D.Centroid(ref point0, ref point1, ref point2);
				// Triangles whose centroid falls outside the ring polygon, such as ones spanning a
				// concave notch, are discarded.
				if (boundaryPolySeg.PointInPolyseg(centroid) == PolySeg.InsideStatus.OUT)
					continue;

				var vertexIndex0 = vertexIndexOfGemVertex[newVertex0Index];
				var vertexIndex1 = vertexIndexOfGemVertex[newVertex1Index];
				var vertexIndex2 = vertexIndexOfGemVertex[newVertex2Index];

				newTriangles.Add(new SurfaceTriangle(vertexIndex0, vertexIndex1, vertexIndex2));
			}

			return newTriangles;
		}

		/// <summary>
		/// Tests in plan view whether the two segments intersect, collecting intersection points
		/// into a throw-away Intersections object.
		/// </summary>
		private bool IsLineIntersectingXY(ref Point3D start0, ref Point3D end0, ref Point3D start1, ref Point3D end1)
		{
			var intersections = new Intersections();
			return Line2D.IntersectLine(ref start0, ref end0, ref start1, ref end1, intersections);
		}

		/// <summary>
		/// Checks the side of p2 against the line p0, p1 and swaps p1 and p2 when it is not on the
		/// left, so Triangle2D.IsPointInside always receives the same winding.
		/// </summary>
		private static bool IsPointInsideTriangleXY(ref Point3D p0, ref Point3D p1, ref Point3D p2, ref Point3D point)
		{
			if (Line2D.SideOfPoint(ref p0, ref p1, ref p2) == Line2D.Loc.LEFT)
			{
				return Triangle2D.IsPointInside(ref p0, ref p1, ref p2, ref point);
			}

			return Triangle2D.IsPointInside(ref p0, ref p2, ref p1, ref point);
		}

		/// <summary>
		/// Finds the edge shared by the two triangles and each one's opposite corner, then tests
		/// each opposite corner against the other triangle's circle from Triangle2D.ComputeCircle,
		/// comparing against the square root of the returned radius value. Returns false if a
		/// circle cannot be computed or neither corner is inside. Otherwise it returns true unless
		/// the shared edge is a stored breakline.
		/// </summary>
		private bool IsTriangleCloseToBreakline(Model3D surface, SurfaceTriangle triangle, SurfaceTriangle newTriangle, List<SurfaceBreaklineSegment> breaklines)
		{
			TriangulateCommon(triangle, newTriangle, out var index0, out var index1, out var index2, out var finalVertexIndex);
			var point0 = surface.GetVertexPoint(index0);
			var point1 = surface.GetVertexPoint(index1);
			var point2 = surface.GetVertexPoint(index2);
			var point3 = surface.GetVertexPoint(finalVertexIndex);

			if (!Triangle2D.ComputeCircle(ref point0, ref point1, ref point2, out var newCentroid, out var newRadius))
				return false;

			if (!Triangle2D.ComputeCircle(ref point1, ref point0, ref point3, out var orgCentroid, out var orgRadius))
				return false;

			if (!(Point3D.Distance2D(ref newCentroid, ref point3) < Math.Sqrt(newRadius))
				&& !(Point3D.Distance2D(ref orgCentroid, ref point2) < Math.Sqrt(orgRadius)))
				return false;

			if (breaklines == null)
				return true;

			return !ContainsBreaklineSegment(breaklines, new SurfaceBreaklineSegment(index0, index1));
		}

		/// <summary>
		/// The first two corners of first that second also has become the common pair, in first's
		/// corner order; a third shared corner is ignored. Each triangle's other index is its first
		/// corner outside that pair, and any output not found stays -1.
		/// </summary>
		private void TriangulateCommon(SurfaceTriangle first, SurfaceTriangle second, out int commonIndex0, out int commonIndex1, out int firstOtherIndex, out int secondOtherIndex)
		{
			commonIndex0 = -1;
			commonIndex1 = -1;
			secondOtherIndex = -1;
			firstOtherIndex = -1;
			if (second.HasVertexIndex(first.VertexIndex0))
			{
				if (commonIndex0 < 0)
				{
					commonIndex0 = first.VertexIndex0;
				}
				else if (commonIndex1 < 0)
				{
					commonIndex1 = first.VertexIndex0;
				}
			}

			if (second.HasVertexIndex(first.VertexIndex1))
			{
				if (commonIndex0 < 0)
				{
					commonIndex0 = first.VertexIndex1;
				}
				else if (commonIndex1 < 0)
				{
					commonIndex1 = first.VertexIndex1;
				}

			}

			if (second.HasVertexIndex(first.VertexIndex2))
			{
				if (commonIndex0 < 0)
				{
					commonIndex0 = first.VertexIndex2;
				}
				else if (commonIndex1 < 0)
				{
					commonIndex1 = first.VertexIndex2;
				}

			}

			if (first.VertexIndex0 != commonIndex0 && first.VertexIndex0 != commonIndex1)
			{
				firstOtherIndex = first.VertexIndex0;
			}
			else if (first.VertexIndex1 != commonIndex0 && first.VertexIndex1 != commonIndex1)
			{
				firstOtherIndex = first.VertexIndex1;
			}
			else if (first.VertexIndex2 != commonIndex0 && first.VertexIndex2 != commonIndex1)
			{
				firstOtherIndex = first.VertexIndex2;
			}

			if (second.VertexIndex0 != commonIndex0 && second.VertexIndex0 != commonIndex1)
			{
				secondOtherIndex = second.VertexIndex0;
				return;
			}

			if (second.VertexIndex1 != commonIndex0 && second.VertexIndex1 != commonIndex1)
			{
				secondOtherIndex = second.VertexIndex1;
				return;
			}

			if (second.VertexIndex2 != commonIndex0 && second.VertexIndex2 != commonIndex1)
			{
				secondOtherIndex = second.VertexIndex2;
			}

		}

		/// <summary>
		/// Returns the first triangle in list order whose plan-view area contains point, or null.
		/// </summary>
		private static SurfaceTriangle FindValidTriangle(Model3D surface, Point3D point, List<SurfaceTriangle> triangleList)
		{
			foreach (var current in triangleList)
			{
				var p0 = surface.GetVertexPoint(current.VertexIndex0);
				var p1 = surface.GetVertexPoint(current.VertexIndex1);
				var p2 = surface.GetVertexPoint(current.VertexIndex2);
				if (!IsPointInsideTriangleXY(ref p0, ref p1, ref p2, ref point)) continue;

				return current;
			}
			return null;
		}

		/// <summary>
		/// Fits a plane through the triangle's corners and subtracts its elevation at point's XY
		/// position from point's Z.
		/// </summary>
		private static double GetDeltaHeight(Model3D surface, Point3D point, SurfaceTriangle triangle)
		{
			var p0 = surface.GetVertexPoint(triangle.VertexIndex0);
			var p1 = surface.GetVertexPoint(triangle.VertexIndex1);
			var p2 = surface.GetVertexPoint(triangle.VertexIndex2);
			var plane = new Plane3D(ref p0, ref p1, ref p2);
			return point.Z - plane.ElevationOfPoint(ref point);
		}

		/// <summary>
		/// True when every removed vertex recorded on the triangles is within tolerance of its own
		/// triangle's plane, stopping at the first that is not. A list with no removed vertices
		/// passes.
		/// </summary>
		private static bool CheckValidTriangleList(Model3D surface, double tolerance, IReadOnlyList<SurfaceTriangle> triangleList)
		{
			foreach (var triangle in triangleList)
			{
				foreach (var vertexIndex in triangle.RemovedVertexIndices)
				{
					var vertex = surface.GetVertexPoint(vertexIndex);
					if (Math.Abs(GetDeltaHeight(surface, vertex, triangle)) > tolerance)
					{
						return false;
					}

				}

			}
			return true;
		}

		/// <summary>
		/// Detaches each old fan triangle from its corners, overwrites it in place with the new
		/// triangle at the same position and relinks it, so objects already in the main triangle
		/// list stay there. Old triangles beyond the new count are invalidated, and new ones beyond
		/// the old count are linked and returned. E.g. a fan of 5 replaced by 3: the first three
		/// old objects take the new corners, the last two are invalidated, and none are returned.
		/// </summary>
		private static List<SurfaceTriangle> BuildNewTriangleList(List<SurfaceVertex> vertices, List<SurfaceTriangle> oldTriangleList, List<SurfaceTriangle> newTriangleList)
		{
			for (int i = 0; i < oldTriangleList.Count; i++)
			{
				var oldTriangle = oldTriangleList[i];
				vertices[oldTriangle.VertexIndex0].RemoveTriangle(oldTriangle);
				vertices[oldTriangle.VertexIndex1].RemoveTriangle(oldTriangle);
				vertices[oldTriangle.VertexIndex2].RemoveTriangle(oldTriangle);

				if (i >= newTriangleList.Count)
				{
					// Detached above first, so no vertex list still holds this triangle once its
					// removed-vertex list becomes null.
					oldTriangle.Invalidate();
					continue;
				}

				var newTriangle = newTriangleList[i];
				oldTriangle.CopyFrom(newTriangle);

				vertices[oldTriangle.VertexIndex0].AddTriangle(oldTriangle);
				vertices[oldTriangle.VertexIndex1].AddTriangle(oldTriangle);
				vertices[oldTriangle.VertexIndex2].AddTriangle(oldTriangle);
			}

			var extraTriangles = new List<SurfaceTriangle>();
			for (var extraIndex = 0; extraIndex < newTriangleList.Count - oldTriangleList.Count; extraIndex++)
			{
				var triangle = newTriangleList[oldTriangleList.Count + extraIndex];
				extraTriangles.Add(triangle);
				vertices[triangle.VertexIndex0].AddTriangle(triangle);
				vertices[triangle.VertexIndex1].AddTriangle(triangle);
				vertices[triangle.VertexIndex2].AddTriangle(triangle);

			}

			return extraTriangles;
		}

		/// <summary>
		/// Builds the result from valid triangles only: their vertices go in by ascending original
		/// index, and each triangle's three edges become breaklines between the mapped batch
		/// indices. The display mode turns on perimeter and labels and clears wireframe and arrows.
		/// </summary>
		private static Model3D BuildOptimizedSurface(IMemberManagement container, Model3D orgSurface, List<SurfaceTriangle> triangles)
		{
			var vertices = TrimVertices(triangles);
			// The format string is applied to the original name, and the result is made unique
			// within container.
			var name = Model3D.GetUniqueName(string.Format(StrongTypedStringTable.SurfaceOptimizer_OptimizedSurfaceNameFormat, orgSurface.Name), null, container);
			var optimizedSurface = container.Add(typeof(Model3D)) as Model3D;

			optimizedSurface.Name = name;
			var mode = optimizedSurface.Mode;
			mode |= DisplayMode.DisplayPerimeter;
			mode |= DisplayMode.DisplayModelLabel;
			mode |= DisplayMode.DisplayVertexLabel;
			mode = mode & ~DisplayMode.DisplayWireframeMode;
			mode = mode & ~DisplayMode.UseArrows;
			optimizedSurface.SetAndTransactDisplayMode(mode);
			optimizedSurface.FaceDisplacement = 1;
			var batchBuilder = optimizedSurface.GetGemBatchBuilder();
			var vertexIndex = AddVertices(orgSurface, batchBuilder, vertices);
			AddTriangles(batchBuilder, triangles, vertexIndex);
			batchBuilder.Construction();
			batchBuilder.CommitWarningFlags();
			batchBuilder.Construction();
			batchBuilder.CommitGem();
			return optimizedSurface;
		}

		/// <summary>
		/// When the original surface has boundaries, the optimized surface gets the same boundary
		/// serial numbers and is clipped by them; with none, it is left unclipped.
		/// </summary>
		private static void CopyModelBoundaries(Project project, Model3D originalSurface, Model3D optimizedSurface)
		{
			var sourceBoundary = ModelBoundaries.GetModelBoundaries(project, originalSurface.SerialNumber, false);
			if (sourceBoundary == null || sourceBoundary.Count == 0)
				return;

			var targetBoundary = ModelBoundaries.GetModelBoundaries(project, optimizedSurface.SerialNumber, true);
			foreach (ISnapIn snapIn in sourceBoundary)
			{
				targetBoundary.Add(snapIn.SerialNumber);
			}

			ModelBoundaries.ClipModelByBoundaries(optimizedSurface);
		}

		/// <summary>
		/// Collects each vertex used by a valid triangle once, via the HashSet, and sorts the
		/// result ascending. Vertices used only by invalidated triangles, including every removed
		/// vertex, are left out.
		/// </summary>
		private static List<int> TrimVertices(List<SurfaceTriangle> triangles)
		{
			var triangleCount = triangles.Count;
			var vertexResult = new List<int>();
			var registered = new HashSet<int>();
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_GettingVertexInfo;
			for (var triangleIndex = 0; triangleIndex < triangleCount; triangleIndex++)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)triangleIndex / triangleCount * 100));
				var triangle = triangles[triangleIndex];
				if (!triangle.IsValid)
					continue;

				if (!registered.Contains(triangle.VertexIndex0))
				{
					vertexResult.Add(triangle.VertexIndex0);
					registered.Add(triangle.VertexIndex0);
				}

				if (!registered.Contains(triangle.VertexIndex1))
				{
					vertexResult.Add(triangle.VertexIndex1);
					registered.Add(triangle.VertexIndex1);
				}

				if (registered.Contains(triangle.VertexIndex2))
					continue;

				vertexResult.Add(triangle.VertexIndex2);
				registered.Add(triangle.VertexIndex2);
			}

			vertexResult.Sort((x, y) => x < y ? -1 : x > y ? 1 : 0);
			return vertexResult;
		}

		/// <summary>
		/// Maps each original vertex index to the index the batch builder returns for it;
		/// Dictionary.Add would throw on a repeated index, which TrimVertices rules out.
		/// </summary>
		private static Dictionary<int, int> AddVertices(Model3D surface, GemBatchBuilder surfaceBatchBuilder, List<int> vertexList)
		{
			var vertexResult = new Dictionary<int, int>();
			var vertexCount = vertexList.Count;
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_RegisteringVertex;
			for (var vertexListIndex = 0; vertexListIndex < vertexCount; vertexListIndex++)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)vertexListIndex / vertexCount * 100));
				var vertexIndex = vertexList[vertexListIndex];
				var vertex = surface.GetVertexPoint(vertexIndex);
				var vertexBatchIndex = surfaceBatchBuilder.AddVertex(ref vertex);
				vertexResult.Add(vertexIndex, vertexBatchIndex);
			}
			return vertexResult;
		}

		/// <summary>
		/// Every corner of a valid triangle has a mapping, because TrimVertices gathered vertices
		/// from this same list with the same validity filter.
		/// </summary>
		private static void AddTriangles(GemBatchBuilder surfaceBatchBuilder, List<SurfaceTriangle> triangles, Dictionary<int, int> vertexIndex)
		{
			var processedTriangles = 0;
			var triangleCount = triangles.Count;
			CYRAREX_ProgressBar.Title = StrongTypedStringTable.SurfaceOptimizer_RegisteringTriangle;
			while (processedTriangles < triangleCount)
			{
				CYRAREX_ProgressBar.SetProgress((int)((double)processedTriangles / triangleCount * 100));
				var triangle = triangles[processedTriangles];
				if (triangle.IsValid)
				{
					var iVertex0 = vertexIndex[triangle.VertexIndex0];
					var iVertex1 = vertexIndex[triangle.VertexIndex1];
					var iVertex2 = vertexIndex[triangle.VertexIndex2];

					surfaceBatchBuilder.AddBreakline(
						0,
						iVertex0,
						iVertex1);
					surfaceBatchBuilder.AddBreakline(
						0,
						iVertex1,
						iVertex2);
					surfaceBatchBuilder.AddBreakline(
						0,
						iVertex2,
						iVertex0);
				}

				processedTriangles++;
			}
		}

		/// <summary>
		/// Working copy of one vertex: its index, position, status flags and the triangles
		/// currently linked to it.
		/// </summary>
		private class SurfaceVertex
		{
			public int Index = -1;
			public Point3D Vertex = global::Brimeto.Vce.Geometry.Point3D.Undefined;
			/// <summary>
			/// Bit flags; 0 means normal, and only normal vertices are candidates for removal.
			/// </summary>
			public int Status;
			public LinkedList<SurfaceTriangle> Triangles;
			public const int Status_Normal = 0;
			public const int Status_Outline = 1;
			public const int Status_Breakline = 2;

			public SurfaceVertex(int index, Point3D point, int status)
			{
				Index = index;
				Vertex = point;
				Triangles = new LinkedList<SurfaceTriangle>();
				Status = status;
			}

			public bool IsNormal
			{
				get { return Status == Status_Normal; }
			}

			/// <summary>
			/// Ignores the triangle for flagged vertices, so an outline vertex never collects
			/// triangles.
			/// </summary>
			public void AddTriangle(SurfaceTriangle triangle)
			{
				if (IsNormal)
				{
					Triangles.AddLast(triangle);
				}
			}

			/// <summary>
			/// Removes the first entry referring to this triangle; a triangle that is not in the
			/// list is ignored.
			/// </summary>
			public void RemoveTriangle(SurfaceTriangle triangle)
			{
				Triangles.Remove(triangle);
			}

			public void ClearTriangles()
			{
				Triangles.Clear();
			}
		}

		/// <summary>
		/// Edge between two vertex indices; direction matters for chaining the ring but not for
		/// IsSame.
		/// </summary>
		private class SurfaceBreaklineSegment
		{
			public int VertexIndex0 = -1;
			public int VertexIndex1 = -1;

			public SurfaceBreaklineSegment(int vertex0Index, int vertex1Index)
			{
				VertexIndex0 = vertex0Index;
				VertexIndex1 = vertex1Index;
			}

			/// <summary>
			/// Counts how many of this segment's ends appear in other; a count of 2 means the same
			/// edge either way round.
			/// </summary>
			public bool IsSame(SurfaceBreaklineSegment other)
			{
				var loop = 0;
				if (VertexIndex0 == other.VertexIndex0 || VertexIndex0 == other.VertexIndex1)
				{
					loop++;
				}

				if (VertexIndex1 == other.VertexIndex0 || VertexIndex1 == other.VertexIndex1)
				{
					loop++;
				}

				return loop == 2;
			}
		}

		/// <summary>
		/// Working triangle: three corner indices plus the removed vertices whose heights it
		/// currently stands in for.
		/// </summary>
		private class SurfaceTriangle
		{
			public int Index = -1;
			public int VertexIndex0 = -1;
			public int VertexIndex1 = -1;
			public int VertexIndex2 = -1;
			public LinkedList<int> RemovedVertexIndices;
			/// <summary>
			/// Counter shared by every instance across all runs, so Index is unique within the
			/// process rather than within one optimizer.
			/// </summary>
			static int _sIndex;

			public SurfaceTriangle(int vertexIndex0, int vertexIndex1, int vertexIndex2)
			{
				Index = _sIndex++;
				VertexIndex0 = vertexIndex0;
				VertexIndex1 = vertexIndex1;
				VertexIndex2 = vertexIndex2;
				RemovedVertexIndices = new LinkedList<int>();
			}

			/// <summary>
			/// The copy draws a new Index instead of taking other's.
			/// </summary>
			public SurfaceTriangle(SurfaceTriangle other)
			{
				Index = _sIndex++;
				CopyFrom(other);
			}

			/// <summary>
			/// Invalidate sets all corners to -1, so the first corner alone decides validity.
			/// </summary>
			public bool IsValid
			{
				get { return VertexIndex0 >= 0; }
			}

			public bool HasVertexIndex(int vertexIndex)
			{
				if (!IsValid)
					return false;

				if (VertexIndex0 == vertexIndex || VertexIndex1 == vertexIndex)
				{
					return true;
				}

				return VertexIndex2 == vertexIndex;
			}

			public void AddRemovedVertexIndex(int vertexIndex)
			{
				RemovedVertexIndices.AddLast(vertexIndex);
			}

			public void CopyFrom(SurfaceTriangle other)
			{
				VertexIndex0 = other.VertexIndex0;
				VertexIndex1 = other.VertexIndex1;
				VertexIndex2 = other.VertexIndex2;
				// Copied into a new list, so later additions on either triangle leave the other
				// unchanged.
				RemovedVertexIndices = new LinkedList<int>(other.RemovedVertexIndices);
			}

			/// <summary>
			/// Marks the triangle as dropped; RemovedVertexIndices becomes null, so it should be
			/// read only after an IsValid check.
			/// </summary>
			public void Invalidate()
			{
				VertexIndex0 = -1;
				VertexIndex1 = -1;
				VertexIndex2 = -1;
				RemovedVertexIndices = null;
			}
		}
	}
}
