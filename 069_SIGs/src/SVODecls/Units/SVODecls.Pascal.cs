/*
 * Holds the shared constants and writable static settings for the site-file program. These cover
 * machine-type flag sets, site-file stamps and section tokens, key names, folder and file-name
 * patterns, registry value names, a TCP port range, day-fraction time values and colour tables. C#
 * runs every static field initializer first, allocating the arrays, and then the static
 * constructor calls InitialiseUnit. InitialiseUnit scales the export panel width to the screen
 * DPI, fills the two 258-slot DTM colour ramps and the ten-slot radio palette, and loads localized
 * strings and one registry flag. Any exception there is written to the debugger output and
 * swallowed, so later fields keep their declared values. Three lookup methods turn enum values
 * into localized display text through DVMstr.
 */
using System;
using System.Linq;

using Borland.Delphi;
using Borland.Vcl;
using Pas_lang.Units;
using PAS_Str.Units;
using pas_misc.Units;


namespace SVODecls.Units 
{
    using Bool = System.Boolean;
    //UNIT SVODecls;

    public sealed class SVODecls
    {
        /// <summary>
        /// This and kLastRealMachineSystemType are the two ends of the range of machine system
        /// types treated as real, with mstGCS900 at the start and mstCAESUltra at the end.
        /// </summary>
        public const TMachineSystemType kFirstRealMachineSystemType = TMachineSystemType.mstGCS900;

        public const TMachineSystemType kLastRealMachineSystemType = TMachineSystemType.mstCAESUltra;

        /// <summary>
        /// This is a flag set built with |, so a membership test needs a bitwise AND against it. It
        /// is static but not readonly, so an assignment anywhere changes the answer for every later
        /// check.
        /// </summary>
        public static TMachineSystemTypes kSiteVisionFamilyMembersWithEmulator = TMachineSystemTypes.mstGCS900 | TMachineSystemTypes.mstAccuGrade | TMachineSystemTypes.mstCATGradeControl | TMachineSystemTypes.mstSiteVision | TMachineSystemTypes.mstCAESBasic;

        /// <summary>
        /// This holds the five members of kSiteVisionFamilyMembersWithEmulator plus the two of
        /// kPavingSystemFamilyMembers (mstPCS900 and mstAccuGradeForPaving). Each set is written
        /// out in full, so a type added to one set does not appear in the others.
        /// </summary>
        public static TMachineSystemTypes kSiteVisionFamilyMembers = TMachineSystemTypes.mstGCS900 | TMachineSystemTypes.mstAccuGrade | TMachineSystemTypes.mstCATGradeControl | TMachineSystemTypes.mstSiteVision | TMachineSystemTypes.mstCAESBasic | TMachineSystemTypes.mstPCS900 | TMachineSystemTypes.mstAccuGradeForPaving; 

        public static TMachineSystemTypes kPavingSystemFamilyMembers = TMachineSystemTypes.mstPCS900 | TMachineSystemTypes.mstAccuGradeForPaving;


        /// <summary>
        /// Makes it easy to check for Caterpillar
        /// </summary>
        public static TMachineSystemTypes kCaterpillarMachineTypes = TMachineSystemTypes.mstAccuGrade | TMachineSystemTypes.mstCATGradeControl | TMachineSystemTypes.mstCAESBasic | TMachineSystemTypes.mstCAESUltra;

        /// <summary>
        /// This holds the same members as kSiteVisionFamilyMembers plus mstSCS900, which is in no
        /// family set above.
        /// </summary>
        public static TMachineSystemTypes kMachineSystemTypesAllowedAsDefault = TMachineSystemTypes.mstGCS900 | TMachineSystemTypes.mstAccuGrade | TMachineSystemTypes.mstCATGradeControl | TMachineSystemTypes.mstSiteVision | TMachineSystemTypes.mstCAESBasic | TMachineSystemTypes.mstSCS900 | TMachineSystemTypes.mstPCS900 | TMachineSystemTypes.mstAccuGradeForPaving;
        /// <summary>
        /// Select which machine are permited to be used in METS
        /// </summary>
        public static TMachineSystemTypes kMachineSystemTypesAllowedByMETS = TMachineSystemTypes.mstUnknown | TMachineSystemTypes.mstGCS900 | TMachineSystemTypes.mstAccuGrade | TMachineSystemTypes.mstCATGradeControl | TMachineSystemTypes.mstSiteVision | TMachineSystemTypes.mstCAESBasic | TMachineSystemTypes.mstCAESUltra;

        /// <summary>
        /// Real versions run from 1 to 0xFF (255, the largest byte). kNoMachineSystemVersion is 0,
        /// which lies below that range, so it can mark the absence of a version without clashing
        /// with a real one.
        /// </summary>
        public const Byte kFirstRealMachineSystemVersion = 1;

        public const Byte kLastRealMachineSystemVersion = 0xFF;
        public const sbyte kMaxTMachineSystemType = 13;

        /// <summary>
        /// This is a static field, not a const, so it can be reassigned and cannot be used as a
        /// switch case label.
        /// </summary>
        public static byte kNoMachineSystemVersion = 0;
        /// <summary>
        /// All three bytes are 0x45, so the value is a grey whichever byte order the colour format
        /// uses.
        /// </summary>
        public const uint COLOUR_VERY_DARK_GRAY = 0x454545;
        public const THardwarePlatform kFirstRealMachineHardwarePlatform = THardwarePlatform.hpSV170;
        public const THardwarePlatform kLastRealMachineHardwarePlatform = THardwarePlatform.hpCB450OrCB460;
        public const double DISTANCE_VALUE_TOLERANCE = 0.000001; // 1/1000000m = 0.001mm
        public const double SURFACE_MINOR_CONTOUR_INTERVAL = 0.001;
        public const double ROAD_TO_TIN_CONVERSION_TOLERANCE = 0.001; // 1mm default

