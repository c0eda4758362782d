/*
 * Declares the NFF enums for avoidance zones, error status, file type and version, DXF import
 * choice and linework element kinds. All of them are one byte wide.
 */
using Borland.Delphi;

namespace NFFTypes {
	[TUnitName("NFFTypes")]
	public enum TNFFAvoidanceZoneType : byte {
		nff_aztNone,
		nff_azt2DZone,
		nff_aztUndergroundServices,
	}
	[TUnitName("NFFTypes")]
	public enum TNFFErrorStatus : byte {
		nffe_OK,
		nffe_TIN_Too_Dense,
		nffe_FileSysError,
		nffe_InvalidFileExtension,
		nffe_FileCreateError
	}
	[TUnitName("NFFTypes")]
	public enum TNFFFileType : byte {
		nffSVDFile = 0, // SVD
		nffSVLFile = 1	// SVL
	}
	[TUnitName("NFFTypes")]
	public enum TNFFFileVersion : byte {
		nffVersion1_0,
		nffVersion1_1,
		nffVersion1_2,
		nffVersion1_3,
		nffVersion1_4,
		nffVersion1_5,
		nffVersion1_6,
		/// <summary>
		/// 255 is the top byte value. It sits well clear of the consecutive version ordinals 0 to
		/// 6, up to nffVersion1_6.
		/// </summary>
		nffVersion_Undefined = 255
	}
	[TUnitName("NFFTypes")]
	public enum TNFFImportDXFOption : byte {
		nffBackgroundOnly,
		nffGuidableOnly,
		nffBoth
	}
	[TUnitName("NFFTypes")]
	public enum TNFFLineWorkElementType : byte {
		kNFFLineWorkLineElement,
		kNFFLineWorkPolyLineElement,
		kNFFLineWorkPolygonElement,
		kNFFLineWorkSmoothedPolyLineElement,
		kNFFLineWorkArcElement,
		kNFFLineWorkPointElement,
		kNFFLineWorkTextElement,
		kNFFLineWorkCircleElement,
		kNFFLineworkEndElement
	}
}
