/*
 * Declares two map axis enums and two callbacks. GridLabelFormater turns a double and an int DPs
 * into a label string, and TOnScaleChangedEvent receives the sender.
 */
using Borland.Delphi;
namespace mapctrls
{
	[TUnitNameAttribute("mapctrls")]
	public delegate string GridLabelFormater(double Val, int DPs);

	[TUnitNameAttribute("mapctrls")]
	public enum TMapReferenceAxis : byte
	{
		East,
		mraNorth,
		mraElevation,
		mraStation,
		mraOffset
	}

	[TUnitNameAttribute("mapctrls")]
	public enum TMapRelativeReferenceAxis : byte
	{
		mraX,
		mraY
	}

	[TUnitNameAttribute("mapctrls")]
	public delegate void TOnScaleChangedEvent(object Sender);
}