        /// <summary>
        /// These two consts seed the writable settings SVODTXtoTINDecimationTolerance and
        /// SVORoadtoTINConversionTolerance. Later changes to those settings leave these defaults as
        /// they are.
        /// </summary>
        public const double DefaultDTXtoTINDecimationTolerance = 0.005; // 5mm default
        public const double DefaultRoadtoTINDecimationTolerance = 0.003; // 3mm default

        /// <summary>
        /// The value is 1024 × 1024. As a uint it can be multiplied by at most 4095 before the
        /// product passes uint.MaxValue.
        /// </summary>
        public const uint OneMB = 1048576;
        // ************************************************************************
        // SVO BACKGROUND COLOURS
        // ************************************************************************
        public static byte SVOBackgroundColour = 7; // LIGHGRAY;
        public static byte SVOProfileLineColour = 2; // kProfileLineColour
        /// <summary>
        /// It has no initializer and nothing in this class assigns it, so it reads 0.0 until some
        /// caller sets it.
        /// </summary>
        public static double SVODefaultRoadXSInterval;
        public static TSimulatorVehicle SVOSimulatorVehicle = TSimulatorVehicle.svtDozer2;
        public static bool EmulateSiteVisionEnabled = true;

        public static bool SimulateSiteVision3DEnabled = true;
        /// <summary>
        /// When True SiteVista simulation actions are being handled in response to Frm3DVR activity
        /// </summary>
        public static bool SimulateSiteVisionInProgress = false;
        /// <summary>
        /// When true, this will cause TINs to be exported instead of DTX files <BR>
        /// regardless of the user's choices in the export wizard.
        /// </summary>
        public static bool SVOConvertDTXtoTINOnExport = false;
        public static double SVODTXtoTINDecimationTolerance = DefaultDTXtoTINDecimationTolerance;
        /// <summary>
        /// When true, this will cause TINs to be exported instead of road files <BR>
        /// regardless of the user's choices in the export wizard.
        /// </summary>
        public static bool SVOConvertRoadtoTINOnExport = true;
        public static bool SVOEXportingToSurveyController = false;
        public static bool SVOCodeJoiningEnabled = true;

        /// <summary>
        /// When true, this will cause roads to be exported as NFF Guidance entities for the GCS900 <BR>
        /// regardless of whether the road is too big for line work
        /// </summary>
        public static bool SVOConvertRoadAlignmentsToNFFGuidanceEntities = false;
        /// <summary>
        /// It starts at DefaultRoadtoTINDecimationTolerance (0.003), not at
        /// ROAD_TO_TIN_CONVERSION_TOLERANCE (0.001).
        /// </summary>
        public static double SVORoadtoTINConversionTolerance = DefaultRoadtoTINDecimationTolerance;

        /// <summary>
        /// It has no initializer, so it is false until assigned.
        /// </summary>
        public static bool ExportedSiteMapToBladepro;
        public static bool SVOFileUpdatedOnImport = false;
        public static bool SVORenameFileOnImport = false;
        public static bool SVOEnableSCS900VerticalGuidanceToDXFlinework = false;
        /// <summary>
        /// The number in each stamp name differs from the version text it holds; for example,
        /// SVOv2FileStamp holds v1.00 and SVOv5p2FileStamp holds v4.00. Pick a stamp by its string
        /// value, not by its constant name.
        /// </summary>
        public const string SVOv2FileStamp = "SVO Site File v1.00";
        public const string SVOv3FileStamp = "SVO Site File v2.00";
        public const string SVOv4FileStamp = "SVO Site File v3.00";
        public const string SVOv5p2FileStamp = "SVO Site File v4.00";
        public const string SVOv6FileStamp = "SVO Site File v6.00";
        public const string SVOv61FileStamp = "SVO Site File v6.10";
        /// <summary>
        /// Each section token is an upper-case name in square brackets. The string value is what
        /// appears in the data, so renaming a constant is harmless, but editing a value changes the
        /// text that is written or matched.
        /// </summary>
        public const string ProjectHeaderToken = "[SITE]";
        public const string DesignHeaderToken = "[FILES]";
        public const string AppFilesHEaderToken_ = "[APPFILES]";
        public const string CSFilesHeaderToken_ = "[COORDSYSFILES]";
        public const string RegFilesHeaderToken = "[REGFILES]";
        public const string SiteBGsHeaderToken = "[SITEBACKGROUNDS]";
        public const string SiteAdvsHeaderToken = "[SITEAVOIDANCE]";
        public const string SubSetListHeaderToken = "[DESIGNS]";
        public const string SubSetHeaderToken = "[DESIGN]";
        public const string FenceHeaderToken = "[FENCE]";
        public const string CardListHeaderToken = "[CARDS]";
        public const string CardHeaderToken = "[CARD]";
        /// <summary>
        /// Each list header above has an inclusions counterpart built from the same word: [FILES]
        /// pairs with [FILEINCLUSIONS] and [DESIGNS] with [DESIGNINCLUSIONS]. The exception is
        /// [SITEAVOIDANCE], whose counterpart is [SITEAVOIDANCEINCLUSIONS] under the name
        /// SiteAvoidZoneInclusionsToken.
        /// </summary>
        public const string FileInclusionsToken = "[FILEINCLUSIONS]";
        public const string SubsetInclusionsToken = "[DESIGNINCLUSIONS]";
        public const string SiteBGInclusionsToken = "[SITEBGINCLUSIONS]";
        public const string SiteAvoidZoneInclusionsToken = "[SITEAVOIDANCEINCLUSIONS]";
        public const string CardInclusionsToken = "[CARDINCLUSIONS]";
        public const string AppFileInclusionsToken_ = "[APPFILEINCLUSIONS]";
        public const string CSFileInclusionsToken_ = "[COORDSYSFILEINCLUSIONS]";
        public const string RegFileInclusionsToken = "[REGFILEINCLUSIONS]";
        public const string FolderNamesToken = "[FOLDERNAMES]";
        public const string SVRefSurfaceToken = "[SVREFSURFACE]";
        public const string SVRefSurfacesToken = "[SVREFSURFACES]";
        public const string MachineToken = "[MACHINE]";
        public const string MachinesToken = "[MACHINES]";
        public const string SCS900WorkOrderToken = "[WORKORDER]";
        public const string SCS900WorkOrdersToken = "[WORKORDERS]";
        public const string SCS900WorkOrderInclusionsToken = "[WORKORDERINCLUSIONS]";
        public const string ControlPointsIncludedToken = "[CONTROLPOINTSINCLUDED]";
        public const string EndToken = "[END]";
        /// <summary>
        /// Unlike the section tokens, these two values are plain words without brackets.
        /// </summary>
        public const string kPROFileInclusionRoads = "ROADS";
        public const string kPROFileInclusionSurfaces = "SURFACES";

