/*
 * Lists six DXF entity kinds as one-byte ordinals, with detPoint as zero.
 */
using Borland.Delphi;

namespace DXFFileClass {
	[TUnitName("DXFFileClass")]
	public enum TDXFEntityTypes : byte {
		detPoint,
		detLine,
		detArc,
		detText,
		detPolyLine,
		det3DFace
	}
}
