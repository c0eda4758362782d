/*
 * Holds the fixed tables and lookups that turn program settings into the values a machine-side
 * system uses. These include distance unit codes, display strings for units and versions, vehicle
 * names and emulator arguments, and elevation limits. Many lookups take a system type plus a raw
 * version byte. The version byte is read against the paving version enum when IsPavingSystem says
 * the type is in the paving family, and against TSVOSiteVisionVersion otherwise. The static
 * constructor fills the version string arrays and defaults before any member is used.
 * ExecuteSiteVisionWithArguments launches the emulator and shares EmulatorProcessID with the rest
 * of the program.
 */
using System;

namespace SVOSiteVision.Units {
    /// <summary>
    /// Static-only holder of constants and lookup methods; no instance state is used anywhere in
    /// it.
    /// </summary>
    public sealed class SVOSiteVision {
        /// <summary>
        /// The first/last pairs bound the enum values that name real versions or vehicle types; the
        /// version string lookups report an assertion failure for anything above the "last" bound.
        /// </summary>
        public const TSVOSiteVisionVersion kFirstRealSiteVisionVersion = TSVOSiteVisionVersion.vSVVersion3;
        public const TSVOSiteVisionVersion kLastRealSiteVisionVersion = TSVOSiteVisionVersion.vSVVersion13;
        /// <summary>
        /// Mutable static set to vSVVersion13 by the static constructor, which is the same value as
        /// kLastRealSiteVisionVersion.
        /// </summary>
        public static TSVOSiteVisionVersion DefaultSiteVisionExportVersion;
        /// <summary>
        /// Same first/last bounds for the second product enum; SVOCAESUltraVersionString checks
        /// against the upper one.
        /// </summary>
        public const TSVOCAESUltraVersion kFirstRealSVOCAESUltraVersion = TSVOCAESUltraVersion.vCAES2004;
        public const TSVOCAESUltraVersion kLastRealSVOCAESUltraVersion = TSVOCAESUltraVersion.vCAES4;
        /// <summary>
        /// Bounds of the paving version enum; PCS900VersionString asserts against the upper bound.
        /// </summary>
        public const TSVOPavingSystemVersion kFirstRealPCSVersion = TSVOPavingSystemVersion.vPCSVersion1;
        public const TSVOPavingSystemVersion kLastRealPCSVersion = TSVOPavingSystemVersion.vPCSVersion22;
        public static TSVOPavingSystemVersion DefaultPCSExportVersion;
        /// <summary>
        /// Bounds of the single-vehicle enum, as distinct from the flag set
        /// TSiteVisionMachineVehicleTypes returned by ValidSiteVisionVehicleTypes.
        /// </summary>
        public const TSiteVisionMachineVehicleType kFirstRealmachineVehicleType = TSiteVisionMachineVehicleType.mvtDozer;
        public const TSiteVisionMachineVehicleType kLastRealmachineVehicleType = TSiteVisionMachineVehicleType.mvtHPCTCDozer;
        /// <summary>
        /// Version display tables indexed by the integer value of the matching version enum, so
        /// their order must follow the enum's order; entry 0 is the "?.?" placeholder.
        /// </summary>
        public static string[] SiteVisionVersionStrings;
        public static string[] SVOCAESUltraVersionStrings;
        public static string[] SVOPCS900VersionStrings;
        /// <summary>
        /// Byte codes for the kind of current design model, with 0 meaning none.
        /// </summary>
        public const byte eSVNoCurrentModel = 0;
        public const byte eSVRoadDesign = 1;
        public const byte eSVDTMDesign = 2;
        public const byte eSVDualSlopeDesign = 3;
        public const byte eSVLevelDesign = 4;
        public const byte eSVTINDesign = 5;
        /// <summary>
        /// Distance unit codes produced by SVOUnitsToSVUnits; note that 0 is US survey feet, not
        /// meters.
        /// </summary>
        public const byte eSVDistanceInUSSurveyFeet = 0;
        public const byte eSVDistanceInMeters = 1;
        public const byte eSVDistanceInFeet = 2;
        /// <summary>
        /// Registry key paths for the last-used design and for units settings.
        /// </summary>
        public const string rkTonkaLastDesign = "\\Software\\Brimeto\\Tonka\\Common\\LastDesign";
        public const string rkTonkaUnits = "\\Software\\Brimeto\\Tonka\\Common\\Units";
        /// <summary>
        /// File extensions for reference surface, coordinate system and CAT files sent to the
        /// machine system.
        /// </summary>
        public const string SiteVisionRefSurfaceFileExt = ".OFS";
        public const string SiteVisionCSFileExt = ".CFG";
        public const string SiteVisionCATFileExt = ".CAT";
        /// <summary>
        /// Name of the argument file the emulator is started with; ExecuteSiteVisionWithArguments
        /// writes its Arguments into whatever file name it is given.
        /// </summary>
        public const string SiteVisionEmulatorArgumentFileName = "SV_Args.txt";
        /// <summary>
        /// Each "*" mask below must stay equal to "*" followed by the matching extension above so
        /// file searches find the same files.
        /// </summary>
        public const string kSiteVisionDisplayConfigurationFileExtension = ".REG";
        public const string kSiteVisionDisplaySettingsFileExtension = ".DSP";
        public const string kSiteVisionMachineSettingsFileExtension = ".MCH";
        public const string kSiteVisionPaverSettingsFileExtension = ".persist";
        public const string kSiteVisionDisplayConfigurationFilesMask = "*.REG";
        public const string kSiteVisionDisplaySettingsFilesMask = "*.DSP";
        public const string kSiteVisionMachineSettingsFilesMask = "*.MCH";
        public const string kSiteVisionPaverSettingsFileMask = "*.persist";
        /// <summary>
        /// Shared process handle for the emulator, Zero until ExecuteProcess is given it by
        /// reference in the non-exclusive launch path.
        /// </summary>
        public static IntPtr EmulatorProcessID;
        /// <summary>
        /// Control state codes; each is a distinct bit, so they can be combined and tested by
        /// masking, with kNullGCSControlState meaning no bit is set.
        /// </summary>
        public const byte kGCSControlStateManual = 1;
        public const byte kGCSControlStateInActiveAuto = 2;
        public const byte kGCSControlStateAutoValueNotDriving = 4;
        public const byte kGCSControlStateAuto = 8;
        public const byte kNullGCSControlState = 0;

