using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TTM
{
	/// <summary>
	/// The points of a TIN model; AddPoint makes TTTMVertex items.
	/// </summary>
	[TUnitName("TTM")]
	public class TTTMVertices : TriStore.TTriVertices
	{
		public override TriStore.TTriVertex CreateVertex(double X, double Y, double Z)
		{
			return new TTTMVertex(X, Y, Z);
		}

		static TTTMVertices()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TTM).TypeHandle);
		}
	}
}
