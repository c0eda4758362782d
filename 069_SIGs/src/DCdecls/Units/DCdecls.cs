using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using DCdecls.Units;

namespace DCdecls.Units
{

/// <summary>
/// Shared constants for data collector files: record type codes, two-letter record prefixes and
/// one-character option codes. It holds no state, and its initializer does nothing.
/// </summary>
public sealed class DCdecls
{
		// **************************************************************************
		//                   Constants
		// **************************************************************************

		// DC Record Identifiers

		public const byte DCTypeCodeLen = 2;
		/// <summary>
		/// Prefix and derivation codes are fixed two-character fields, for example "KI" or "TP".
		/// </summary>
		public const byte DerivationCodeLen = 2;
		/// <summary>
		/// Point names longer than 8 characters go past this limit, so any truncation or rejection
		/// must use this value.
		/// </summary>
		public const byte PointMaxLength = 8; // limit point names to a maximum of 8 chars
		public const byte CodeMaxLength = 16;  // limit dc codes to a maximum of 16 chars

		// Data collector record type constants

		// Note: No binary data file version has ever been released containing
		// record types 9, 16, 20, 88, 101, 106 to 111.

		public const byte tcHeader = 0; // DC Header record, contains information relating to creation of DC file
		/// <summary>
		/// A record type code fits in one byte. Several values below are retired or unimplemented
		/// but stay defined, so older files can still be recognised by their code.
		/// </summary>
		public const byte tcInstrument = 1; // DC File Prefix - "IN" or "MI" instrument record - always first in file
		public const byte tcStation = 2; //  DC File Max. Prefix - "SI", "SV" or "DI" instrument height(vertical) record
		public const byte tcTargetHeight = 3; // DC File Max. Prefix - "TI" or "TV" target height(vertical) record
		public const byte tcCollimation = 4; // DC File Max. Prefix - "CI" or "CV" collimation(horizontal) record
		public const byte tcAtmosphere = 5; // DC File Max. Prefix - "AI" or "AV" atmosphere(horizontal + vertical) record
		public const byte tcScale = 6; // DC File Max. Prefix - "SF" scale factor record
		public const byte tcBackBearing = 7; // DC File Max. Prefix - "BA" or "BB" or "BR" back-sight record
		public const byte tcSDR33Position = 8; // DC File Prefix -  SDR3.3 "PT" point(grid co-ordinate) record
		/// <summary>
		/// Code 9 is on the list of types never released in a binary file, so no such record should
		/// appear in input.
		/// </summary>
		public const byte tcObservation = 9; // Observation in vertical circle reading redundancy format
		public const byte tcJob = 16; // DC File Prefix - Job record containing hardware and software info
		public const byte tcReducedMeas = 17; // Reduced inverse
		public const byte tcSet = 18; // Settings for keyed point creation
		public const byte tcNote = 19; // Note to point for keyed shot
		//    20 - Retired in version 6.10

		public const byte tcSDR33GPS = 20; // Conventional CPSDR 3.3 GPS Observation

		//    37 to 41 - Retired in version 6.10 - Road relevant ones are now recorded as SNM notes.

		public const byte tcRoadStation = 37;
		public const byte tcRoadPosition = 38;
		public const byte tcRoadCheck = 39;
		public const byte tcRoadName = 40;
		public const byte tcHorzAlign = 41;
		public const byte tcHorzPoint = 48;
		public const byte tcHorzStraight = 49;
		public const byte tcHorzArc = 50;
		public const byte tcHorzSpiral = 51;
		public const byte tcVertAlign = 52;
		public const byte tcCircularVC = 53;
		public const byte tcParabolicVC = 54;
		public const byte tcVertPoint = 55;
		public const byte tcCrossSection = 56; // Not implemented
		/// <summary>
		/// 59 to 63 are reserved, so new types must not be given those numbers.
		/// </summary>
		public const byte tcTemplate = 57; // Version 1.0 - Not implemented
		//  59 to 63 are reserved

		//    64 to 71 - Retired in version 6.10. Now recorded as SNM notes.
		public const byte tcTemplateOffset = 64;
		public const byte tcTemplateGrade = 65;
		public const byte tcTemplateSideSlope = 66;
		/// <summary>
		/// 67 is skipped in this group and has no constant.
		/// </summary>
		public const byte tcApplySuper = 68;
		public const byte tcDefineSuper = 69;
		public const byte tcTemplateElement = 70;
		public const byte tcTemplateSideSlope47 = 71;