        public const string SVReferenceSurfaceFileHeader = "BRIMETO REFSURFACE FILE";
        public const string SVReferenceSurfaceFileVersion = "V1.00";

        public const string PreV10ProjectionDetailsFile = "projdefn77";
        public const string ProjectionDetailsFile = "projdefn";

        /// <summary>
        /// ***************
        /// * File Stamps *
        /// ***************
        /// </summary>
        public const TSVOSiteFileVersions kCurrentSVOSiteFileVersion = TSVOSiteFileVersions.svofvVersion6p1;
        /// <summary>
        /// This holds the same text as SVOv61FileStamp as a separate literal. When the current
        /// version changes, kCurrentSVOSiteFileVersion, this stamp and the matching versioned stamp
        /// must change together.
        /// </summary>
        public const string kCurrentSVOSiteFileStamp = "SVO Site File v6.10";

        /// <summary>
        /// ***********
        /// * Files *
        /// ***********
        /// </summary>
        public const string kSVOOldSiteFileName = "site.svo";
        /// <summary>
        /// The current site file name is an .xml name, while kSVOOldSiteFileName holds the .svo
        /// name.
        /// </summary>
        public const string kSVOSiteFileName = "site.xml";
        /// <summary>
        /// From here on, the constants are key names stored as plain strings. Editing a value
        /// changes the key itself, while renaming the constant does not.
        /// </summary>
        public const string kName = "Name";
        public const string kFolderPath = "FolderPath";
        public const string kFileName = "FileName";
        public const string kStartChainage = "StartChainage";
        public const string kEndChainage = "EndChainage";
        public const string kInclusion = "Inclusion";
        public const string kPoint = "Point";
        public const string kIsRectangle = "IsRectange";
        public const string kFenceColour = "FenceColour";
        public const string kFenceWidth = "FenceWidth";
        public const string kLocked = "Locked";
        public const string kExtents = "Extents";
        public const string kOffset = "Offset";
        public const string kSimulatorVehicle = "SimulatorVehicle";
        public const string kEmulatortype = "Emulatortype";
        public const string kSiteVisionRunningFTPServer = "SiteVisionRunningFTPServer";
        public const string kDXFDesignLayers = "DXFDesignLayers";
        public const string kMachineID = "MachineID";
        public const string kIPAddress = "IPAddress";
        public const string kMachineType = "MachineType";
        public const string kIncluded = "Included";
        public const string kIsIncludedInBackground = "IsIncludedInBackground";
        public const string kFileIsIncludedInBackground = "FileIsIncludedInBackground";
        public const string kOriginalFiles = "OriginalFiles";
        public const string kConvertedFileName = "ConvertedFileName";
        public const string kIncludedBackgroundLayers = "IncludedBackgroundLayers";
        public const string kPolylineCompressionTolerance = "PolylineCompressionTolerance";
        public const string kNurbVectorisationTolerance = "NurbVectorisationTolerance";
        public const string kContains3DLineGuidanceEntities = "Contains3DLineGuidanceEntities";
        public const string kLayerPrefix = "LayerPrefix";
        public const string kDXFUnits = "DXFUnits";
        public const string kMinX = "MinX";
        public const string kMinY = "MinY";
        public const string kMinZ = "MinZ";
        public const string kMaxX = "MaxX";
        public const string kMaxY = "MaxY";
        public const string kMaxZ = "MaxZ";
        public const string kRoadName = "RoadName";
        public const string kRouteNum = "RouteName";
        public const string kLinkedLayersOnlyForSurfaces = "LinkedLayersOnlyForSurfaces";
        public const string kWorkOrders = "WorkOrders";
        public const string kWorkOrder = "WorkOrder";
        public const string kWorkOrderName = "WorkOrderName";
        public const string kCardName = "CardName";
        public const string kSubsetName = "SubsetName";
        public const string kCards = "Cards";
        public const string kCard = "Card";
        public const string kEntityType = "EntityType";
        public const string kEntityIndex = "EntityIndex";
        public const string kLayers = "Layers";
        public const string kLayer = "Layer";
        public const string kLayerCount = "LayerCount";
        public const string kLayerName = "LayerName";
        public const string KLayerIs3D = "LayerIs3D";
        public const string kDesignInclusion = "DesignInclusion";
        public const string kBackgroundInclusion = "BackgroundInclusion";
        public const string kGuidanceAlignmentsType = "GuidanceAlignmentsType";
        public const string kGuidanceAlignmentsIndex = "GuidanceAlignmentsIndex";
        public const string kLayeredLiftEnabled = "LayeredLiftEnabled";
        public const string kLayeredLiftType = "LayeredLiftType";
        public const string kLayeredLiftGeometryInconsistency = "LayeredLiftGeometryInconsistency";
        public const string kLayeredLiftTemplateNamingConsistent = "LayeredLiftTemplateNamingConsistent";
        /// <summary>
        /// IMPORT FILES
        /// </summary>
        public const string kConvertedFilesLocation = @"Import\Converted\";
        /// <summary>
        /// These are relative verbatim paths that end in a backslash, so a file name can be
        /// appended directly. kCurrentRoadDataFilesLocation is kCurrentFilesLocation plus
        /// RoadData\, written out as its own literal, so the two must be edited together.
        /// </summary>
        public const string kCurrentFilesLocation = @"Import\Current\";
        public const string kCurrentRoadDataFilesLocation = @"Import\Current\RoadData\";
        public const string kOriginalFilesLocation = @"Import\Original\";
        public const string kSnailTrailFilesLocation = @"Import\Recorded Terrain\";
        // Export report names
        public const string kExportCardReportName = "ExportCardReport.htm";
        public const string kExportSCS900ReportName = "ExportSCS900Report.htm";
        public const string kHistoryReportName = "HistoryReport.htm";
        public const string kImportReportName = "ImportReport.htm";
        public const string kBladeProExportReportName = "BladeProExptReport.htm";
        // Name of the default current raw and smooth terrain file
        public const string kSVOCurrentTerrainFileName = "CurrentTerrain.gdtx";
        // Application folder names
        public const string kMachineControlEmulatorFolder = @"Machine Control Emulator\";
        /// <summary>
        /// These folder names also end in a backslash so they can be joined directly to a base path
        /// and a file name.
        /// </summary>
        public const string kMachineControlSimulatorFolder = @"Machine Control Simulator\";
        public const string kRoadLinkApplicationFolder = @"RoadLink\";
        // Application EXE names
        public const string DCEditorEXEName = "DCEditor.exe";
        public const string CToolBoxEXEName = "CToolBox.exe";
        public const string WinpanEXEName = "MSController.exe";
        public const string WinFlashEXEName = "WinFlash.exe";
        public const string MCGFlashEXEName = "MCGFlash.exe";
        public const string QuickPlanEXEName = "Planning.exe";
        public const string CToolBoxArgumentFileName = "CTB_Args.txt";
        //
        public const string RoadLinkEXEName = "RoadLink.exe";
        public const string AcrobatReaderEXEName = "AcroRd32.exe";
        public const string CAESConfiguratorEXEName = "??????.exe";
        // Registry keys for last used folders
        public const string rkLastExportToSiteVisionProDir = "LastExportToMachineControlProDir";
        public const string rkLastExportToCardDir = "LastExportToCardDir";
        public const string rkLastExportToSiteVisionDir = "LastExportToMachineControlDir";
        public const string rkLastExportCStoDCDir = "LastExportCStoDCDir";
        public const string rkLastExportToSCS900CardDir = "LastExportToSCS900CardDir";
        public const string rkLastExportToEmailRecipient = "LastExportToEmailRecipient";
        public const string rkLastExportToMachineID = "LastExportToMachineID";
        public const string kSimulate3DVR = "Simulate3DVR";
        public const string kSimulateSiteVision = "SimulateMachineControl";
        public const string kLastCardImportLocation = "LastImportFromCardDir";
        // Names of other registry keys
        public const string rkSVSimulationTCPPort = "MachineControlSimulationTCPPort";
        public const string rkMachineListVisible = "MachineListVisible";
        public const string krShowMachinesOnPlanViewMap = "ShowMachinesOnPlanViewMap";
        public const string krFTPClientCommandLine = "FTPClientCommandLine";
        public const string rkLastExportSurfaceToTTMFileDir = "LastExportSurfaceToTTMFileDir";

