/*
 * Orders the display planes from background to foreground as ordinals zero to four.
 */
using Borland.Delphi;

namespace MapCtrlsDecls {
	[TUnitName("MapCtrlsDecls")]
	public enum TMapControlDisplayPlane : byte {
		mcdpBackgroundPlane,
		mcdpNormalSurfacePlane,
		mcdpTessellationSurfacePlane,
		mcdpNormalLineworkPlane,
		mcdpForegroundPlane
	}
}