		public const byte tcV3Projection = 72;

		public const byte tcDatum = 73;
		//    74 to 75 Reserved

		public const byte tcHorizontalAdjust = 80;

		public const byte tcGPSPosition = 82;
		public const byte tcGPSReference = 83;
		public const byte tcGPSVector = 84;
		//    85 Reserved

		public const byte tcSurvey = 86;
		public const byte tcGPSAntennaHeight = 87;
		//    88 Reserved

		public const byte tcQualityControl2 = 89;
		public const byte tcQualityControl3 = 96;
		public const byte tcEquipment = 97;
		public const byte tcQualityControl1 = 98;
		public const byte tcVerticalAdjust = 99;
		public const byte tcProjection = 100;
		public const byte tcLocalEllipsoid = 101;
		public const byte tcGPSPosition66 = 102;
		public const byte tcGPSVector67 = 103;
		public const byte tcLocalPosition = 104;
		public const byte tcGridPosition = 105;
		//   106 to 111 Reserved

		public const byte tcGroundVector = 112;
		public const byte tcInitialization = 113;
		public const byte tcPostProcess = 114;
		public const byte tcRTKReference = 115;
		public const byte tcDatumGridFile = 116;
		public const byte tcInstrument75 = 117;
		//   118 Reserved

		public const byte tcTarget = 119;
		public const byte tcCOGOSettings = 120;
		public const byte tcObservation79 = 121;

		// Type 122-127 RT-DC types - not implemented

		public const byte tcGroundObservation = 128;     // Version 8.00, Not Implemented
		public const byte tcVerticalAdjust81 = 129;
		public const byte tcSurveyEvent = 130;
		/// <summary>
		/// Types marked "not implemented" keep their numbers so that nothing else is assigned to
		/// them.
		/// </summary>
		public const byte tcTemplateBatter = 131;  // GPT-8000, not implemented
		public const byte tcHorzAlign84 = 132;     // GPT-8000, not implemented
		public const byte tcLaserObservation = 133;
		public const byte tcLaserHeight = 134;
		public const byte tcFeatureName = 135;
		public const byte tcAtributeNumber = 136;
		public const byte tcAttrubuteString = 137;
		public const byte tcAttributeData = 144;
		public const byte tcAttributeTime = 145;
		public const byte tcAttributeMenu = 146;
		public const byte tcLaserBasePoint = 147; // Version 8.00, obsolete
		public const byte tcLaserTargetHeight = 148;
		public const byte tcCodingFile = 149;
		public const byte tcAttributeFilename = 150;
		public const byte tcTemplateBatter97 = 151;  // GPT-8000, not implemented

		// 2 series Stakeout Records

		public const byte tcStackOutPointDesign = 160;
		public const byte tcStackOutLinearDesign = 161;
		public const byte tcStackOutDTMDesign = 162;
		public const byte tcStackOutSlopeDesign = 163;
		public const byte tcStackOutRoadDesign = 164; // Version 8.00
		public const byte tcPointGridDeltas = 165;
		public const byte tcPointPolarDeltas = 166;
		public const byte tcLinearDeltas = 167;
		public const byte tcDTMDeltas = 168;
		public const byte tcSlopeDeltas = 169;
		//    170 to 175 Reserved

		public const byte tcRoadDeltas = 176;
		public const byte tcGPSCalibrationPoint = 177;// Version 8.00, not implemented
		public const byte tcResectionPoint = 178;
		public const byte tcRoadHorzArcAL = 179;
		public const byte tcRoadHorzArcRA = 180;

		public const byte tcRoadTemplateElement = 181;

		// Hosted3. "Target Pro" definitions

		public const byte tcLongFeatureCode = 182;  // Not Implemented
		public const byte tcMatchedObservations = 183;  // Not Implemented
		public const byte tcAsymParabolicVC = 184;
		public const byte tcCrossSectionB9 = 185;