        /// <summary>
        /// TCP port allocation stuff - MACHINE CONTROL SIMULATOR
        /// </summary>
        public const ushort kFirstPrivateTCPPort = 49152; // from IANA
        /// <summary>
        /// The first port tried, 50386, is above kFirstPrivateTCPPort (49152). With 1000 ports to
        /// try, the range is 50386 through 51385, all inside the dynamic range that ends at 65535.
        /// </summary>
        public const ushort kFirstSimulationTCPPortToTry = 50386;
        public const ushort kNumSimulationTCPPortsToTry = 1000;




        //******************
        //* Time constants *
        //******************
        public const uint kSecondsPerDay = 86400;
        /// <summary>
        /// One second expressed as a fraction of a day: 1.0 / 86400 ≈ 1.1574E-05. The 1.0 literal
        /// makes this a double division rather than an integer one.
        /// </summary>
        public const double kOneSecond = 1.0 / kSecondsPerDay;
        /// <summary>
        /// These literals equal 0.5 / 86400 and 0.75 / 86400 (≈ 8.6806E-06). They are not computed
        /// from kOneSecond, so a change to kSecondsPerDay would not reach them.
        /// </summary>
        public const double kHalfSecond = 5.787037037037037E-06; // 1/2 a second
        public const double kThreeQtrSecond = 8.680555555555556E-06; // 3/4 a second


