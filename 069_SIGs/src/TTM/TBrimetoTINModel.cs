using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TTM
{
	/// <summary>
	/// A TIN model: its points, triangles, the triangles on its edge and the start points that
	/// point searches begin from, with the header the lists are written with.
	/// </summary>
	[TUnitName("TTM")]
	public class TBrimetoTINModel
	{
		public string ModelName = "";

		public double CoordinateResolution = Units.TTM.DefaultCoordinateResolution;

		public double ElevationResolution = Units.TTM.DefaultElevationResolution;

		public TTTMHeaderRecord Header;

		public TTTMVertices Vertices = new TTTMVertices();

		public TTTMTriangles Triangles = new TTTMTriangles();

		public TTTMEdges Edges = new TTTMEdges();

		public TTTMStartPoints StartPoints = new TTTMStartPoints();

		public void Clear()
		{
			StartPoints.Clear();
			Edges.Clear();
			Triangles.Clear();
			Vertices.Clear();
			Header = new TTTMHeaderRecord();
		}

		public void BuildTriangleLinks()
		{
			Triangles.BuildLinks();
		}

		/// <summary>The edge list holds each triangle that has a side without a neighbour.</summary>
		public void BuildEdgeList()
		{
			Edges.Clear();
			for (int i = 0; i < Triangles.Count; i++)
			{
				TTTMTriangle tri = Triangles[i] as TTTMTriangle;
				if (tri != null && tri.IsEdgeTriangle())
					Edges.AddTriangle(tri);
			}
		}

		/// <summary>
		/// Up to MaxStartPoints start points, at the centres of triangles taken evenly through the
		/// triangle list.
		/// </summary>
		public void BuildStartPointList()
		{
			StartPoints.Clear();
			int count = Math.Min((int)Units.TTM.MaxStartPoints, Triangles.Count);
			for (int i = 0; i < count; i++)
			{
				TriStore.TTriangle tri = Triangles[(int)((long)i * Triangles.Count / count)];
				double x = (tri.Vertex[0].X + tri.Vertex[1].X + tri.Vertex[2].X) / 3;
				double y = (tri.Vertex[0].Y + tri.Vertex[1].Y + tri.Vertex[2].Y) / 3;
				StartPoints.Add(new TTTMStartPoint(x, y, tri));
			}
		}

		/// <summary>
		/// Counts, numbers the items, and picks the sizes: 2-byte numbers while they fit, 8-byte
		/// coordinates measured from the model's lower corner.
		/// </summary>
		public void SetUpSizes()
		{
			double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
			Vertices.GetLimits(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
			Vertices.NumberVertices();
			Triangles.NumberTriangles();
			Header.MinimumEasting = minX; Header.MinimumNorthing = minY; Header.MinimumElevation = minZ;
			Header.MaximumEasting = maxX; Header.MaximumNorthing = maxY; Header.MaximumElevation = maxZ;
			Header.EastingOffsetValue = minX;
			Header.NorthingOffsetValue = minY;
			Header.ElevationOffsetValue = minZ;
			Header.NumberOfVertices = Vertices.Count;
			Header.NumberOfTriangles = Triangles.Count;
			Header.NumberOfEdgeRecords = Edges.Count;
			Header.NumberOfStartPoints = StartPoints.Count;
			Header.VertexCoordinateSize = 8;
			Header.VertexNumberSize = Vertices.Count <= short.MaxValue ? 2 : 4;
			Header.TriangleNumberSize = Triangles.Count <= short.MaxValue ? 2 : 4;
			Header.VertexRecordSize = 3 * Header.VertexCoordinateSize;
			Header.TriangleRecordSize = 3 * Header.VertexNumberSize + 3 * Header.TriangleNumberSize;
			Header.EdgeRecordSize = Header.TriangleNumberSize;
			Header.StartPointRecordSize = 2 * Header.VertexCoordinateSize + Header.TriangleNumberSize;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		static TBrimetoTINModel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}
	}
}
