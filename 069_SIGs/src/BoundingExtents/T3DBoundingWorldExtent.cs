using Borland.Delphi;

namespace BoundingExtents
{
	/// <summary>
	/// A box in world coordinates, from (MinX, MinY, MinZ) to (MaxX, MaxY, MaxZ).
	/// </summary>
	[TUnitName("BoundingExtents")]
	public class T3DBoundingWorldExtent
	{
		public double MinX, MinY, MaxX, MaxY, MinZ, MaxZ;

		public T3DBoundingWorldExtent(double AMinX, double AMinY, double AMaxX, double AMaxY, double AMinZ, double AMaxZ)
		{
			MinX = AMinX;
			MinY = AMinY;
			MaxX = AMaxX;
			MaxY = AMaxY;
			MinZ = AMinZ;
			MaxZ = AMaxZ;
		}

		/// <summary>True when (X, Y) lies in the box in plan, edges included.</summary>
		public bool Includes(double X, double Y)
		{
			return X >= MinX && X <= MaxX && Y >= MinY && Y <= MaxY;
		}
	}
}