		public const byte tcTraverseOrient = 192;   // Not Implemented
		public const byte tcTraversePoint = 193;   // Not Implemented
		public const byte tcCloseAdjResult = 194;   // Not Implemented
		public const byte tcTraverseOptions = 195;   // Not Implemented
		public const byte tcMeanTurnedAngleHVS = 196;   // Not Implemented
		public const byte tcMeanTurnedAngleHHV = 197;   // Not Implemented
		public const byte tcQualityControl1C6 = 198;   // Not Implemented
		public const byte tcInstrumentPrecisions = 199;   // Not Implemented
		public const byte tcCoordinateSystem = 200;
		public const byte tcStakeoutRoadDesign = 201;
		public const byte tcExtendedProjection = 208;
		public const byte tcRoadTemplateDelta = 209;
		public const byte tcAtmosphereD2 = 210;
		public const byte tcRoadDeltasD3 = 211;
		public const byte tcCOGOSettingsD4 = 212;
		public const byte tcLocalSiteSettings = 213;
		public const byte tcLine = 214;		// Version 8.05, Not Implemented
		public const byte tcCircularArc = 215;		// Version 8.05, Not Implemented
		public const byte tcProjectionShiftGrid = 216;
		public const byte tcObservationD9 = 217;

		public const byte tcStationE0 = 224;		// Not Implemented
		public const byte tcBackbearingE1 = 225;		// Not Implemented
		public const byte tcEquipmentE2 = 226;		// Not Implemented
		public const byte tcRoundsMTAResidual = 227;		// Not Implemented
		public const byte tcInstrumentE4 = 228;

		/// <summary>
		/// This must equal the highest code defined, currently tcInstrumentE4 (228). If a higher
		/// code is added, raise this too, or range checks and tables sized by it will miss the new
		/// type.
		/// </summary>
		public const byte tcLastRecord = 228;

		// List of string(s)

		public const String	dcArc = "AC";
		/// <summary>
		/// These are the two-letter prefixes stored in records. They are compared as exact
		/// uppercase strings.
		/// </summary>
		public const String	dcAttributeNode = "AT";
		public const String	dcAutoGPS = "AV";
		public const String	dcStartBaseProgram = "BA";
		public const String	dcCodeDifferentialClass = "CD";
		public const String	dcControlPoint = "CN";
		public const String	dcContinuousStorage = "CT";
		public const String	dcFace1 = "F1";
		public const String	dcFace2 = "F2";
		public const String	dcFeatureCodeNote = "FC";
		public const String    dcGeometryClass = "GE";
		public const String	dcInverseProgram = "IN";
		public const String    dcIntersections = "IX";
		public const String	dcRTCMCorrected = "KD";
		public const String	dcKeyed = "KI";
		public const String	dcKinematicGPS = "KM";
		public const String	dcPostprocessed = "KP";
		public const String    dcStakeOutLines = "LN";
		public const String	dcNotMeasured = "NM";
		public const String	dcOffset = "OS";
		public const String	dcPhaseDifferential = "PD";
		public const String	dcSlopeStakeout = "SG";
		public const String	dcSurveyInit = "SI";
		public const String	dcStakeOut = "SO";
		public const String	dcTRIMMAP = "TM";
		public const String	dcTopo = "TP";
		public const String	dcTimeStamp = "TS";
	
						// List of char(s)

		// Angle units
		public const char auDegrees = '1';
		/// <summary>
		/// The option codes below are characters, not numbers. Each group starts again at '1', so
		/// the same character has a different meaning in each field and a code can only be read
		/// together with its field.
		/// </summary>
		public const char auGrads = '2';
		public const char auMils = '3';

		// Distance units
		public const char duMetres = '1';
		public const char duFeet = '2';
		public const char duUSFeet = '3';

		// Pressure units
		public const char puMmHg = '1';
		public const char puInchHg = '2';
		public const char puMbar = '3';

		// Temperature units
		public const char tuCelsius = '1';
		public const char tuFahrenheit = '2';

		// COGO order types
		public const char coNEH = '1';
		public const char coENH = '2';
		public const char coYXZ = '3';

		// Azimuth directions
		public const char azFromNorth = '1';
		public const char azFromSouth = '2';

		public const char pcNorthEast = '1';
		public const char pcSouthWest = '2';
		public const char pcNorthWest = '3';
		public const char pcSouthEast = '4';

