/*
 * Enum of data type sources, with gdtsUnknown as its zero member.
 */
using Borland.Delphi;


namespace NFFXML {
	[TUnitName("NFFXML")]
	public enum TNFFGestaltDataTypeSource : byte {
		gdtsUnknown,
		gdtsRoad,
		gdtsTIN,
		gdtsGrid,
		gdtsLinework
	}
}
