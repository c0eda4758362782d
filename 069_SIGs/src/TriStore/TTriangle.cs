using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TriStore
{
	/// <summary>
	/// A triangle of three vertices, counter-clockwise, and the triangles across its sides: side i
	/// runs from vertex i to vertex i+1 (the third side back to vertex 0); a side on the model's
	/// edge has no neighbour. Tag holds the triangle's 1-based number when the model is written.
	/// </summary>
	[TUnitName("TriStore")]
	public class TTriangle
	{
		public TTriVertex[] Vertex = new TTriVertex[3];

		public TTriangle[] Neighbour = new TTriangle[3];

		public int Tag;

		public TTriangle()
		{
		}

		public TTriangle(TTriVertex Vertex1, TTriVertex Vertex2, TTriVertex Vertex3)
		{
			Vertex[0] = Vertex1;
			Vertex[1] = Vertex2;
			Vertex[2] = Vertex3;
		}

		/// <summary>True when a side has no neighbour.</summary>
		public bool IsEdgeTriangle()
		{
			return Neighbour[0] == null || Neighbour[1] == null || Neighbour[2] == null;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		static TTriangle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TriStore).TypeHandle);
		}
	}
}