        //
        // Capability type constants
        //
        public static bool GraduatedColourShadingSupported = false;
        public const string kGraduatedColourShadingSupported = "GraduatedColourShadingSupported";
        public static bool KShowCodeJoinerWarning = true;
        public const string CrLf = "\r\n";
        public static bool kImportAsBuilt = true;
        public static bool kImportRadioCoverage = true;
        /// <summary>
        /// The array has four slots, which stay null until InitialiseUnit fills indices 0 to 3 with
        /// localized text. If initialisation throws earlier, they stay null.
        /// </summary>
        public static string[] ICElevationTypeDesc = new string[4];
        public const string kCompactionValueAbbreviation = "CMV";
        /// <summary>
        /// Three display modes are combined with |; test membership with a bitwise AND.
        /// </summary>
        public static TICDisplayModes kAsBuiltDisplayModesAllowed = TICDisplayModes.icdmHeight | TICDisplayModes.icdmLatency | TICDisplayModes.icdmGPSMode;
        /// <summary>
        /// The array holds twelve control names. The second is kCompactionValueAbbreviation, so it
        /// follows any change to that constant.
        /// </summary>
        public static string[] ICDisplayModeControlNames = new string[] {"Height", kCompactionValueAbbreviation, "CCVPercent", "Latency", "PassCount", "RMV", "Frequency", "Amplitude", "CutFill", "Moisture", "Temperature", "GPSMode"};
        public const string kDisplayTimeFormat = "hh:mm:ss am/pm";
        // csd generation parameters
        public const ushort kDefaultTSDDesignExtent = 10000;
        /// <summary>
        /// ************************************
        /// * File Type Filter Strings for GCS *
        /// ************************************
        /// </summary>
        public const string kRDMDXFFileDescriptor = "DXF";
        public const string kRDMTINFileDescriptor = "TTM";
        public const string kRDMRoadFileDescriptor = "DC";
        public const string kRDMDTXFileDescriptor = "DTX";
        // Minimum zone size that SVO will allow to be created.
        public const double kMinAvoidanceZonePolygonArea = 0.001;
        public const string CorrectedAntennaheight = "antenna phase center";
        public const string UnCorrectedAntennaheight = "Uncorrected";
        /// <summary>
        /// Both arrays have 258 slots. InitialiseColourRanges puts one colour per byte value 0 to
        /// 255 in slots 1 to 256, and slots 0 and 257 repeat their neighbours. Until then every
        /// entry is the default TColor value.
        /// </summary>
        public static Borland.Vcl.TColor[] DTMColourRange = new Borland.Vcl.TColor[258];
        public static Borland.Vcl.TColor[] DTMTaggedColourRange = new Borland.Vcl.TColor[258];
        public const Borland.Vcl.TColor Default_DTMRadioLatency_LT2 = (Borland.Vcl.TColor)0xFF0000;
        public const Borland.Vcl.TColor Default_DTMRadioLatency_0 = (Borland.Vcl.TColor)0x800080;
        public const Borland.Vcl.TColor Default_DTMRadioLatency_2 = (Borland.Vcl.TColor)0x008000;
        public const Borland.Vcl.TColor Default_DTMRadioLatency_3 = (Borland.Vcl.TColor)0x008080;
        public const Borland.Vcl.TColor Default_DTMRadioLatency_45 = (Borland.Vcl.TColor)0x00FFFF;
        public const Borland.Vcl.TColor Default_DTMRadioLatency_GT5 = (Borland.Vcl.TColor)0x0000FF;
        public const byte Default_RadioLatency_Value_0 = 0;
        public const byte Default_RadioLatency_Value_2 = 2;
        public const byte Default_RadioLatency_Value_3 = 3;
        public const byte Default_RadioLatency_Value_4 = 4;
        public const byte Default_RadioLatency_Value_5 = 5;
        public const Borland.Vcl.TColor clOrange = (Borland.Vcl.TColor)0xA5FF;
        /// <summary>
        /// This null marker is 255, the largest byte, which leaves 0 to 254 for real radio values.
        /// The null date stamp uses 0 instead.
        /// </summary>
        public const byte kSVOAsBuiltNullRadio = 255;
        public const byte kSVOAsBuiltNullDateStamp = 0;
        /// <summary>
        /// 32767 is short.MaxValue.
        /// </summary>
        public const short PixelCountMax = 32767;
        public const string kGuidanceAlignmentListCollectionsLayer = "GuidanceAlignLists";
        /// <summary>
        /// This is a single char, whereas STR_NONE is a string that InitialiseUnit replaces with
        /// localized text.
        /// </summary>
        public const char STR_UNDEFINED = '?';
        /// <summary>
        /// InitialiseUnit overwrites this with localized text, so the initializer value holds only
        /// until then or after a failed initialisation.
        /// </summary>
        public static string STR_NONE = "";
        /// <summary>
        /// Nothing in this class assigns these version and serial strings after their initializers.
        /// </summary>
        public static string SVOProgramVersion = "";
        public static string SVOProgramSerialNumber = "";
        public static string SVOWOProgramSerialNumber = "";
        public static string SVOICProgramSerialNumber = "";
        public static string SVOPRDProgramSerialNumber = "";
        /// <summary>
        /// 125 fits within the byte type's limit of 255.
        /// </summary>
        public const byte kSVOProjectThumbNailSize = 125;
        public const byte kNumRadioNetworkPaletteColours = 10;
        /// <summary>
        /// The array is sized by kNumRadioNetworkPaletteColours (10), and
        /// InitialiseRadioNetworkPalette writes indices 0 to 9 with literal indexes. Changing the
        /// constant needs matching edits there, or the extra slots stay at the default TColor or
        /// the writes run past the end.
        /// </summary>
        public static Borland.Vcl.TColor[] RadioNetworkPalette = new Borland.Vcl.TColor[kNumRadioNetworkPaletteColours];
        /// <summary>
        /// Entries are separated by |, and this list also begins and ends with |. A search for |
        /// plus an entry plus |, such as |.tmp|, can therefore only hit a whole entry.
        /// </summary>
        public const string SVIgnoreTheseFolderFiles = "|.zlib|.tmp|";
        public const string SVPermittedUndeletedFiles = "|*.psf|*.ssf";
        /// <summary>
        /// The root lists hold wildcard patterns separated by |, where * stands for any run of
        /// characters.
        /// </summary>
        public const string SVPermittedRootLogFiles = "Programlog.txt|programlog.old|log*.txt|log_*.txt|log*.old";
        /// <summary>
        /// The list begins with the same patterns as SVPermittedRootLogFiles. The three string
        /// literals joined by + still form one compile-time constant.
        /// </summary>
        public const string SVPermittedRootFiles = "Programlog.txt|programlog.old|log*.txt|log_*.txt|log*.old|*.bmp|*.gif|*.DXF|*.bg.dxf|oemapp.exe|Panflash.exe|PanflashCE.exe|*.elf|current.eph|*.cfg|*.cal|*.reg|*.dsp|*.mch|*.SG1|bootex.log|*.pro|Option Keys*.txt|RascmErr*.log|*.svl|*.st|*.gsof|*.cat|*.tmp|*.zlib|*.sg2|*.auto.exe|eboot.bin|fpga_cmb.bin|nk.bin|" + "*.can|*.ats|*.s|*.zsnap|*.tag|*.persist|FTPSync.xml|FTPSync.xml.tmp|FTPSync.xml.old|*.part|*.bak|.locked.*|*.cal|" + "*.psf|*.ssf";
        /// <summary>
        /// The lists SVPermittedFolderFiles1 to 4 differ only in the design pattern (*.ttm, *.dc,
        /// *.dtx, *.tsd); list 2 also allows *.bak and *.raw.
        /// </summary>
        public const string SVPermittedFolderFiles1 = "background.dxf|*.avoid.dxf|*.bg.dxf|*.ttm|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv";
        public const string SVPermittedFolderFiles2 = "background.dxf|*.avoid.dxf|*.bg.dxf|*.dc|*.ofs|*.bak|*.raw|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv";
        public const string SVPermittedFolderFiles3 = "background.dxf|*.avoid.dxf|*.bg.dxf|*.dtx|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv";
        public const string SVPermittedFolderFiles4 = "background.dxf|*.avoid.dxf|*.bg.dxf|*.tsd|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv";
        public const string SVPermittedFolderFiles5 = "*.svd|*.avoid.dxf|*.svl|*.cfg|*.cal|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv";
        public const string SVPermittedFolderFiles6 = "*.profile|*.part";
        public const string SVPermittedFolderFiles7 = "*.ggf|*.dgf|*.sgf|*.dat|current.csd";
        public const string BladePROPermittedRootFiles = "*.pro|*.cfg";
        /// <summary>
        /// This is the SVPermittedRootFiles text followed by |*.pro|*.cfg, the content of
        /// BladePROPermittedRootFiles. It is written out in full, so an edit to either root list
        /// has to be copied here.
        /// </summary>
        public const string SVBladeProPermittedRootFiles = "Programlog.txt|programlog.old|log*.txt|log_*.txt|log*.old|*.bmp|*.gif|*.DXF|*.bg.dxf|oemapp.exe|Panflash.exe|PanflashCE.exe|*.elf|current.eph|*.cfg|*.cal|*.reg|*.dsp|*.mch|*.SG1|bootex.log|*.pro|Option Keys*.txt|RascmErr*.log|*.svl|*.st|*.gsof|*.cat|*.tmp|*.zlib|*.sg2|*.auto.exe|eboot.bin|fpga_cmb.bin|nk.bin|" + "*.can|*.ats|*.s|*.zsnap|*.tag|*.persist|FTPSync.xml|FTPSync.xml.tmp|FTPSync.xml.old|*.part|*.bak|.locked.*|*.cal|" + "*.psf|*.ssf|*.pro|*.cfg";
        /// <summary>
        /// The two archived folder names differ only by the leading dot.
        /// </summary>
        public const string kProductionDataFolderName = ".Production-Data";
        public const string kProductionDataArchivedFolderName = ".Production-Data (Archived)";
        public const string kProductionDataArchivedNoDotFolderName = "Production-Data (Archived)";
        public const string kProductionArchiveFolderName = ".Production-Archive";
        public const string kProductionTCCSyncArchiveFolderName = ".TCCSync-Archive";
        public const string kProductionLockedFolder = ".locked.";
        public const string kHEXProfilesFolder = ".profile";
        public const string kUnderscoreDiskFolder = "_Disk";
        public const string kUnderscoreStorageCard = "_Storage Card";
        public const string kUnderscoreDiskPersistSubFolder = "Persist";
        public const string kGeoDataSubFolder = "GeoData";
        /// <summary>
        /// * Underground services indices (iiAZ) *
        /// </summary>
        public const byte iiAZ2DavoidZoneEntry = 2;
        public const byte iiAZ2DavoidZoneExit = 1;
        public const byte iiAZUndergroundServicesEntry = 3;
        public const byte iiAZUndergroundServicesExit = 0;
        /// <summary>
        /// InitialiseUnit replaces this with the user registry value SouthAzimuthSupported, passing
        /// false as the default.
        /// </summary>
        public static bool kSouthAzimuthSupported = false;
        /// <summary>
        /// 26 matches the number of named cases in ProductionDataPropertyName. This is a static
        /// int, not a const, so it can be reassigned.
        /// </summary>
        public static int kNumberOfProductionDataProperties = 26;

