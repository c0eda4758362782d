using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace TTM
{
	/// <summary>
	/// A triangle's record: its three vertex numbers, then the numbers of the triangles across its
	/// three sides (0 where a side has none).
	/// </summary>
	public partial class TTTMTriangle
	{
		public void SaveToStream(TStream S, [In] TTTMHeaderRecord Header)
		{
			for (int i = 0; i < 3; i++)
				Units.TTM.WriteInteger(S, Vertex[i].Tag, (short)Header.VertexNumberSize);
			for (int i = 0; i < 3; i++)
				Units.TTM.WriteInteger(S, Neighbour[i] == null ? 0 : Neighbour[i].Tag, (short)Header.TriangleNumberSize);
		}

		/// <summary>Numbers outside the lists leave the vertex or neighbour empty.</summary>
		public void LoadFromStream(TStream S, [In] TTTMHeaderRecord Header, TriStore.TTriVertices Vertices, TTTMTriangles Triangles, int Number)
		{
			for (int i = 0; i < 3; i++)
			{
				int n = Units.TTM.ReadInteger(S, (short)Header.VertexNumberSize);
				Vertex[i] = n >= 1 && n <= Vertices.Count ? Vertices[n - 1] : null;
			}
			for (int i = 0; i < 3; i++)
			{
				int n = Units.TTM.ReadInteger(S, (short)Header.TriangleNumberSize);
				Neighbour[i] = n >= 1 && n <= Triangles.Count ? Triangles[n - 1] : null;
			}
			Tag = Number;
		}
	}
}
