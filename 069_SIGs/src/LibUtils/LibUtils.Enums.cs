/*
 * Enums for drive status and size units; sfAuto sits last, after the fixed units.
 */
using Borland.Delphi;

namespace LibUtils {
	[TUnitName("LibUtils")]
	public enum TDriveStatus : byte {
		dsOK,
		dsInvalid,
		dsNotReady
	}
	[TUnitName("LibUtils")]
	public enum TSizeFormatType : byte {
		sfByte,
		sfKB,
		sfMB,
		sfGB,
		sfTB,
		sfPB,
		sfEB,
		sfAuto
	}
}