        /// <summary>
        /// It stays 0 until InitialiseUnit sets it from the screen DPI.
        /// </summary>
        public static int EXPORT_PANEL_WIDTH;

        /// <summary>
        /// C# runs every static field initializer, including the allocation of the colour, palette
        /// and description arrays, before this body. That is why InitialiseUnit can write into
        /// those arrays, and the whole sequence runs once before the class is first used.
        /// </summary>
        static SVODecls()
        {
            InitialiseUnit();
        }

        /// <summary>
        /// Builds two brightness ramps indexed by a byte value plus one: a single-channel ramp in
        /// DTMTaggedColourRange and a grey ramp in DTMColourRange. Every component has a floor of
        /// 25.
        /// </summary>
        internal static void InitialiseColourRanges()
        {
            // The do-while body runs for by = 0 to 255 and stops once by reaches 256, writing slot
            // by + 1 each time.
            int by = 0;
            do
            {
                    int cb;
                    // Values below 25 are raised to 25, so by = 10 gives 25 and by = 200 stays
                    // 200.
                    if (25 > by) //v8 makes it more contrast to see in the Grid
                    { cb = 25; }
                    else
                    { cb = by; }
                // Only the second byte is set, so by = 0 gives 25 << 8 = 6400 (0x1900) and by =
                // 200 gives 200 << 8 = 51200 (0xC800).
                DTMTaggedColourRange[by + 1] = (TColor)(cb << 8);
                by++;

            } while (by != (256));
            // The end slots copy their neighbours, so an index of 0 or 257 still yields the first
            // or last ramp colour.
            DTMTaggedColourRange[0] = DTMTaggedColourRange[1];
            DTMTaggedColourRange[257] = DTMTaggedColourRange[256];
            by = 0;
            do
            {
                    int ch;
                    if (25 > by) //v8 makes it more contrast to see in the Grid
                    { ch = 25; }
                    else
                    { ch = by; }
                    int cg;
                    if (25 > by) //v8 makes it more contrast to see in the Grid
                    { cg = 25; }    
                    else
                    { cg = by; }                  
                    int cf;
                    if (25 > by) //v8 makes it more contrast to see in the Grid
                    { cf = 25; }
                    else
                    { cf = by; }
                    // All three components get the same clamped value, so by = 100 gives 0x646464,
                    // and every by below 25 gives 0x191919.
                    DTMColourRange[by + 1] = (TColor)(((((ch << 16) | (cg << 8)) | cf)));
                    by++;

            }while (by!=256);
                // The same end-slot padding is applied to the grey ramp.
                DTMColourRange[0] = DTMColourRange[1];
                DTMColourRange[257] = DTMColourRange[256];
        }