        /// <summary>
        /// Passed with every assertion failure so reports can be traced to this unit.
        /// </summary>
        private const string kSourceFileName = "C:\\Dev v7.6-CYRAREX\\svo\\SVOSiteVision.pas";

        /// <summary>
        /// Runs before any static member is read, so the string tables and defaults are in place
        /// for every lookup.
        /// </summary>
        static SVOSiteVision() {
            DefaultSiteVisionExportVersion = TSVOSiteVisionVersion.vSVVersion13;
            DefaultPCSExportVersion = TSVOPavingSystemVersion.vPCSVersion22;
            // 29 entries; the first is the placeholder for an unknown version and the rest run in
            // enum order up to the last real version.
            SiteVisionVersionStrings = new string[] { "?.?", "3.0", "4.01", "5.0", "5.5", "6.0", "6.01", "6.1", "10.0", "10.5", "10.7", "10.8", "11.0", "11.1", "11.2", "11.21", "11.3", "11.4", "12.0", "12.1", "12.2", "12.3", "12.4", "12.5", "12.6", "12.7", "12.8", "12.81", "13.0" };
            SVOCAESUltraVersionStrings = new string[] { "?.?", "2004", "3.1", "3.2", "3.3", "4.0" };
            SVOPCS900VersionStrings = new string[] { "?.?", "1.0", "1.1", "2.0", "2.1", "2.2" };
            // Starts with no emulator process recorded.
            EmulatorProcessID = IntPtr.Zero;
        }

        /// <summary>
        /// Single point for reporting failed assertions; callers pass a fixed number identifying
        /// the failing check. Callers go on to return their default result if this call returns.
        /// </summary>
        private static void AssertionFailure(int LineNumber) {
            Borland.Delphi.Units.System._Assert("Assertion failure", kSourceFileName, LineNumber);
        }

        /// <summary>
        /// Tests whether a system type belongs to the paving family by checking its bit in the
        /// kPavingSystemFamilyMembers mask.
        /// </summary>
        private static bool IsPavingSystem(SVODecls.TMachineSystemType MachineSystemType) {
            // The < 16 check keeps the shift inside the 16-bit mask, so any type value of 16 or
            // more is never paving. Example: type value 3 tests bit 1<<3 = 8 of the mask.
            return (byte)MachineSystemType < 16
                && ((ushort)SVODecls.Units.SVODecls.kPavingSystemFamilyMembers & (1 << (byte)MachineSystemType)) != 0;
        }

