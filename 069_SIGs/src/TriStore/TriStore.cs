/*
 * Triangle-store types: a crossing query that hands back TriToRemove by ref, and the X and Y hash
 * ordinates.
 */
using Borland.Delphi;
namespace TriStore
{
	[TUnitNameAttribute("TriStore")]
	public delegate void TCrossingTriangleQuery(TTriangle Tri1, TTriangle Tri2, ref TTriangle TriToRemove);

	[TUnitNameAttribute("TriStore")]
	public enum THashOrdinate : byte
	{
		hoX,
		hoY
	}
}