        /// <summary>
        /// Fills the ten palette slots in a fixed order with literal RGB triples. The slot count
        /// must match the array size set by kNumRadioNetworkPaletteColours.
        /// </summary>
        internal static void InitialiseRadioNetworkPalette()
        {
                RadioNetworkPalette[0] = (TColor)NativeApi.PackRgb((byte)(0), (byte)(179), (byte)(223));
                RadioNetworkPalette[1] = (TColor)NativeApi.PackRgb((byte)(90), (byte)(190), (byte)(0));
                RadioNetworkPalette[2] = (TColor)NativeApi.PackRgb((byte)(245), (byte)(213), (byte)(0));
                RadioNetworkPalette[3] = (TColor)NativeApi.PackRgb((byte)(223), (byte)(153), (byte)(43));
                RadioNetworkPalette[4] = (TColor)NativeApi.PackRgb((byte)(237), (byte)(110), (byte)(248));
                RadioNetworkPalette[5] = (TColor)NativeApi.PackRgb((byte)(161), (byte)(192), (byte)(53));
                RadioNetworkPalette[6] = (TColor)NativeApi.PackRgb((byte)(0), (byte)(178), (byte)(143));
                RadioNetworkPalette[7] = (TColor)NativeApi.PackRgb((byte)(223), (byte)(114), (byte)(56));
                RadioNetworkPalette[8] = (TColor)NativeApi.PackRgb((byte)(187), (byte)(106), (byte)(233));
                RadioNetworkPalette[9] = (TColor)NativeApi.PackRgb((byte)(202), (byte)(98), (byte)(122));
        }

