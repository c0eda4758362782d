/*
 * Writes and reads the triangle and edge sections of a stream as fixed-size records, with sizes
 * and counts taken from a TTTMHeaderRecord. TTTMTriangles numbers its triangles from 1 in Tag, and
 * each triangle writes or reads its own record. TTTMEdges stores a triangle reference per edge and
 * writes it as that 1-based number, with 0 for none. On load, the triangles must be read first so
 * that edge numbers can be turned back into triangle objects. TTriangleList is a typed view over
 * an object list.
 */
using System;
using System.ComponentModel;
using Borland.Delphi.Units;
using Borland.Delphi;
using TriStore;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTM
{
	/// <summary>
	/// TTMTriangle
	/// </summary>
	[TUnitName("TTM")]
	public partial class TTTMTriangle : TriStore.TTriangle
	{
		static TTTMTriangle()
		{
			// Forces the static initializer of Units.TTM to run before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}


		public TTTMTriangle() : base()
		{
		}

		public TTTMTriangle(TTriVertex Vertex1, TTriVertex Vertex2, TTriVertex Vertex3) : base(Vertex1, Vertex2, Vertex3)
		{
		}
	} // TTTMTriangle

	/// <summary>
	/// TTMTriangles
	/// </summary>
	[TUnitName("TTM")]
	public class TTTMTriangles : TriStore.TTriangles
	{

		public TTTMTriangles() : base()
		{
			// CreateTriangle builds instances of this type.
			FTriangleClass = typeof(TTTMTriangle);
		}

		public override TTriangle CreateTriangle(TTriVertex Vertex1, TTriVertex Vertex2, TTriVertex Vertex3)
		{
			// Activator needs FTriangleClass to have a constructor taking three vertices; a result
			// that is not a TTriangle becomes null.
			TTriangle Result = System.Activator.CreateInstance(FTriangleClass, new System.Object[] {Vertex1, Vertex2, Vertex3}) as TTriangle;
			return Result;
		}

		public void SaveToStream(TStream S, [In]TTTMHeaderRecord Header)
		{
			// Tags are refreshed before writing so triangle numbers match the current list order,
			// which edge records also rely on.
			NumberTriangles();
			int LastIndex = Count - 1;
			int Index = 0;
			if (LastIndex >= Index)
			{
				// LastIndex becomes Count, so the do-while stops after the last item; an empty
				// list skips the loop.
				LastIndex++;
				do
				{
					(this[Index] as TTTMTriangle).SaveToStream(S, Header);
					Index++;
				} 
				while (Index != LastIndex);
			}
		}

		public void LoadFromStream(TStream S, [In]TTTMHeaderRecord Header, TTriVertices Vertices)
		{
			Int64 Available = S.Size - S.Position;
			// Rejects counts the remaining bytes cannot hold, e.g. 100 bytes with 12-byte records
			// allows at most 100/12+1 = 9 triangles; a record size of 0 skips the check.
			if ((Header.TriangleRecordSize > 0) && ((Int64)Header.NumberOfTriangles > Available / Header.TriangleRecordSize + 1))
			{
				throw ExceptionHelper.CreateFmt(typeof(Exception), "Triangle count %d exceeds the size of the file", new System.Object[] {Header.NumberOfTriangles});
			}
			Capacity = Header.NumberOfTriangles;
			int Remaining = Header.NumberOfTriangles;
			if (Remaining > 0)
			{
				do
				{
					// Every triangle is created empty before any record is read, so each
					// triangle's load receives a fully sized list together with its own 1-based
					// number.
					Add(new TTTMTriangle(null, null, null));
					Remaining--;
				} 
				while (Remaining != 0);
			}

			NumberTriangles();
			int LastIndex = Count - 1;
			int Index = 0;
			if (LastIndex >= Index)
			{
				LastIndex++;
				do
				{
					try
					{
						Int32 Position = (Int32)S.Position;
						(this[Index] as TTTMTriangle).LoadFromStream(S, Header, Vertices, this, Index + 1);
						// Seeks from the record start, so bytes a triangle did not read are
						// skipped and records stay aligned.
						S.Position = Position + Header.TriangleRecordSize;
					}
					catch (Exception E)
					{
						// Reports the 1-based triangle number along with the inner message.
						throw ExceptionHelper.CreateFmt(typeof(Exception), "Failed to read triangle %d\r\n%s", new System.Object[] {Index + 1, E.Message});
					}
					Index++;
				} 
				while (Index != LastIndex);
			}
		}

		public void NumberTriangles()
		{
			int LastIndex = Count - 1;
			int Index = 0;
			if (LastIndex >= Index)
			{
				LastIndex++;
				do
				{
					// Numbers start at 1, leaving 0 free to mean no triangle in edge records.
					this[Index].Tag = Index + 1;
					Index++;
				} 
				while (Index != LastIndex);
			}

		}

		static TTTMTriangles()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}
	} // TTTMTriangles
} // TTM

