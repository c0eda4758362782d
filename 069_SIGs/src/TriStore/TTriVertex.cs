using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TriStore
{
	/// <summary>
	/// A point of a triangle model. Tag holds its 1-based number when the model is written.
	/// </summary>
	[TUnitName("TriStore")]
	public class TTriVertex
	{
		public double X;

		public double Y;

		public double Z;

		public int Tag;

		public TTriVertex()
		{
		}

		public TTriVertex(double aX, double aY, double aZ)
		{
			X = aX;
			Y = aY;
			Z = aZ;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		static TTriVertex()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TriStore).TypeHandle);
		}
	}
}