        /// <summary>
        /// A switch maps each production data property to display text. Most cases look up
        /// localized text through DVMstr by a numeric id. pdpCCV returns the fixed abbreviation,
        /// pdpRMV returns a literal, and pdpTargetCCV formats a localized template.
        /// </summary>
        public static string ProductionDataPropertyName(TProductionDataProperties Prop)
        {
            string Result;
            switch (Prop)
            {
                case TProductionDataProperties.pdpDate:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(22531);
                    break;
                case TProductionDataProperties.pdpTime:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(22560);
                    break;
                case TProductionDataProperties.pdpGPSMode:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27373);
                    break;
                case TProductionDataProperties.pdpGPSAccuracy:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28476);
                    break;
                case TProductionDataProperties.pdpGPSTolerance:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28481);
                    break;
                case TProductionDataProperties.pdpPositioningTech:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28603);
                    break;
                case TProductionDataProperties.pdpThickness:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27638);
                    break;
                case TProductionDataProperties.pdpTargetThickness:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27572);
                    break;
                case TProductionDataProperties.pdpElevation:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(20050);
                    break;
                case TProductionDataProperties.pdpCCV:
                    // This is not localized; it is the same abbreviation used in
                    // ICDisplayModeControlNames.
                    Result = kCompactionValueAbbreviation;
                    break;
                case TProductionDataProperties.pdpTargetCCV:
                    // The localized template is fetched first, and FormatMsg then inserts
                    // kCompactionValueAbbreviation as its only argument.
                    string Fmt = Pas_lang.Units.Pas_lang.DVMstr(27570);
                    string[] vargs = new string[] { kCompactionValueAbbreviation };
                    Result = Pas_lang.Units.Pas_lang.FormatMsg(Fmt, vargs);
                    break;
                case TProductionDataProperties.pdpRMV:
                    // This is a fixed literal that is not passed through DVMstr.
                    Result = "RMV";
                    break;
                case TProductionDataProperties.pdpFrequency:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27639);
                    break;
                case TProductionDataProperties.pdpAmplitude:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27640);
                    break;
                case TProductionDataProperties.pdpMachine:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(26185);
                    break;
                case TProductionDataProperties.pdpDesign:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(20940);
                    break;
                case TProductionDataProperties.pdpRadioLatency:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27641);
                    break;
                case TProductionDataProperties.pdpVibrationState:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27617);
                    break;
                case TProductionDataProperties.pdpGuidanceMode:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27642);
                    break;
                case TProductionDataProperties.pdpMachineGear:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27615);
                    break;
                case TProductionDataProperties.pdpMachineSpeed:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27643);
                    break;
                case TProductionDataProperties.pdpRMVThreshold:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28147);
                    break;
                case TProductionDataProperties.pdpPassTarget:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28604);
                    break;
                case TProductionDataProperties.pdpTemperature:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(27807);
                    break;
                case TProductionDataProperties.pdpTempLevelMin:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28711);
                    break;
                case TProductionDataProperties.pdpTempLevelMax:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28712);
                    break;
                default:
                    // Any value without a case reports an assertion failure; if execution
                    // continues, the result is an empty string.
                    Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\SVODecls.pas", 805);
                    Result = "";
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Maps each of the three layered-lift types to localized text. Other values take the
        /// assertion path and give an empty string.
        /// </summary>
        public static string LayeredLiftTypeName(TSVORoadLayeredLiftType LiftType)
        {
            string Result;
            switch (LiftType)
            {
                case TSVORoadLayeredLiftType.rlltNone:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(20224);
                    break;
                case TSVORoadLayeredLiftType.rlltSingleSlope:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28148);
                    break;
                case TSVORoadLayeredLiftType.rlltDualSlope:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28149);
                    break;
                default:
                    Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\SVODecls.pas", 817);
                    Result = "";
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Maps a geometry inconsistency to a localized message. rllgiNone and an unhandled value
        /// both give an empty string, so an empty result cannot tell them apart.
        /// </summary>
        public static string LayeredLiftGeometryInconsistencyMessage(TSVORoadLayeredLiftGeometryInconsistency Inconsistency)
        {
            string Result;
            switch (Inconsistency)
            {
                case TSVORoadLayeredLiftGeometryInconsistency.rllgiNone:
                    Result = "";
                    break;
                case TSVORoadLayeredLiftGeometryInconsistency.rllgiInconsistentNumberOfPoints:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28150);
                    break;
                case TSVORoadLayeredLiftGeometryInconsistency.rllgiInsufficientPoints:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28151);
                    break;
                case TSVORoadLayeredLiftGeometryInconsistency.rllgiDualSlopeRequires5Points:
                    Result = Pas_lang.Units.Pas_lang.DVMstr(28152);
                    break;
                default:
                    Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\SVODecls.pas", 830);
                    Result = "";
                    break;
            }
            return Result;
        }


        /// <summary>
        /// Sets up the derived and localized fields in one try block. An exception at any step
        /// skips every later step and leaves those fields at their initializer values.
        /// </summary>
        public static void InitialiseUnit()
        {
            try
            {
                // Scales a 300-pixel width by PixelsPerInch / 96: at 96 DPI it stays 300, at 120
                // DPI it becomes 375, and at 144 DPI it becomes 450.
                SVODecls.EXPORT_PANEL_WIDTH = NativeApi.MulDiv((int)(300), (int)(Borland.Vcl.Units.Forms.Screen.PixelsPerInch), (int)(96));

                SVODecls.InitialiseColourRanges();

                SVODecls.InitialiseRadioNetworkPalette();

                // STR_NONE gets its localized text here, replacing the value set by its
                // initializer.
                SVODecls.STR_NONE = Pas_lang.Units.Pas_lang.DVMstr(22931);
                SVODecls.kSouthAzimuthSupported = Regstry2.Units.Regstry2.ReadRegistryBooleanUSER("SouthAzimuthSupported", false);
                // The four slots are filled in a fixed order, so callers that index
                // ICElevationTypeDesc by 0 to 3 depend on this order.
                SVODecls.ICElevationTypeDesc[0] = Pas_lang.Units.Pas_lang.DVMstr(28440);
                SVODecls.ICElevationTypeDesc[1] = Pas_lang.Units.Pas_lang.DVMstr(28439);
                SVODecls.ICElevationTypeDesc[2] = Pas_lang.Units.Pas_lang.DVMstr(28441);
                SVODecls.ICElevationTypeDesc[3] = Pas_lang.Units.Pas_lang.DVMstr(28442);
            }
            catch (System.Exception E)
            {
                // The exception message goes to the debugger output through a %s format, and
                // nothing is rethrown, so type initialisation still completes.
                string[] vargs = new string[] { E.Message };
                NativeApi.OutputDebugString(Borland.Vcl.Units.SysUtils.Format("Unexpected exception initializing SVODecls.pas unit: %s", vargs));
            }
        }
    }
}