		public const char None = '1';
		public const char ScaleOnly = '2';
		public const char KeyedIn = '3';
		public const char ChosenFromLibrary = '4';

		public const char adRight = '1';
		public const char adLeft = '2';

		public const char piStandard = '1';
		
		public const char ieNoElevation = '1';
		public const char ieIncludeElevation = '2';

		public const char acAtmosCorOff = '1';
		public const char acAtmosCorOn = '2';

		public const char crCAndRCorOff = '1';
		public const char crCAndRCorOn = '2';

		public const char rcRefraction14 = '1';
		public const char rcRefraction20 = '2';

		public const char slSeaLevelCorOff = '1';
		public const char slSeaLevelCorOn = '2';

		public const char smUserInput = '1';
		public const char smAuto = '2';
		public const char smCoarse = '3';
		public const char smFine = '4';

		public const char clNormal = '1';
		public const char clControl = '2';
		public const char clAsBuilt = '3';

		public const char ptNoProjection = '1';
		public const char ptPlane = '2';
		public const char ptTransverseMercator = '3';
		public const char ptMercator = '4';
		public const char ptSingleParallelLambert = '5';
		public const char ptDoubleParallelLambert = '6';
		public const char ptNZMapGrid = '7';
		public const char ptRectifiedSkewOrthomorphic = '8';
		public const char ptCassini = '9';
		/// <summary>
		/// The sequence continues past '9' in character order: ':' is '1' + 9, then ';', '&lt;' and
		/// so on up to 'H'. Add new projection types after 'H', in the same character order.
		/// </summary>
		public const char ptObliqueStereographic = ':';
		public const char ptRDStereoGraphic = ';';
		public const char ptUPSNorth = '<';
		public const char ptUPSSouth = '=';
		public const char ptScaleOnly = '>';
		public const char ptObliqueMercatorAngle = '?';
		public const char ptObliqueConformalCylindrical = '@';
		public const char ptPolarStereographic = 'A';
		public const char ptAlbersEqualAreaConic = 'B';
		public const char ptKrovak = 'C';
		public const char ptUnitedKingdomNationalGrid = 'D';
		public const char ptDenmark = 'E';
		public const char ptHungarianEOV = 'F';
		public const char ptStereographicDouble = 'G';
		// Version 1.72
		public const char ptProjectionGrid = 'H';


		/// <summary>
		/// Datum and vertical adjustment choices follow the same per-field '1' numbering.
		/// </summary>
		public const char dtNone = '1';
		public const char dt7Parameter = '2';
		public const char dt3Parameter = '3';

		public const char vaInclinedPlane = '1';
		public const char vaGeoidModel = '2';
		public const char vaInclinedPlaneAndGeoidModel = '3';

		/// <summary>
		/// Number of decimal places written for each kind of value. Distances get 4, for example
		/// 12.3456; scales, latitudes, longitudes, angles and grades get 10.
		/// </summary>
		public const byte DistanceDP = 4;
		public const byte ScaleDP = 10;
		public const byte LatLonDP = 10;
		public const byte AngleDP = 10;
		public const byte GradeDP = 10;

		/// <summary>
		/// Grade types start at '0', unlike most groups, which start at '1'.
		/// </summary>
		public const char gtHorizontal = '0';
		public const char gtVerticalUp = '1';
		public const char gtVerticalDown = '2';
		public const char gtPercent = '3';
		public const char gtRatio = '4';
		public const char gtNull = '5';

		public const char ynNo = '1';
		public const char ynYes = '2';

		/// <summary>
		/// This is the inverse flattening (1/f), not f itself. Together with the 6378137 m
		/// semi-major axis below, these are the WGS 84 ellipsoid values.
		/// </summary>
		public const double DefaultFlattening = 298.257223563;
		public const double DefaultRadius = 6378137;

		/// <summary>
		/// Like the grade types, this group starts at '0'.
		/// </summary>
		public const char ttUserDefined = '0';
		public const char ttNone = '1';
		public const char ttInterpolate = '2';
    	/// <summary>
    	/// Forces the Delphi System unit's initialization to run before this unit's own
    	/// initialization.
    	/// </summary>
    	static DCdecls()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DCdecls).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

		 InitializeDCdecls();
	}

	public static void InitializeDCdecls()
	{
	}

}//class DCdecls

}//namespace