namespace TriStore
{
	[TUnitName("TriStore")]
	public class TTriangleList : Biglist.TObjectList
	{
		internal TTriangle GetTriangle(Int32 Index)
		{
			// Items that are not TTriangle come back as null.
			TTriangle Result = base.get_Items(Index) as TTriangle;
			return Result;
		}

		internal void SetTriangle(Int32 Index, [In]TTriangle Triangle)
		{
			base.set_Items(Index, Triangle);
		}

		[IndexerName("Triangle")]
		[Browsable(false)]
		public TTriangle this[Int32 Index]
		{
			get
			{
				TTriangle Result = GetTriangle(Index);
				return Result;
			}

			[param:In]
			set
			{
				SetTriangle(Index, value);
			}
		}

		public TTriangle Last()
		{
			TTriangle Result = base.Last() as TTriangle;
			return Result;
		}

		static TTriangleList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TriStore).TypeHandle);
		}
	}
}

namespace TTM
{
	/// <summary>
	/// TTMEdges
	/// </summary>
	[TUnitName("TTM")]
	public class TTTMEdges : Biglist.TObjectList
	{
		internal TTTMTriangle GetEdgeTriangle(Int32 Index)
		{
			TTTMTriangle Result = base.get_Items(Index) as TTTMTriangle;
			return Result;
		}

		internal void SetEdgeTriangle(Int32 Index, [In]TTTMTriangle Triangle)
		{
			base.set_Items(Index, Triangle);
		}

		public void SaveToStream(TStream S, [In]TTTMHeaderRecord Header)
		{
			int LastIndex = Count - 1;
			int Index = 0;
			if (LastIndex >= Index)
			{
				LastIndex++;
				do
				{
					// A null edge is written as 0, using the header's byte width for triangle
					// numbers.
					Units.TTM.WriteInteger(S, (this[Index] == null) ? 0 : this[Index].Tag, (Int16)Header.TriangleNumberSize);
					Index++;
				} 
				while (Index != LastIndex);
			}

		}

		public void LoadFromStream(TStream S, [In]TTTMHeaderRecord Header, TTTMTriangles Triangles)
		{
			Int64 Available = S.Size - S.Position;
			if ((Header.EdgeRecordSize > 0) && ((Int64)Header.NumberOfEdgeRecords > Available / Header.EdgeRecordSize + 1))
			{
				throw ExceptionHelper.CreateFmt(typeof(Exception), "Edge record count %d exceeds the size of the file", new System.Object[] {Header.NumberOfEdgeRecords});
			}
			Capacity = Header.NumberOfEdgeRecords;
			int LastRecord = Header.NumberOfEdgeRecords - 1;
			int Position;
			int Index;
			int RecordIndex = 0;
			if (LastRecord >= RecordIndex)
			{
				LastRecord++;
				do
				{
					try
					{
						Position = (Int32)S.Position;
						Index = Units.TTM.ReadInteger(S, (Int16)Header.TriangleNumberSize);
						// Numbers outside 1..Count, including 0, become null entries, so the list
						// still holds one entry per record.
						if ((Index < 1) || (Index > Triangles.Count))
						{
							Add(null);
						}
						else
						{
							// Converts the 1-based number to a list index, e.g. 3 gives
							// Triangles[2].
							Add(Triangles[Index - 1]);
						}

						// Skips any record bytes beyond the triangle number.
						S.Position = Position + Header.EdgeRecordSize;
					}
					catch (Exception E)
					{
						throw ExceptionHelper.CreateFmt(typeof(Exception), "Failed to read edge %d\r\n%s", new System.Object[] {RecordIndex + 1, E.Message});
					}
					RecordIndex++;
				} 
				while (RecordIndex != LastRecord);
			}

		}

		[IndexerName("Edge")]
		[Browsable(false)]
		public TTTMTriangle this[Int32 Index]
		{
			get
			{
				TTTMTriangle Result = GetEdgeTriangle(Index);
				return Result;
			}

			[param:In]
			set
			{
				SetEdgeTriangle(Index, value);
			}
		}

		public Int32 AddTriangle(TTTMTriangle Triangle)
		{
			// Returns the position at which the triangle was added.
			Int32 Result = Add(Triangle);
			return Result;
		}

		static TTTMEdges()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}
	} // TTTMEdges
} // TTM
