/*
 * Enum of guidance alignment kinds, with gtMasterAlignment as the zero default.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace NFF {
	[TUnitName("NFF")]
	public enum NFFGuidanceAlignmentType : byte {
		gtMasterAlignment,
		gtSubAlignment,
		gtHinge,
		gtDitch,
		gtBatter
	}
}
