using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TriStore
{
	/// <summary>
	/// The vertices of a model. AddPoint gives back the vertex already at a point (within the
	/// coordinate resolution) instead of adding a second one; InitPointSearch readies that search
	/// on a grid of cells over the points' extents.
	/// </summary>
	[TUnitName("TriStore")]
	public class TTriVertices : Biglist.TObjectList
	{
		public double CoordinateResolution = 1e-09;

		private double searchMinX, searchMinY, cellSize;

		private Dictionary<long, List<TTriVertex>> cells;

		public TTriVertex this[int Index]
		{
			get { return (TTriVertex)get_Items(Index); }
			set { set_Items(Index, value); }
		}

		public virtual TTriVertex CreateVertex(double X, double Y, double Z)
		{
			return new TTriVertex(X, Y, Z);
		}

		/// <summary>Cells are sized so that the expected number of points gives about one per cell.</summary>
		public void InitPointSearch(double MinX, double MinY, double MaxX, double MaxY, int ExpectedPoints)
		{
			searchMinX = MinX;
			searchMinY = MinY;
			double area = Math.Max(MaxX - MinX, CoordinateResolution) * Math.Max(MaxY - MinY, CoordinateResolution);
			cellSize = Math.Max(Math.Sqrt(area / Math.Max(ExpectedPoints, 1)), CoordinateResolution * 4);
			cells = new Dictionary<long, List<TTriVertex>>();
			for (int i = 0; i < Count; i++)
				Remember(this[i]);
		}

		private long CellKey(long cx, long cy) { return (cx << 32) ^ (cy & 0xFFFFFFFFL); }

		private void Remember(TTriVertex v)
		{
			long key = CellKey((long)Math.Floor((v.X - searchMinX) / cellSize), (long)Math.Floor((v.Y - searchMinY) / cellSize));
			List<TTriVertex> list;
			if (!cells.TryGetValue(key, out list))
				cells[key] = list = new List<TTriVertex>();
			list.Add(v);
		}

		/// <summary>The vertex within the resolution of (X, Y), else null.</summary>
		public TTriVertex FindPoint(double X, double Y)
		{
			if (cells == null)
			{
				for (int i = 0; i < Count; i++)
					if (Math.Abs(this[i].X - X) <= CoordinateResolution && Math.Abs(this[i].Y - Y) <= CoordinateResolution)
						return this[i];
				return null;
			}
			long cx = (long)Math.Floor((X - searchMinX) / cellSize), cy = (long)Math.Floor((Y - searchMinY) / cellSize);
			for (long dx = -1; dx <= 1; dx++)
				for (long dy = -1; dy <= 1; dy++)
				{
					List<TTriVertex> list;
					if (!cells.TryGetValue(CellKey(cx + dx, cy + dy), out list)) continue;
					foreach (TTriVertex v in list)
						if (Math.Abs(v.X - X) <= CoordinateResolution && Math.Abs(v.Y - Y) <= CoordinateResolution)
							return v;
				}
			return null;
		}

		public TTriVertex AddPoint(double X, double Y, double Z)
		{
			TTriVertex Result = FindPoint(X, Y);
			if (Result == null)
			{
				Result = CreateVertex(X, Y, Z);
				Add(Result);
				if (cells != null) Remember(Result);
			}
			return Result;
		}

		/// <summary>The extents of the vertices; all zero when there are none.</summary>
		public void GetLimits(ref double MinX, ref double MinY, ref double MinZ, ref double MaxX, ref double MaxY, ref double MaxZ)
		{
			MinX = MinY = MinZ = MaxX = MaxY = MaxZ = 0;
			bool first = true;
			for (int i = 0; i < Count; i++)
			{
				TTriVertex v = this[i];
				if (v == null) continue;
				if (first)
				{
					MinX = MaxX = v.X; MinY = MaxY = v.Y; MinZ = MaxZ = v.Z;
					first = false;
					continue;
				}
				MinX = Math.Min(MinX, v.X); MaxX = Math.Max(MaxX, v.X);
				MinY = Math.Min(MinY, v.Y); MaxY = Math.Max(MaxY, v.Y);
				MinZ = Math.Min(MinZ, v.Z); MaxZ = Math.Max(MaxZ, v.Z);
			}
		}

		public void NumberVertices()
		{
			for (int i = 0; i < Count; i++)
				if (this[i] != null) this[i].Tag = i + 1;
		}

		public override void Clear()
		{
			base.Clear();
			cells = null;
		}

		static TTriVertices()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TriStore).TypeHandle);
		}
	}
}
