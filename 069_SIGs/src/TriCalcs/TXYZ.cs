using System.Runtime.InteropServices;
using Borland.Delphi;

namespace TriCalcs
{
	/// <summary>
	/// A point or vector in three dimensions.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	[TUnitNameAttribute("TriCalcs")]
	public struct TXYZ
	{
		public double X;

		public double Y;

		public double Z;
	}
}
