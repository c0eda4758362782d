/*
 * Stores start points, each an easting, a northing and an optional triangle, and reads and writes
 * them as fixed-size records in a TTM stream. Coordinates are stored relative to header offsets:
 * saving subtracts the offset, loading adds it back, and a non-finite result raises
 * OverflowException. On save a triangle is written as its Tag; on load the number is used as a
 * 1-based index into the supplied triangle list. The list class saves points in order and loads
 * them by adding each point, reading it, then moving to the next record boundary.
 */
using Borland.Delphi;
using Borland.Vcl;
using Biglist;
using TriStore;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTM
{
	
	[TUnitName("TTM")]
	public class TTTMStartPoint
	{
		internal double Northing;

		internal double Easting;

		internal TTriangle assignedTriangle;

		[Browsable(false)]
		public double X
		{
			get
			{
				double result = this.Easting;
				return result;
			}
		}

		[Browsable(false)]
		public double Y
		{
			get
			{
				double result = this.Northing;
				return result;
			}
		}

		[Browsable(false)]
		public TTriangle Triangle
		{
			get
			{
				TTriangle result = this.assignedTriangle;
				return result;
			}
		}

		public void SaveToStream(TStream S, [In] TTTMHeaderRecord Header)
		{
			// Example: Y of 5000250.5 with a NorthingOffsetValue of 5000000 writes 250.5, at the
			// width given by VertexCoordinateSize.
			double northing = this.Y - Header.NorthingOffsetValue;
			if (double.IsInfinity(northing) || double.IsNaN(northing))
			{
				throw new OverflowException();
			}
			TTM.Units.TTM.WriteReal(S, northing, (short)Header.VertexCoordinateSize);
			double easting = this.X - Header.EastingOffsetValue;
			if (double.IsInfinity(easting) || double.IsNaN(easting))
			{
				throw new OverflowException();
			}
			TTM.Units.TTM.WriteReal(S, easting, (short)Header.VertexCoordinateSize);
			// A missing triangle is written as 0, which loading turns back into null because only
			// 1..Count are resolved.
			TTM.Units.TTM.WriteInteger(S, (this.Triangle != null) ? this.Triangle.Tag : 0, (short)Header.TriangleNumberSize);
		}

		public void LoadFromStream(TStream S, [In] TTTMHeaderRecord Header, TTriangles Triangles)
		{
			double northing = TTM.Units.TTM.ReadReal(S, (short)Header.VertexCoordinateSize) + Header.NorthingOffsetValue;
			if (double.IsInfinity(northing) || double.IsNaN(northing))
			{
				throw new OverflowException();
			}
			this.Northing = northing;
			double easting = TTM.Units.TTM.ReadReal(S, (short)Header.VertexCoordinateSize) + Header.EastingOffsetValue;
			if (double.IsInfinity(easting) || double.IsNaN(easting))
			{
				throw new OverflowException();
			}
			this.Easting = easting;
			int triangleNumber = TTM.Units.TTM.ReadInteger(S, (short)Header.TriangleNumberSize);
			// A zero or out-of-range number gives no triangle rather than an exception.
			if (triangleNumber > 0 && triangleNumber <= Triangles.Count)
			{
				this.assignedTriangle = Triangles[triangleNumber - 1];
			}
			else
			{
				this.assignedTriangle = null;
			}
		}

		public TTTMStartPoint(double aX, double aY, TTriangle aTriangle)
		{
			// aX becomes Easting and aY becomes Northing, matching the X and Y properties.
			this.Easting = aX;
			this.Northing = aY;
			this.assignedTriangle = aTriangle;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			ClassReference result = TObjectHelper.ClassType(this);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the TTM unit's class constructor before this type's members run.
		/// </summary>
		static TTTMStartPoint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TTM.Units.TTM).TypeHandle);
		}
	}
	[TUnitName("TTM")]
	public class TTTMStartPoints : TOwnedObjectList
	{

		[Browsable(false)]
		[IndexerName("Point")]
		public TTTMStartPoint this[int Index]
		{
			get
			{
				TTTMStartPoint result = this.GetPoint(Index);
				return result;
			}
		}

		internal TTTMStartPoint GetPoint(int Index)
		{
			TTTMStartPoint result = base[Index] as TTTMStartPoint;
			return result;
		}

		public void SaveToStream(TStream S, [In] TTTMHeaderRecord Header)
		{
			for (int i = 0; i < base.Count; i++)
			{
				this[i].SaveToStream(S, Header);
			}
		}

		public void LoadFromStream(TStream S, [In] TTTMHeaderRecord Header, TTriangles Triangles)
		{
			long recordSize = Header.StartPointRecordSize;
			// Capacity is preset only when the header count fits in the bytes left; example: 100
			// bytes left with 20-byte records allows at most 5.
			if (Header.NumberOfStartPoints > 0 && recordSize > 0 && Header.NumberOfStartPoints <= (S.Size - S.Position) / recordSize)
			{
				base.Capacity = Header.NumberOfStartPoints;
			}
			for (int i = 0; i < Header.NumberOfStartPoints; i++)
			{
				try
				{
					long position = S.Position;
					TTTMStartPoint tTTMStartPoint = new TTTMStartPoint(0.0, 0.0, null);
					// The point is added before reading, so a failed read leaves a partly loaded
					// point in the list.
					this.Add(tTTMStartPoint);
					tTTMStartPoint.LoadFromStream(S, Header, Triangles);
					// Seeking to the record boundary skips any bytes in the record beyond those
					// the point reads.
					S.Position = position + Header.StartPointRecordSize;
				}
				catch (Exception ex)
				{
					// Points are numbered from 1 in the message, and only the inner message text
					// is kept.
					throw new Exception(string.Format("Failed to read start point {0}\r\n{1}", i + 1, ex.Message));
				}
			}
		}

		static TTTMStartPoints()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TTM.Units.TTM).TypeHandle);
		}
	}
}