        /// <summary>
        /// Maps the program's distance unit enum to the eSVDistance byte codes; for example US_feet
        /// gives 0 and feet gives 2.
        /// </summary>
        public static int SVOUnitsToSVUnits(Pas_DECL.distance_units_type SVOUnits) {
            // Meters is the fallback for any enum value the switch does not list.
            int result = eSVDistanceInMeters;
            switch (SVOUnits) {
                case Pas_DECL.distance_units_type.feet:
                    result = eSVDistanceInFeet;
                    break;
                case Pas_DECL.distance_units_type.metres:
                    result = eSVDistanceInMeters;
                    break;
                case Pas_DECL.distance_units_type.US_feet:
                    result = eSVDistanceInUSSurveyFeet;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Short distance unit label for display; any unlisted unit falls back to "m".
        /// </summary>
        public static string SiteVisionDistanceUnitsString(Pas_DECL.distance_units_type SVOUnits) {
            string result = "m";
            switch (SVOUnits) {
                case Pas_DECL.distance_units_type.feet:
                    result = "ft";
                    break;
                case Pas_DECL.distance_units_type.metres:
                    result = "m";
                    break;
                case Pas_DECL.distance_units_type.US_feet:
                    result = "usft";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Grade label: "%" for percent, "rise:run" for ratio, "%" for anything else.
        /// </summary>
        public static string SiteVisionGradeUnitsString(Pas_DECL.grade_units_type SVOUnits) {
            string result = "%";
            switch (SVOUnits) {
                case Pas_DECL.grade_units_type._percent:
                    result = "%";
                    break;
                case Pas_DECL.grade_units_type._ratio:
                    result = "rise:run";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Temperature label: "C" unless the unit is fahrenheit.
        /// </summary>
        public static string SiteVisionTemperatureUnitsString(Pas_DECL.temperature_units_type SVOUnits) {
            string result = "C";
            switch (SVOUnits) {
                case Pas_DECL.temperature_units_type.celsius:
                    result = "C";
                    break;
                case Pas_DECL.temperature_units_type.fahrenheit:
                    result = "F";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Cross slope uses the same grade unit enum and gives the same labels as
        /// SiteVisionGradeUnitsString.
        /// </summary>
        public static string SiteVisionCrossSlopeUnitsString(Pas_DECL.grade_units_type SVOUnits) {
            string result = "%";
            switch (SVOUnits) {
                case Pas_DECL.grade_units_type._percent:
                    result = "%";
                    break;
                case Pas_DECL.grade_units_type._ratio:
                    result = "rise:run";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Station display pattern chosen by a plain integer code 1 to 4; any other code, including
        /// 0, gets the same pattern as code 1.
        /// </summary>
        public static string SiteVisionStationUnitsString(int SVOUnits) {
            string result = "1000.00";
            switch (SVOUnits) {
                case 1:
                    result = "1000.00";
                    break;
                case 2:
                    result = "10+00.00";
                    break;
                case 3:
                    result = "1+000.00";
                    break;
                case 4:
                    result = "1/000.00";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Speed unit follows the distance unit: both feet and US survey feet give "mph",
        /// everything else "km/h".
        /// </summary>
        public static string SiteVisionSpeedUnitsString(Pas_DECL.distance_units_type SVOUnits) {
            string result = "km/h";
            switch (SVOUnits) {
                case Pas_DECL.distance_units_type.feet:
                case Pas_DECL.distance_units_type.US_feet:
                    result = "mph";
                    break;
                case Pas_DECL.distance_units_type.metres:
                    result = "km/h";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Display name for a simulator vehicle, taken from DVMstr with a fixed id for each
        /// vehicle.
        /// </summary>
        public static string SiteVisionSimulatorVehicleString(SVODecls.TSimulatorVehicle SimulatorVehicle) {
            string result = null;
            switch (SimulatorVehicle) {
                case SVODecls.TSimulatorVehicle.svtDozer2:
                    result = Pas_lang.Units.Pas_lang.DVMstr(24638);
                    break;
                case SVODecls.TSimulatorVehicle.svtGrader:
                    result = Pas_lang.Units.Pas_lang.DVMstr(24116);
                    break;
                case SVODecls.TSimulatorVehicle.svtExcavator:
                    result = Pas_lang.Units.Pas_lang.DVMstr(24677);
                    break;
                case SVODecls.TSimulatorVehicle.svtDozer1:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26310);
                    break;
                case SVODecls.TSimulatorVehicle.svtATSGrader:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26311);
                    break;
                // Any vehicle not listed reports an assertion failure and leaves the result null.
                default:
                    AssertionFailure(405);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Command-line switch that selects the emulated vehicle; the mixed case of the switches is
        /// kept exactly as the emulator receives it.
        /// </summary>
        public static string SiteVisionEmulatorVehicleTypeArg(SVODecls.TSimulatorVehicle SimulatorVehicleType) {
            string result = null;
            switch (SimulatorVehicleType) {
                case SVODecls.TSimulatorVehicle.svtDozer1:
                    result = "/simdozersingle";
                    break;
                case SVODecls.TSimulatorVehicle.svtDozer2:
                    result = "/SimDozer";
                    break;
                case SVODecls.TSimulatorVehicle.svtGrader:
                    result = "/SimGrader";
                    break;
                case SVODecls.TSimulatorVehicle.svtExcavator:
                    result = "/SimExcavator";
                    break;
                case SVODecls.TSimulatorVehicle.svtATSGrader:
                    result = "/simatsgrader";
                    break;
                default:
                    AssertionFailure(432);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Looks up the display string by the enum's integer value in SiteVisionVersionStrings.
        /// </summary>
        public static string SiteVisionVersionString(TSVOSiteVisionVersion Version) {
            // Only values above the last real version are checked, by enum order; the placeholder
            // value 0 passes and gives "?.?".
            if (Version > kLastRealSiteVisionVersion) {
                AssertionFailure(438);
            }
            return SiteVisionVersionStrings[(int)Version];
        }

        /// <summary>
        /// Same lookup as SiteVisionVersionString but over the paving version table and bound.
        /// </summary>
        public static string PCS900VersionString(TSVOPavingSystemVersion Version) {
            if (Version > kLastRealPCSVersion) {
                AssertionFailure(445);
            }
            return SVOPCS900VersionStrings[(int)Version];
        }

        /// <summary>
        /// Same lookup pattern over the SVOCAESUltraVersionStrings table and its last real version.
        /// </summary>
        public static string SVOCAESUltraVersionString(TSVOCAESUltraVersion Version) {
            if (Version > kLastRealSVOCAESUltraVersion) {
                AssertionFailure(452);
            }
            return SVOCAESUltraVersionStrings[(int)Version];
        }

        /// <summary>
        /// Casts the raw version byte to a SiteVision version and collapses it with
        /// SiteVisionMemCheckVersion before looking up the string. For example, any version from
        /// vSVVersion3 to vSVVersion5 gives "v" plus the string for vSVVersion5.
        /// </summary>
        public static string SiteVisionSupportedVersionString(byte MachineSystemVersion) {
            return "v" + SiteVisionVersionString(SiteVisionMemCheckVersion((TSVOSiteVisionVersion)MachineSystemVersion));
        }

        /// <summary>
        /// True only for a paving system whose version byte is at or above the given paving
        /// version.
        /// </summary>
        public static bool PCS900VersionAtLeast(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, TSVOPavingSystemVersion Version) {
            return IsPavingSystem(MachineSystemType) && MachineSystemVersion >= (byte)Version;
        }

        /// <summary>
        /// The three NonPCS900 helpers return false for every paving system, so
        /// NonPCS900VersionLessThan is not the negation of NonPCS900VersionAtLeast. For a paving
        /// type both are false whatever the version.
        /// </summary>
        public static bool NonPCS900VersionAtLeast(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, TSVOSiteVisionVersion Version) {
            return !IsPavingSystem(MachineSystemType) && MachineSystemVersion >= (byte)Version;
        }

        /// <summary>
        /// Strictly-below comparison of the raw version byte against the enum's numeric value, for
        /// non-paving systems only.
        /// </summary>
        public static bool NonPCS900VersionLessThan(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, TSVOSiteVisionVersion Version) {
            return !IsPavingSystem(MachineSystemType) && MachineSystemVersion < (byte)Version;
        }

        /// <summary>
        /// Exact match of the version byte, again false for any paving system.
        /// </summary>
        public static bool NonPCS900VersionExactly(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, TSVOSiteVisionVersion Version) {
            return !IsPavingSystem(MachineSystemType) && MachineSystemVersion == (byte)Version;
        }

        /// <summary>
        /// Lowest allowed elevation: -10000 for non-paving systems at vSVVersion5 or later and for
        /// paving systems at vPCSVersion1 or later, else -300. Example: a non-paving system at
        /// vSVVersion3 gets -300.
        /// </summary>
        public static int SiteVisionMinimumElevation(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion) {
            if (NonPCS900VersionAtLeast(MachineSystemType, MachineSystemVersion, TSVOSiteVisionVersion.vSVVersion5)
                || PCS900VersionAtLeast(MachineSystemType, MachineSystemVersion, TSVOPavingSystemVersion.vPCSVersion1)) {
                return -10000;
            }
            return -300;
        }

        /// <summary>
        /// Highest allowed elevation with the same version test as SiteVisionMinimumElevation:
        /// 10000 when it passes, else 4000.
        /// </summary>
        public static int SiteVisionMaximumElevation(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion) {
            if (NonPCS900VersionAtLeast(MachineSystemType, MachineSystemVersion, TSVOSiteVisionVersion.vSVVersion5)
                || PCS900VersionAtLeast(MachineSystemType, MachineSystemVersion, TSVOPavingSystemVersion.vPCSVersion1)) {
                return 10000;
            }
            return 4000;
        }

        /// <summary>
        /// Status text from DVMstr, with one fixed id for a running server and another otherwise.
        /// </summary>
        public static string SiteVisionFTPStatusString(bool FTPServerRunning) {
            if (FTPServerRunning) {
                return Pas_lang.Units.Pas_lang.DVMstr(24122);
            }
            return Pas_lang.Units.Pas_lang.DVMstr(24123);
        }

        /// <summary>
        /// Returns the constant 524288 whatever the state of the program.
        /// </summary>
        public static int SiteVisionFTPServerMemoryRequirement() {
            return 524288;
        }

        /// <summary>
        /// Writes Arguments to ArgsFileName, then starts the executable with "/argfile=" pointing
        /// at that file. Returns true only if the executable exists and the chosen launch call
        /// reports success.
        /// </summary>
        public static bool ExecuteSiteVisionWithArguments(string EXEFileName, string Arguments, string ArgsFileName, bool Exclusive = false) {
            // The args file is overwritten, not appended, and the using block closes it before the
            // process starts, so the emulator reads the complete file.
            using (System.IO.StreamWriter argsFile = new System.IO.StreamWriter(ArgsFileName, false, System.Text.Encoding.Default)) {
                argsFile.WriteLine(Arguments);
            }
            // Short path forms of both files are put into the command line, giving "<exe>
            // /argfile=<args>".
            object[] formatArgs = new object[] {
                Borland.Vcl.Units.SysUtils.ExtractShortPathName(EXEFileName),
                Borland.Vcl.Units.SysUtils.ExtractShortPathName(ArgsFileName)
            };
            string commandLine = Borland.Vcl.Units.SysUtils.Format("%s /argfile=%s", formatArgs);
            bool result = false;
            // If the executable is missing the result stays false and nothing is launched, though
            // the args file has already been written.
            if (Borland.Vcl.Units.SysUtils.FileExists(EXEFileName)) {
                // Exclusive launches go through ExecuteExclusiveProcess and leave
                // EmulatorProcessID untouched.
                if (Exclusive) {
                    result = execute.Units.execute.ExecuteExclusiveProcess(commandLine, null, false, false);
                } else {
                    // EmulatorProcessID is passed by reference so this launch can update the
                    // shared handle.
                    result = execute.Units.execute.ExecuteProcess(commandLine, ref EmulatorProcessID);
                }
            }
            return result;
        }

        /// <summary>
        /// Name of the road surface to simulate: "cut", "fill", an empty name for rtcfmDontCare,
        /// and null for any value not listed.
        /// </summary>
        public static string SiteVisionCutFillSurfaceName(ROADTOTINDecls.TRoadTinningCutFillSurfaceMode RoadSurfaceToSimulate) {
            string result = null;
            switch (RoadSurfaceToSimulate) {
                case ROADTOTINDecls.TRoadTinningCutFillSurfaceMode.rtcfmDontCare:
                    result = "";
                    break;
                case ROADTOTINDecls.TRoadTinningCutFillSurfaceMode.rtcfmCut:
                    result = "cut";
                    break;
                case ROADTOTINDecls.TRoadTinningCutFillSurfaceMode.rtcfmFill:
                    result = "fill";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Collapses a version to the one whose memory check applies.
        /// </summary>
        public static TSVOSiteVisionVersion SiteVisionMemCheckVersion(TSVOSiteVisionVersion Version) {
            // The range test relies on enum order, so every value from vSVVersion3 to vSVVersion5
            // inclusive maps to vSVVersion5.
            if (Version >= TSVOSiteVisionVersion.vSVVersion3 && Version <= TSVOSiteVisionVersion.vSVVersion5) {
                return TSVOSiteVisionVersion.vSVVersion5;
            }
            if (Version == TSVOSiteVisionVersion.vSVVersion5p5) {
                return TSVOSiteVisionVersion.vSVVersion5p5;
            }
            // Every other value, including the unknown version, maps to vSVVersion13.
            return TSVOSiteVisionVersion.vSVVersion13;
        }

        /// <summary>
        /// Display name for one vehicle type, from DVMstr with a fixed id per type; mvtUnknown and
        /// unlisted values give null.
        /// </summary>
        public static string SiteVisionVehicleName(SVODecls.TMachineSystemType MachineSystemType, TSiteVisionMachineVehicleType VehicleType) {
            string result = null;
            switch (VehicleType) {
                case TSiteVisionMachineVehicleType.mvtDozer:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26312);
                    break;
                case TSiteVisionMachineVehicleType.mvtGrader:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26313);
                    break;
                case TSiteVisionMachineVehicleType.mvtExcavator:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26314);
                    break;
                case TSiteVisionMachineVehicleType.mvtMotorScraper:
                    // Only the motor scraper name depends on the system type: mstAccuGrade uses a
                    // different string id from every other system.
                    if (MachineSystemType == SVODecls.TMachineSystemType.mstAccuGrade) {
                        result = Pas_lang.Units.Pas_lang.DVMstr(28225);
                    } else {
                        result = Pas_lang.Units.Pas_lang.DVMstr(26315);
                    }
                    break;
                case TSiteVisionMachineVehicleType.mvtTowedScraper:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26316);
                    break;
                case TSiteVisionMachineVehicleType.mvtCarryAllScraper:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26317);
                    break;
                case TSiteVisionMachineVehicleType.mvtWheelLoader:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26318);
                    break;
                case TSiteVisionMachineVehicleType.mvtWheelTractor:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26319);
                    break;
                case TSiteVisionMachineVehicleType.mvtRubberTireDozer:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26320);
                    break;
                case TSiteVisionMachineVehicleType.mvtCompactor:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26321);
                    break;
                case TSiteVisionMachineVehicleType.mvtSupervisorsTruck:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26322);
                    break;
                case TSiteVisionMachineVehicleType.mvtGeneric:
                    result = Pas_lang.Units.Pas_lang.DVMstr(26323);
                    break;
                case TSiteVisionMachineVehicleType.mvtMillerPlaner:
                    result = Pas_lang.Units.Pas_lang.DVMstr(28419);
                    break;
                case TSiteVisionMachineVehicleType.mvtBackhoeLoader:
                    result = Pas_lang.Units.Pas_lang.DVMstr(28651);
                    break;
                case TSiteVisionMachineVehicleType.mvtHPCTCDozer:
                    result = Pas_lang.Units.Pas_lang.DVMstr(28652);
                    break;
                // Unknown vehicle type deliberately leaves the result null.
                case TSiteVisionMachineVehicleType.mvtUnknown:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the set of vehicle types a system at a given version supports. The result is a
        /// flag set, empty when the system or version is unknown.
        /// </summary>
        public static TSiteVisionMachineVehicleTypes ValidSiteVisionVehicleTypes(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion) {
            // Starts as the empty set, which is what mstUnknown, an unknown version and any system
            // type not listed return.
            TSiteVisionMachineVehicleTypes result = (TSiteVisionMachineVehicleTypes)0;
            // The raw byte is read as a SiteVision version for every system type, including the
            // paving ones.
            TSVOSiteVisionVersion version = (TSVOSiteVisionVersion)MachineSystemVersion;
            switch (MachineSystemType) {
                // mstSiteVision gets the same 12 types at every version, including the
                // supervisor's truck.
                case SVODecls.TMachineSystemType.mstSiteVision:
                    result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                        | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                        | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                        | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtSupervisorsTruck | TSiteVisionMachineVehicleTypes.mvtGeneric;
                    break;
                // mstCAESBasic gets the mstSiteVision set minus the excavator, again independent
                // of version.
                case SVODecls.TMachineSystemType.mstCAESBasic:
                    result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader
                        | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                        | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                        | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtSupervisorsTruck | TSiteVisionMachineVehicleTypes.mvtGeneric;
                    break;
                // mstGCS900 sets depend on version: 5p5 has all 12 types, and 6 to 10 drop the
                // compactor and supervisor's truck. 10p5 to 11 bring back the compactor, and 11p1
                // to 12p8 add the miller planer.
                case SVODecls.TMachineSystemType.mstGCS900:
                    switch (version) {
                        // Unknown version is not an error here; it just returns the empty set.
                        case TSVOSiteVisionVersion.vSVVersion_Unknown:
                            break;
                        case TSVOSiteVisionVersion.vSVVersion5p5:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtSupervisorsTruck | TSiteVisionMachineVehicleTypes.mvtGeneric;
                            break;
                        // Example: a mstGCS900 system at vSVVersion6p1 may use the dozer but not
                        // the compactor.
                        case TSVOSiteVisionVersion.vSVVersion6:
                        case TSVOSiteVisionVersion.vSVVersion6p01:
                        case TSVOSiteVisionVersion.vSVVersion6p1:
                        case TSVOSiteVisionVersion.vSVVersion10:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtGeneric;
                            break;
                        // From 10p5 the compactor is supported again, but the supervisor's truck
                        // never returns for this system.
                        case TSVOSiteVisionVersion.vSVVersion10p5:
                        case TSVOSiteVisionVersion.vSVVersion10p7:
                        case TSVOSiteVisionVersion.vSVVersion10p8:
                        case TSVOSiteVisionVersion.vSVVersion11:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtGeneric;
                            break;
                        // Every version from 11p1 to 12p8 shares one set, which adds the miller
                        // planer.
                        case TSVOSiteVisionVersion.vSVVersion11p1:
                        case TSVOSiteVisionVersion.vSVVersion11p2:
                        case TSVOSiteVisionVersion.vSVVersion11p21:
                        case TSVOSiteVisionVersion.vSVVersion11p3:
                        case TSVOSiteVisionVersion.vSVVersion11p4:
                        case TSVOSiteVisionVersion.vSVVersion12:
                        case TSVOSiteVisionVersion.vSVVersion12p1:
                        case TSVOSiteVisionVersion.vSVVersion12p2:
                        case TSVOSiteVisionVersion.vSVVersion12p3:
                        case TSVOSiteVisionVersion.vSVVersion12p4:
                        case TSVOSiteVisionVersion.vSVVersion12p5:
                        case TSVOSiteVisionVersion.vSVVersion12p6:
                        case TSVOSiteVisionVersion.vSVVersion12p7:
                        case TSVOSiteVisionVersion.vSVVersion12p8:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtGeneric | TSiteVisionMachineVehicleTypes.mvtMillerPlaner;
                            break;
                        // 12p81 and 13 each allow a single vehicle type: the wheel loader and the
                        // excavator respectively.
                        case TSVOSiteVisionVersion.vSVVersion12p81:
                            result = TSiteVisionMachineVehicleTypes.mvtWheelLoader;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion13:
                            result = TSiteVisionMachineVehicleTypes.mvtExcavator;
                            break;
                        // Versions with no case, such as those up to vSVVersion5, report an
                        // assertion failure and return the empty set.
                        default:
                            AssertionFailure(667);
                            break;
                    }
                    break;
                // mstCCS900 supports only the compactor and only at 10p8 or 11; any other version
                // reports an assertion failure and returns empty.
                case SVODecls.TMachineSystemType.mstCCS900:
                    if (version == TSVOSiteVisionVersion.vSVVersion10p8 || version == TSVOSiteVisionVersion.vSVVersion11) {
                        result = TSiteVisionMachineVehicleTypes.mvtCompactor;
                    } else {
                        AssertionFailure(677);
                    }
                    break;
                // Paving systems get only the generic vehicle, whatever the version byte holds.
                case SVODecls.TMachineSystemType.mstPCS900:
                case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
                    result = TSiteVisionMachineVehicleTypes.mvtGeneric;
                    break;
                // mstAccuGrade grows its set by version: 5p5 has dozer only, then grader and
                // excavator, then the dozer too. Later come the compactor, the motor scraper, and
                // at 11 the full set without the supervisor's truck. 11p1 to 12p8 match the
                // mstGCS900 set for those versions.
                case SVODecls.TMachineSystemType.mstAccuGrade:
                    switch (version) {
                        case TSVOSiteVisionVersion.vSVVersion_Unknown:
                            break;
                        case TSVOSiteVisionVersion.vSVVersion5p5:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer;
                            break;
                        // At 6 and 6p01 the dozer is not included, although 5p5 and 6p1 include
                        // it.
                        case TSVOSiteVisionVersion.vSVVersion6:
                        case TSVOSiteVisionVersion.vSVVersion6p01:
                            result = TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion6p1:
                        case TSVOSiteVisionVersion.vSVVersion10:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion10p5:
                        case TSVOSiteVisionVersion.vSVVersion10p7:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtCompactor;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion10p8:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtCompactor;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion11:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtGeneric;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion11p1:
                        case TSVOSiteVisionVersion.vSVVersion11p2:
                        case TSVOSiteVisionVersion.vSVVersion11p21:
                        case TSVOSiteVisionVersion.vSVVersion11p3:
                        case TSVOSiteVisionVersion.vSVVersion11p4:
                        case TSVOSiteVisionVersion.vSVVersion12:
                        case TSVOSiteVisionVersion.vSVVersion12p1:
                        case TSVOSiteVisionVersion.vSVVersion12p2:
                        case TSVOSiteVisionVersion.vSVVersion12p3:
                        case TSVOSiteVisionVersion.vSVVersion12p4:
                        case TSVOSiteVisionVersion.vSVVersion12p5:
                        case TSVOSiteVisionVersion.vSVVersion12p6:
                        case TSVOSiteVisionVersion.vSVVersion12p7:
                        case TSVOSiteVisionVersion.vSVVersion12p8:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtGeneric | TSiteVisionMachineVehicleTypes.mvtMillerPlaner;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion12p81:
                            result = TSiteVisionMachineVehicleTypes.mvtWheelLoader;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion13:
                            result = TSiteVisionMachineVehicleTypes.mvtExcavator;
                            break;
                        default:
                            AssertionFailure(724);
                            break;
                    }
                    break;
                // mstCATGradeControl is only recognised from version 12: 12 to 12p8 get the
                // miller-planer set, 13 gets the excavator only, and earlier known versions report
                // an assertion failure.
                case SVODecls.TMachineSystemType.mstCATGradeControl:
                    switch (version) {
                        case TSVOSiteVisionVersion.vSVVersion_Unknown:
                            break;
                        case TSVOSiteVisionVersion.vSVVersion12:
                        case TSVOSiteVisionVersion.vSVVersion12p1:
                        case TSVOSiteVisionVersion.vSVVersion12p2:
                        case TSVOSiteVisionVersion.vSVVersion12p3:
                        case TSVOSiteVisionVersion.vSVVersion12p4:
                        case TSVOSiteVisionVersion.vSVVersion12p5:
                        case TSVOSiteVisionVersion.vSVVersion12p6:
                        case TSVOSiteVisionVersion.vSVVersion12p7:
                        case TSVOSiteVisionVersion.vSVVersion12p8:
                            result = TSiteVisionMachineVehicleTypes.mvtDozer | TSiteVisionMachineVehicleTypes.mvtGrader | TSiteVisionMachineVehicleTypes.mvtExcavator
                                | TSiteVisionMachineVehicleTypes.mvtMotorScraper | TSiteVisionMachineVehicleTypes.mvtTowedScraper | TSiteVisionMachineVehicleTypes.mvtCarryAllScraper
                                | TSiteVisionMachineVehicleTypes.mvtWheelLoader | TSiteVisionMachineVehicleTypes.mvtWheelTractor | TSiteVisionMachineVehicleTypes.mvtRubberTireDozer
                                | TSiteVisionMachineVehicleTypes.mvtCompactor | TSiteVisionMachineVehicleTypes.mvtGeneric | TSiteVisionMachineVehicleTypes.mvtMillerPlaner;
                            break;
                        case TSVOSiteVisionVersion.vSVVersion13:
                            result = TSiteVisionMachineVehicleTypes.mvtExcavator;
                            break;
                        default:
                            AssertionFailure(748);
                            break;
                    }
                    break;
                // Unknown system type returns the empty set without an assertion.
                case SVODecls.TMachineSystemType.mstUnknown:
                    break;
            }
            return result;
        }

        /// <summary>
        /// True for system type values 1 or 2 at vSVVersion10p8 or later, and for
        /// mstCATGradeControl at any version. Example: type value 2 at vSVVersion10p5 gives false.
        /// </summary>
        public static bool SiteVisionSystenSupportsLayeredLifts(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion) {
            if ((byte)MachineSystemType >= 1 && (byte)MachineSystemType <= 2
                && MachineSystemVersion >= (byte)TSVOSiteVisionVersion.vSVVersion10p8) {
                return true;
            }
            // mstCATGradeControl skips the version test entirely.
            return MachineSystemType == SVODecls.TMachineSystemType.mstCATGradeControl;
        }

        /// <summary>
        /// Same shape as SiteVisionSystenSupportsLayeredLifts but with the version threshold raised
        /// to vSVVersion11p2, so type 1 or 2 at 10p8 supports layered lifts but not avoidance
        /// zones.
        /// </summary>
        public static bool SiteVisionSystenSupportsUndergroundServiceAvoidanceZones(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion) {
            if ((byte)MachineSystemType >= 1 && (byte)MachineSystemType <= 2
                && MachineSystemVersion >= (byte)TSVOSiteVisionVersion.vSVVersion11p2) {
                return true;
            }
            return MachineSystemType == SVODecls.TMachineSystemType.mstCATGradeControl;
        }
    }
}
