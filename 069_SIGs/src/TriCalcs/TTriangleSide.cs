/*
 * Byte subrange 1 to 3 that names only its bounds, MinValue and MaxValue.
 */
using Borland.Delphi;
namespace TriCalcs
{
	[TUnitNameAttribute("TriCalcs")]
	[TSubrangeAttribute]
	[TUInt32SubrangeAttribute(1u, 3u, typeof(byte))]
	public enum TTriangleSide : byte
	{
		MinValue = 1,
		MaxValue = 3
	}
}
