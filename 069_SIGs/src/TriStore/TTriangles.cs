using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TriStore
{
	/// <summary>
	/// The triangles of a model. FTriangleClass is the class CreateTriangle makes.
	/// </summary>
	[TUnitName("TriStore")]
	public class TTriangles : TTriangleList
	{
		protected internal Type FTriangleClass = typeof(TTriangle);

		public TTriangles()
		{
		}

		public virtual TTriangle CreateTriangle(TTriVertex Vertex1, TTriVertex Vertex2, TTriVertex Vertex3)
		{
			return new TTriangle(Vertex1, Vertex2, Vertex3);
		}

		public TTriangle AddTriangle(TTriVertex Vertex1, TTriVertex Vertex2, TTriVertex Vertex3)
		{
			TTriangle Result = CreateTriangle(Vertex1, Vertex2, Vertex3);
			Add(Result);
			return Result;
		}

		/// <summary>
		/// Joins each triangle to the ones across its sides: two triangles are neighbours when one
		/// has a side from A to B and the other a side from B to A.
		/// </summary>
		public void BuildLinks()
		{
			Dictionary<KeyValuePair<TTriVertex, TTriVertex>, KeyValuePair<TTriangle, int>> sides = new Dictionary<KeyValuePair<TTriVertex, TTriVertex>, KeyValuePair<TTriangle, int>>();
			for (int i = 0; i < Count; i++)
			{
				TTriangle tri = this[i];
				for (int side = 0; side < 3; side++)
				{
					tri.Neighbour[side] = null;
					sides[new KeyValuePair<TTriVertex, TTriVertex>(tri.Vertex[side], tri.Vertex[(side + 1) % 3])] = new KeyValuePair<TTriangle, int>(tri, side);
				}
			}
			for (int i = 0; i < Count; i++)
			{
				TTriangle tri = this[i];
				for (int side = 0; side < 3; side++)
				{
					KeyValuePair<TTriangle, int> other;
					if (sides.TryGetValue(new KeyValuePair<TTriVertex, TTriVertex>(tri.Vertex[(side + 1) % 3], tri.Vertex[side]), out other))
						tri.Neighbour[side] = other.Key;
				}
			}
		}

		static TTriangles()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TriStore).TypeHandle);
		}
	}
}
