using Borland.Delphi;

namespace TTM
{
	/// <summary>
	/// The counts and sizes the TIN model's lists are written with: how many items of each kind,
	/// the size in bytes of each record, of a coordinate (4 or 8) and of a vertex or triangle
	/// number (2 or 4), and the offsets subtracted from coordinates on writing.
	/// </summary>
	[TUnitName("TTM")]
	public struct TTTMHeaderRecord
	{
		public double EastingOffsetValue;

		public double NorthingOffsetValue;

		public double ElevationOffsetValue;

		public double MinimumEasting;

		public double MinimumNorthing;

		public double MinimumElevation;

		public double MaximumEasting;

		public double MaximumNorthing;

		public double MaximumElevation;

		public int VertexCoordinateSize;

		public int VertexNumberSize;

		public int TriangleNumberSize;

		public int NumberOfVertices;

		public int NumberOfTriangles;

		public int NumberOfEdgeRecords;

		public int NumberOfStartPoints;

		public int VertexRecordSize;

		public int TriangleRecordSize;

		public int EdgeRecordSize;

		public int StartPointRecordSize;
	}
}
