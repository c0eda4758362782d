/*
 * Defines a flat table of numeric result codes grouped by prefix: SCC, plain file and record
 * codes, CSD and CSIB. Most E_ codes are negative int values and most W_ codes are positive uint
 * values, so callers must match the declared type when comparing against a returned code. Because
 * these are const fields, C# copies their values into any code that reads them, so reading a code
 * never runs the static constructor. Only calling EnsureInitialized, or another static member,
 * triggers that constructor and the unit initialization it chains to.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;

namespace CoreErrorCodes.Units
{
    /// <summary>
    /// Holds only constants plus the initialization hooks below; the class is sealed and has no
    /// instance state.
    /// </summary>
    public sealed class CoreErrorCodes
    {
        /// <summary>
        /// The SCC codes are declared in descending order with gaps, so a value lying between two
        /// declared codes is not guaranteed to have a name here.
        /// </summary>
        public const int E_SCC_NONE_AVAILABLE = -2129395704;
        public const int E_SCC_POINT_ALREADY_SET = -2129395708;
        public const int E_SCC_CALCULATION_FAILED = -2129395709;
        public const int E_SCC_POINT_CONVERSION_FAIL = -2129395710;
        public const int E_SCC_MORE_POINTS_NEEDED = -2129395711;
        /// <summary>
        /// These warnings are typed uint and are positive, unlike the int error codes above, so
        /// comparing one with a signed int result needs an explicit cast.
        /// </summary>
        public const uint W_SCC_IGNORING_CONTROL_RANGES = 18087941;
        public const uint W_SCC_POINT_NOT_IN_USE = 18087942;
        public const uint W_SCC_INVALID_CONTROL_RANGE = 18087943;
        /// <summary>
        /// Although it carries the W_ prefix, this constant and W_LATLONG_ZONE_NOT_SUPPORTED are
        /// negative int values like the errors, so the prefix alone does not tell the sign or type.
        /// </summary>
        public const int W_INVALID_NAME = -2129526776;
        public const int E_BAD_RECORD_TYPE = -2129526777;
        public const int W_LATLONG_ZONE_NOT_SUPPORTED = -2129526778;
        public const int E_PLANE_SITE_NOT_SUPPORTED = -2129526779;
        public const int E_BAD_RECORD = -2129526780;
        public const int E_INVALID_UPGRADE_LEVEL = -2129526781;
        public const int E_INVALID_DATABASE_VERSION = -2129526782;
        public const int E_BAD_FILE_HEADER = -2129526783;
        /// <summary>
        /// The CSD error values skip several numbers, for example between -2129592290 and
        /// -2129592293, so code that walks a numeric range must not assume every value in it is
        /// defined.
        /// </summary>
        public const int E_CSD_COLLECTION_UNABLE_TO_RESTORE = -2129592277;
        public const int E_CSD_INSENSITIVE_MATCH = -2129592278;
        public const int E_CSD_MAP_CHANGED = -2129592283;
        public const int E_CSD_POINT_PAIR_MATCH = -2129592284;
        public const int E_CSD_POINT_PAIR_CLASH = -2129592285;
        public const int E_CSD_NO_ZONE = -2129592286;
        public const int E_CSD_NO_ENTRY = -2129592289;
        public const int E_CSD_FILE_CHANGED = -2129592290;
        public const int E_CSD_GROUP_NAME_CLASH = -2129592293;
        public const int E_CSD_ELLIPSOID_NAME_CLASH = -2129592294;
        public const int E_CSD_GEOID_NAME_CLASH = -2129592295;
        public const int E_CSD_DATUM_NAME_CLASH = -2129592296;
        public const int E_CSD_ZONE_NAME_CLASH = -2129592297;
        public const int E_CSD_SITE_NAME_CLASH = -2129592298;
        public const int E_CSD_SHORTNAME_TOO_LONG = -2129592299;
        public const int E_CSD_INVALID_GRID_FORMAT = -2129592300;
        public const int E_CSD_GRID_OUT_OF_RANGE = -2129592301;
        public const int E_CSD_GRID_360_NOT_SUPPORTED = -2129592302;
        public const int E_CSD_PROJ_GRID_NOT_SUPPORTED = -2129592303;
        public const int E_CSD_WGS84_ALREADYEXISTS = -2129592304;
        public const int E_CSD_NO_DATUM = -2129592306;
        public const int E_CSD_UNINITIALIZED = -2129592307;
        public const int E_CSD_INVALID_FILE_VERSION = -2129592308;
        public const int E_CSD_INVALID_FILE_FORMAT = -2129592309;
        public const int E_CSD_ZONE_HAS_NO_GROUP = -2129592310;
        public const int E_CSD_BAD_PARAMETER_TYPE = -2129592311;
        public const int E_CSD_READ_ONLY_PARAMETER = -2129592312;
        public const int E_CSD_INVALID_NAME = -2129592313;
        public const int E_CSD_RECORD_NOT_DEFAULT = -2129592314;
        public const int E_CSD_RECORD_NOT_FOUND = -2129592315;
        public const int E_CSD_INCORRECT_RECORD_TYPE = -2129592316;
        public const int E_CSD_INCORRECT_TYPE_INFO = -2129592317;
        public const int E_CSD_ALREADYEXISTS = -2129592319;
        /// <summary>
        /// The CSIB errors form another negative int block, and their WRITE_ and LOSING_ names
        /// overlap with the uint W_CSIB warnings further down.
        /// </summary>
        public const int E_CSIB_DATUM_ADJUSTMENTS_NOT_SUPPORTED = -2129330148;
        public const int E_CSIB_WRITE_LOSING_AZI_INFO = -2129330149;
        public const int E_CSIB_WRITE_INCOMPATIBLE_MRP_DATUM = -2129330151;
        public const int E_CSIB_WRITE_INCOMPATIBLE_DCSITE = -2129330155;
        public const int E_CSIB_WRITE_INCOMPATIBLE_ZBSITE = -2129330157;
        public const int E_CSIB_WRITE_INCOMPATIBLE_PROJECTION = -2129330158;
        public const int E_CSIB_WRITE_INCOMPATIBLE_GRID_DATUM = -2129330159;
        public const int E_CSIB_LOSING_INFO_IN_CSIB_READ = -2129330162;
        public const int E_CSIB_PARTIALLY_EMBEDDED = -2129330163;
        public const int E_CSIB_LOSING_INFO_IN_CSIB_WRITE = -2129330165;
        public const int E_CSIB_INVALID_FORMAT = -2129330166;
        public const int E_CSIB_UNKNOWN_GEOID_TYPE = -2129330167;
        public const int E_CSIB_UNKNOWN_DENMARK_TYPE = -2129330168;
        public const int E_CSIB_UNKNOWN_PROJECTION = -2129330169;
        public const int E_CSIB_UNKNOWN_DATUM_TYPE = -2129330170;
        public const int E_CSIB_EMBEDDED_SUBGRID = -2129330171;
        public const int E_CSIB_INVALID_VERSION = -2129330172;
        public const int E_CSIB_INVALID_HEADER = -2129330173;
        public const int E_CSIB_SITE_ALREADY_DEFINED = -2129330174;
        public const int E_CSIB_NO_ZONE_DEFINED = -2129330175;
        /// <summary>
        /// The W_CSD warnings are positive uint values and are not contiguous, so they cannot be
        /// tested with a single range check.
        /// </summary>
        public const uint W_CSD_DEFAULT = 17891330;
        public const uint W_CSD_NO_GEOID = 17891343;
        public const uint W_CSD_ALREADY_EXISTS = 17891356;
        public const uint W_CSD_CANT_CLONE_WGS84 = 17891357;
        public const uint W_CSD_NO_DATUM = 17891358;
        public const uint W_CSD_RANDOM_SHORTNAME = 17891366;
        public const uint W_CSD_INSENSITIVE_MATCH = 17891367;
        public const uint W_CSD_MULTIPLE_INSENSITIVE_MATCHES = 17891368;
        public const uint W_CSD_DATUMGROUP_ELLIPSOID_CLASH = 17891369;
        public const uint W_CSD_NEW_DATUMGROUP_NAME_CLASH = 17891376;
        public const uint W_CSIB_LOSING_DISPLAY_INFO_IN_CSIB_WRITE = 18153484;
        public const uint W_CSIB_WRITE_INCOMPATIBLE_POINT_PAIRS = 18153487;
        public const uint W_CSIB_WRITE_INCOMPATIBLE_ZBSITE = 18153492;
        public const uint W_CSIB_WRITE_LOSING_VALID_REGION = 18153495;
        public const uint W_CSIB_WRITE_LOSING_UNITS = 18153496;
        public const uint W_CSIB_WRITE_LOSING_AZI_INFO = 18153497;
        public const uint W_CSIB_WRITE_LOSING_UNICODE_NAMES = 18153498;
        /// <summary>
        /// Calling RunClassConstructor for the type whose static constructor is already running on
        /// this thread returns without running it again. The Delphi System unit is therefore
        /// initialized before EnsureInitialized is reached.
        /// </summary>
        static CoreErrorCodes()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CoreErrorCodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            EnsureInitialized();
        }
        /// <summary>
        /// Has an empty body, so its only effect is that calling it from outside forces the static
        /// constructor above to have run.
        /// </summary>
        public static void EnsureInitialized()
        {
        }
    }
}
