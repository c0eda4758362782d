/*
 * Arc transit direction enum, with atdUnknown as the zero default value.
 */
using Borland.Delphi;


namespace NFFLinework {
	[TUnitName("NFFLinework")]
	public enum TNFFLineworkArcTransitDirection : byte {
		atdUnknown,
		atdStartToEnd,
		atdEndToStart
	}
}
