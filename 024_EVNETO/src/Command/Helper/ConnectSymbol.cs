/*
 * Represents one connection point of a symbol, identified by that symbol and a connection index,
 * along with its point and extents. Subclasses decide how the connection follows a transform
 * applied through MoveConnection.
 */
using System;
using EVNETO.Common.Symbol;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
	public abstract class ConnectSymbol
	{
		protected Symbol Symbol;

		/// <summary>
		/// ディシリアライズで使用する
		/// </summary>
		protected ConnectSymbol()
		{
		}
		
		public Type Type { get; protected set; }
		public Point3d ConnectPoint = new Point3d();

		public int ConnectIndex = -1;
		
		public Extents3d Extent = new Extents3d();

		public abstract void MoveConnection(Transaction tr, Database db, Matrix3d mat);
		
		protected bool Equals(ConnectSymbol other)
		{
			return Equals(Symbol, other.Symbol) && ConnectIndex == other.ConnectIndex;
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != this.GetType()) return false;
			return Equals((ConnectSymbol) obj);
		}

		public override int GetHashCode()
		{
			// Equality compares only Symbol and ConnectIndex, so the hash combines the same two
			// values; for example, a Symbol hash of 5 and index 2 give (5*397)^2 = 1987.
			return ((Symbol != null ? Symbol.GetHashCode() : 0) * 397) ^ ConnectIndex;
		}

		public Symbol GetSymbol()
		{
			return this.Symbol;
		}
	}
}
