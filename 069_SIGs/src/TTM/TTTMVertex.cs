using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TTM
{
	/// <summary>
	/// A point of a TIN model.
	/// </summary>
	[TUnitName("TTM")]
	public class TTTMVertex : TriStore.TTriVertex
	{
		public TTTMVertex(double aX, double aY, double aZ) : base(aX, aY, aZ)
		{
		}

		static TTTMVertex()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}
	}
}
