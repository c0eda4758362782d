/*
 * Gathers the constants shared by NFF code: file extensions and storage names, grid sizes, bit
 * flags for headers and styles, and the file version range. Grid sizes and arc decomposition
 * limits are fields rather than constants because LoadRegistrySettings, run from the static
 * constructor, overwrites them with clamped registry values. The static constructor also fills the
 * three 8-byte magic numbers, which MagicNumberToBytes and MagicNumberToByteArray turn into plain
 * byte arrays.
 */
using System;
using Borland.Vcl;
using NFFTypes.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using NFFTypes;
namespace NFFTypes.Units
{
	public sealed class NFFTypes
    {
		public const string kNFF3DLinesGridCellName = "3d-all";
		public static bool kNFFOutputEnabled = true;
		public const string rkNFFSurfaceGridSize = "NFFSurfaceGridSize";
		public const byte kNFFMinSurfaceGridSize = 25;
		public static int kNFFSurfaceGridSize = 50;
		public const string rkNFFLineworkGridSize = "NFFLineworkGridSize";
		public const byte kNFFMinLineworkGridSize = 25;
		public static int kNFFLineworkGridSize = 100;
		public const byte kNFFDefaultDefaultGridSize = 100;
		public const byte kNFFDefaultSurfaceGridSize = 50;
		public const byte kNFFDefaultLineworkGridSize = 100;
		public const ushort kNFFSiteMapLineworkGridSize = (ushort)65000;
		/// <summary>
		/// The entry cap sits below kNFFNullEdgeIndex, which equals ushort.MaxValue.
		/// </summary>
		public const ushort kNFFMaxSurfaceGridCellEntryCount = (ushort)65500;
		public const ushort kNFFNullEdgeIndex = (ushort)65535;
		/// <summary>
		/// Edge numbers run top, right, bottom, left, from 0 to 3.
		/// </summary>
		public const byte kNFFGridTopEdge = 0;
		public const byte kNFFGridRightEdge = 1;
		public const byte kNFFGridBottomEdge = 2;
		public const byte kNFFGridLeftEdge = 3;
		public const string rkNFFMaxSVLLineworkArcRadius = "NFFMaxSVLLineworkArcRadius";
		public static double kNFFMaxSVLLineworkArcRadius = (double)100000;
		public const string rkNFFSVLArcDecompositionTolerance = "NFFSVLArcDecompositionTolerance";
		public static double kNFFSVLArcDecompositionTolerance = 0.002;
		public static Borland.Delphi.AnsiString kNFFSurfaceFileMajicNumber;
		public static Borland.Delphi.AnsiString kNFFLineworkFileMajicNumber;
		public static Borland.Delphi.AnsiString kNFFIndexFileMajicNumber;
		public const string kNFFIndexFileName = "Index.tdx";
		public const string kNFFIndexStorageName = "Header";
		public const string kNFFVersionStorageName = "Version";
		public const string kNFFPagedSurfaceFileExtension = ".SVD";
		public const string kNFFPagedLineworkFileExtension = ".SVL";
		public const string kNFFLineworkFileExtension = ".LWK";
		public const string kNFFSurfaceFileExtension = ".TSF";
		/// <summary>
		/// These four limits match the literals LoadRegistrySettings clamps with: radius 100 to
		/// 200000, and tolerance 0.001 to 10.
		/// </summary>
		public const byte kNFFMinConfigurableArcDecompositionRadius = 100;
		public const uint kNFFMaxConfigurableArcDecompositionRadius = (uint)200000;
		public const double kNFFMinConfigurableArcDecompositionTolerance = 0.001;
		public const byte kNFFMaxConfigurableArcDecompositionTolerance = 10;
		public static float kNFFNullCrossSlopeValue = 1E+38f;
		public const string kNFFCompoundDocumentIndexStream = "Index";
		public const byte kNFFTINBoundaryColour = (byte)252;
		public const byte kNFFRoadAlignmentColour = (byte)7;
		public static TNFFFileVersion TNFFFirstRealFileVersion = TNFFFileVersion.nffVersion1_0;
		public static TNFFFileVersion TNFFLastRealFileVersion = TNFFFileVersion.nffVersion1_6;
		public const TNFFFileVersion kNFFCurrentfileVersion = TNFFFileVersion.nffVersion_Undefined;
		public const byte kTNFFMagicNumberArraySize = 8;
		/// <summary>
		/// Guidance ID flags are single bits meant to be combined; stationing plus cross slope is 1
		/// | 8 = 9.
		/// </summary>
		public const byte kNFFGuidanceIDHasStationing = (byte)1;
		public const byte kNFFGuidanceIDHasStationRange = (byte)2;
		public const byte kNFFGuidanceIDHasElevation = (byte)4;
		public const byte kNFFGuidanceIDHasCrossSlope = (byte)8;
		/// <summary>
		/// Element header flags use bits 1 to 8, while the kNFFHas flags below take bits 32, 64 and
		/// 128; elevation plus guidance ID gives 5.
		/// </summary>
		public const byte kNFFElementHeaderHasElevation = (byte)1;
		public const byte kNFFElementHeaderHasStationing = (byte)2;
		public const byte kNFFElementHeaderHasGuidanceID = (byte)4;
		public const byte kNFFElementHeaderHasCrossSlope = (byte)8;
		public const byte kNFFHasHeight = (byte)32;
		public const byte kNFFHasStationing = (byte)64;
		public const byte kNFFHasGuidanceID = (byte)128;
		/// <summary>
		/// Surface, polygon and linework flags reuse the same low bit values as each other, so the
		/// value 1 alone does not show which set it belongs to.
		/// </summary>
		public const byte kNFFSurfaceIsRoadCutSurface = (byte)1;
		public const byte kNFFSurfaceIsRoadFillSurface = (byte)2;
		public const byte kNFFPolygonElementIsFilled = (byte)2;
		public const byte kNFFLineworkHasElevations = (byte)1;
		public const byte kNFFLineworkRepresentsAvoidanceZones = (byte)2;
		/// <summary>
		/// Text style bits combine the same way: bold italic is 2 | 8 = 10.
		/// </summary>
		public const byte kNFFtsUnderlined = 1;
		public const byte kNFFtsBold = 2;
		public const byte kNFFtsStrikeout = 4;
		public const byte kNFFtsItalic = 8;
		/// <summary>
		/// Each defined version from 1.0 to 1.6 gets a "v1.x" label; any other value,
		/// nffVersion_Undefined included, falls to "Undefined Version".
		/// </summary>
		public static string NFFFileVersionDesc(TNFFFileVersion Version)
		{
			string description;
			switch(Version)
			{
				case TNFFFileVersion.nffVersion1_0:
				{
					description = "v1.0";
					break;
				}
				case TNFFFileVersion.nffVersion1_1:
				{
					description = "v1.1";
					break;
				}
				case TNFFFileVersion.nffVersion1_2:
				{
					description = "v1.2";
					break;
				}
				case TNFFFileVersion.nffVersion1_3:
				{
					description = "v1.3";
					break;
				}
				case TNFFFileVersion.nffVersion1_4:
				{
					description = "v1.4";
					break;
				}
				case TNFFFileVersion.nffVersion1_5:
				{
					description = "v1.5";
					break;
				}
				case TNFFFileVersion.nffVersion1_6:
				{
					description = "v1.6";
					break;
				}
				default:
				{
					description = "Undefined Version";
					break;
				}
			}
			return description;
		}
		/// <summary>
		/// Copies the string's bytes into a new array of the same length, and a null Data gives an
		/// empty array. The loop counts from 1 and writes at index - 1.
		/// </summary>
		public static byte[] MagicNumberToBytes(Borland.Delphi.AnsiString MagicNumber)
		{
			byte[] data = (MagicNumber).Data;
			int length = data != null ? data.Length : 0;
			byte[] bytes = new byte[length];
			for (int index = 1; index <= length; index++)
			{
				bytes[index - 1] = (MagicNumber).Data[index - 1];
			}
			return bytes;
		}
		/// <summary>
		/// Copies into a fixed 8-byte array, the size given in kTNFFMagicNumberArraySize, so
		/// shorter input leaves trailing zeros and empty input gives all zeros.
		/// </summary>
		public static byte[] MagicNumberToByteArray(Borland.Delphi.AnsiString MagicNumber)
		{
			int index, limit;
			byte[] bytes = new byte[8];
			byte[] data = (MagicNumber).Data;
			limit = data != null ? data.Length : 0;
			index = 1;
			if(limit >= index)
			{
				// Raising limit past the length lets the do-while stop right after the last byte:
				// for 3 bytes, limit becomes 4 and indices 1 to 3 are copied.
				limit++;
				do
				{
					bytes[index - 1] = (MagicNumber).Data[index - 1];
					index++;
				}
				while(index != limit);
			}
			return bytes;
		}
		static NFFTypes()
		{
			kNFFSurfaceFileMajicNumber.Data = new byte[]{84,82,77,83,82,70,67,69};
			kNFFLineworkFileMajicNumber.Data = new byte[]{84,82,77,76,73,78,69,83};
			kNFFIndexFileMajicNumber.Data = new byte[]{84,82,77,73,78,68,69,88};
			LoadRegistrySettings();
		}
		/// <summary>
		/// Can be called again to reload. Each value is read under its rk name and then clamped.
		/// The arc settings fall back to their current values, so a missing key keeps what was
		/// loaded before. Example: a stored surface grid size of 10 becomes 25, and an arc radius
		/// of 500000 becomes 200000.
		/// </summary>
		public static void LoadRegistrySettings()
		{
			kNFFSurfaceGridSize = pas_misc.Units.pas_misc.max_i(25, Regstry2.Units.Regstry2.ReadRegistryIntegerUSER(rkNFFSurfaceGridSize, 50));
			kNFFLineworkGridSize = pas_misc.Units.pas_misc.max_i(25, Regstry2.Units.Regstry2.ReadRegistryIntegerUSER(rkNFFLineworkGridSize, 100));
			kNFFMaxSVLLineworkArcRadius = pas_misc.Units.pas_misc.min_f((double)200000, pas_misc.Units.pas_misc.max_f((double)100, Regstry2.Units.Regstry2.ReadRegistryFloatUSER(rkNFFMaxSVLLineworkArcRadius, kNFFMaxSVLLineworkArcRadius)));
			kNFFSVLArcDecompositionTolerance = pas_misc.Units.pas_misc.min_f((double)10, pas_misc.Units.pas_misc.max_f(kNFFMinConfigurableArcDecompositionTolerance, Regstry2.Units.Regstry2.ReadRegistryFloatUSER(rkNFFSVLArcDecompositionTolerance, kNFFSVLArcDecompositionTolerance)));
		}
    }
}
