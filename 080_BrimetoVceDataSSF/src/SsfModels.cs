namespace Brimeto.Vce.Data.SSF
{
    enum RealTimeSource
    {
        RT_SOURCE_UNKNOWN,
        RT_SOURCE_BEACON,
        RT_SOURCE_EXTERNAL,
        RT_SOURCE_RACAL_LANDSTAR,
        RT_SOURCE_OMNISTAR,
        RT_SOURCE_WAAS,
        RT_SOURCE_VIRTUAL
    }

    enum PostProcessingSource
    {
        PP_SOURCE_UNKNOWN,
        PP_SOURCE_SINGLE_BASE,
        PP_SOURCE_WIDE_AREA_BASE,
        PP_SOURCE_LOCAL_AREA_BASE
    }

    /// <summary>
    /// Bit flags: a status word may hold any combination, so test bits with a mask rather than
    /// comparing the whole value.
    /// </summary>
    enum PositionStatus
    {
        SENSOR_FLAG = 0x0001,
        DIFF_FLAG = 0x0002,
        STATIC_SOLUTION_FLAG = 0x0004,
        NON_GPS_FLAG = 0X0008,
        AVG_POS_FLAG = 0x0010,
        REALTIME_FLAG = 0x0020,
        SUBMETER_FLAG = 0x0040,
        PCODE_FLAG = 0x0080,
        SURVEY_STATIC_FLAG = 0x0100,
        SURVEY_KINEMATIC_FLAG = 0x0200,
        /// <summary>
        /// Keep this bit reserved; giving it a new meaning would misread status words that already
        /// have it set.
        /// </summary>
        OBSOLETE_BUT_NOT_REUSABLE_FLAG = 0x0400,
        WAAS_FLAG = 0x0800,
        /// <summary>
        /// The three source bits are separate flags here; these declarations define no rule that
        /// maps their combinations to a RealTimeSource or PostProcessingSource.
        /// </summary>
        SOURCE_FLAG_1 = 0x1000,
        SOURCE_FLAG_2 = 0x2000,
        SOURCE_FLAG_3 = 0x4000,
        L1L2_FREQUENCY_FLAG = 0x8000,
        // The names the readers test, on the flags above.
        GPSFIXED = DIFF_FLAG,
        ADJUSTED = AVG_POS_FLAG,
        FUTURE = STATIC_SOLUTION_FLAG,
        RT_PHASE_LOST = SUBMETER_FLAG,
        RT_LBAND_ONLY = SURVEY_STATIC_FLAG,
        RT_EXTERNAL = REALTIME_FLAG,
        RT_XFILL = SURVEY_KINEMATIC_FLAG,
        RT_WAAS_RANGE = WAAS_FLAG,
        RT_LBAND_RANGE = PCODE_FLAG
    }

    /// <summary>
    /// Values are the record codes as stored in the file, so they must not be renumbered, and the
    /// gaps stay unused.
    /// </summary>
    enum SsfRecordTypes
    {
        NULL_CODE = 0,
        RAW_FILE_HEADER = 1,
        STAT_TAG = 2,
        LONG_STAT_TAG = 3,
        DAT28_GNSS_EPHEMERIS = 7,
        DD_CONDITION = 8,
        DAT34_MGIS_DATA = 9,
        DAT21_GPS_EPHEMERIS = 10,
        DAT28_GLONASS_EPHEMERIS = 11,
        DAT27_OBSERVATIONS = 12,
        CPHASE_COMPRESSED_HDR_2 = 13,
        CPHASE_L1_COMPRESSED_DATA_2 = 14,
        CPHASE_L2_COMPRESSED_DATA_2 = 15,
        TIME_TAG = 16,
        LLA_POS_HAE = 17,
        LLA_POS = 18,
        PRN_RECORD = 19,
        ECEF_POS = 20,
        LLA_REF_POS = 21,
        POSITION_SIGMA_INFO = 22,
        LLA_DBL_POS = 23,
        ECEF_DBL_POS = 25,
        LLA_POS_DELTA = 26,
        ENU_VEL = 27,
        CLOCK_DATA = 28,
        LLA_POS_DELTA_F = 29,
        ENU_VEL_TIME = 30,
        SSF_BLOB = 31,
        BEGIN_MEASUREMENT_POINT = 32,
        END_MEASUREMENT_POINT = 33,
        COMPLEX_OFFSET = 34,
        PSEUDORANGE_HDR = 35,
        PSEUDORANGE_DATA = 36,
        PRN_DATA = 42,
        DOP_DATA = 43,
        SNR_DATA = 44,
        OD_PRN_DATA = 45,
        DD_SYMBOL = 46,
        DD_GLYPH = 47,
        BEGIN_FEATURE = 48,
        END_FEATURE = 49,
        ATTRIBUTE = 50,
        BEGIN_DD = 51,
        DD_DATA = 52,
        END_DD = 53,
        DD_FORMAT = 54,
        OFFSET_DATA = 55,
        ANCHOR_DOWN = 56,
        ANCHOR_UP = 57,
        RAW_MSMT_DATA = 58,
        RAW_EPH_DATA = 59,
        RAW_IONO_DATA = 60,
        RAW_IODE_DATA = 61,
        TANS_PKT = 63,
        COLL_VERSION = 64,
        COLL_CONFIG = 65,
        RCVR_VERSION = 66,
        RCVR_CONFIG = 67,
        SURVEY_STATION = 69,
        CPHASE_HDR = 70,
        CPHASE_DATA = 71,
        L2_CPHASE_DATA = 72,
        ALM_DATA = 73,
        MSMT_DATA = 74,
        EPH_DATA = 75,
        IONO_DATA = 76,
        IODE_DATA = 77,
        NAV_DATA = 78,
        RTCM_HEADER = 80,
        RTCM_TYPE1 = 81,
        RTCM_TYPE2 = 82,
        BAD_PACKET = 83,
        RESIDUAL_HDR = 84,
        RESIDUAL_DATA = 85,
        BEGIN_VERTEX = 86,
        END_VERTEX = 87,
        SAT_TRACK = 92,
        EPH_LOC_PRN_DATA = 94,
        EPH_LOC_DATA = 95,
        YORK_TRUTH_DATA = 101,
        HAT_MSMT = 106,
        HAT_MATRIX = 107,
        HAT_CALIB = 108,
        HAT_SOLN = 109,
        HAT_SENSOR = 110,
        /// <summary>
        /// Codes from 240 upward sit at the top of the byte range, below SSF_HEADER at 255.
        /// </summary>
        CPHASE_COMPRESSED_HDR = 240,
        CPHASE_L1_COMPRESSED_DATA = 241,
        CPHASE_L2_COMPRESSED_DATA = 242,
        OFFSET_INDIRECT = 243,
        LLA_POS_INDIRECT = 244,
        ANCHOR_INDIRECT = 245,
        TIMEMARK = 246,
        TIMEMARK_INDIRECT = 247,
        FEATURE_DEFAULTS = 248,
        STRING_DATA = 249,
        TEXT_DATA = 250,
        NUMERIC_DATA = 251,
        NUMERIC_SENSOR = 252,
        UNINTERPRETED_SENSOR = 253,
        SSF_HEADER = 255
        ,
        // The names the readers use: on the codes above, or on unused codes where none matches.
        Unknown = NULL_CODE, Header = SSF_HEADER, BeginDD = BEGIN_DD, EndDD = END_DD, CollectorConfig1_09 = COLL_CONFIG,
        UnicodeCollectorConfig = 111, UnicodeReceiverConfig = RCVR_CONFIG, UnicodeSurveyStation = SURVEY_STATION,
        DictionaryEntry = DD_DATA, DataDescriptionFormat = DD_FORMAT, DataDescriptionCondition = DD_CONDITION,
        FeatureDefaults = FEATURE_DEFAULTS, Symbol = DD_SYMBOL, Blob = SSF_BLOB, BeginFeature = BEGIN_FEATURE,
        EndFeature = END_FEATURE, Attribute = ATTRIBUTE, StringW = 112, BeginVertex = BEGIN_VERTEX, EndVertex = END_VERTEX,
        BeginMeasurementPoint = BEGIN_MEASUREMENT_POINT, EndMeasurementPoint = END_MEASUREMENT_POINT, Offset = OFFSET_DATA,
        LongOffset = COMPLEX_OFFSET, StringEvent = STRING_DATA, Numeric = NUMERIC_DATA, TimeTag = TIME_TAG, ODTime = 113,
        ODPrn = OD_PRN_DATA, DopData = DOP_DATA, PseudcodeRangeHeader = PSEUDORANGE_HDR, PseudorangeDataOct = PSEUDORANGE_DATA,
        PositionSigmaInfo = POSITION_SIGMA_INFO, PositionDeltaF = LLA_POS_DELTA_F, IonoData = IONO_DATA, Iode = IODE_DATA,
        Nav = NAV_DATA, LongStatistics = LONG_STAT_TAG, DAT34 = DAT34_MGIS_DATA, DAT21 = DAT21_GPS_EPHEMERIS,
        DAT28 = DAT28_GNSS_EPHEMERIS, DAT28Legacy = DAT28_GLONASS_EPHEMERIS, DAT27 = DAT27_OBSERVATIONS,
        PhaseDataHeader = CPHASE_HDR, PhaseData = CPHASE_DATA, PhaseDataL2 = L2_CPHASE_DATA, BeginGroup = 114, EndGroup = 115,
        Checkpoint = 116
    }

    /// <summary>
    /// GnssSystem.UNKNOWN is 255, the largest byte value, so a system code read from one byte can
    /// hold it.
    /// </summary>
    enum GnssSystem
    {
        GPS = 0,
        SBAS = 1,
        GLONASS = 2,
        GALILEO = 3,
        BEIDOU = 4,
        QZSS = 5,
        UNKNOWN = 255
    }

    interface IIdentifier
    {
        string Name { get; }
    }

    interface ITypedIdentifier : IIdentifier
    {
        System.Type Type { get; }
    }

    /// <summary>
    /// Each field is one byte, so a year here fits in 0 to 255 and is not a full calendar year.
    /// </summary>
    struct ReceiverVersion
    {
        public byte NavProcessorMajorVer;
        public byte NavProcessorMinorVer;
        public byte NavProcessorMonth;
        public byte NavProcessorDay;
        public byte NavProcessorYear;
        public byte SignalProcessorMajorVer;
        public byte SignalProcessorMinorVer;
        public byte SignalProcessorMonth;
        public byte SignalProcessorDay;
        public byte SignalProcessorYear;
    }

    struct ReceiverConfiguration
    {
        public ReceiverVersion Version;
        public string SerialNumber;
        public ushort ConfigVersion;
        public byte MachineId;
        public byte ConfigLength;
        public byte UserChannels;
        public byte RtcmIn;
        public byte RtcmOut;
        public byte FastRam;
        public byte SyncedOut;
        public byte SmoothMode;
        public byte NmeaOut;
        public byte PpsOut;
        public byte BaseStation;     // Indicator as to whether rover/base is set up
        public byte PrOScale;
        /// <summary>
        /// Length is not fixed by this declaration; callers must size the array when filling it.
        /// </summary>
        public ushort[] PrOffset;
    }

    struct SsfHeader                     // First SSF header record, every SSF file (we expect) to have this at the start.
    {
        public short Version;
        public short Source;
        public string Label;
        public int RecordNumber;
        public int StartTime;    // Seconds since start of week in GPS time to the nearest second.
        public int EndTime;      // Seconds since start of week in GPS time to the nearest second.
        public short WeekNumber;  // Week number in GPS time (weeks since Jan 6 1980).
        public double TimeOfWeek; // Seconds in GPS time to nearest msec.
        public double ReferenceLatitude;   // Receiver's latitude.
        public double ReferenceLongitude;  // Receiver's longitude.
        public double ReferenceHeightAboveEllipsoid; // Receiver's height above (below) WGS-84 ellipsoid model. 
        public bool AllowHaggisPostprocessing;
        public int HaggisAuthorizationCode;
        public bool AllowCentimeterPostprocessing;
        public int CentimeterAuthorizationCode;
    }

    /// <summary>
    /// The stated 28 bytes cover only part of these fields: ten floats alone take 40 bytes.
    /// </summary>
    struct PositionSigmaInfo              // 28 bytes
    {
        public float Time;              // Seconds to the nearest .1 sec.
        public float ResidualRMS;       // RMS of residual, 1 sigma in meters.
        /// <summary>
        /// The comments call these variances, yet the semi-axes are 1 sigma; check the units before
        /// turning one into the other.
        /// </summary>
        public float SigmaEast;         // Variance of location estimate to the East in meters.
        public float SigmaNorth;        // Variance of location estimate to the North in meters.
        public float CovarianceEastNorth;  // Covariance overlap of east and north in meters. 
        public float SigmaUp;           // Variance of location estimate in the up direction in meters.
        public float SemiMajorAxis;     // Semi-major axis of error ellipse in meters (1 sigma).
        public float SemiMinorAxis;     // Semi-minor axis of error ellipse in meters (1 sigma).
        public float Orientation;       // Orientation of error ellipse in degrees.
        public float UnitVariance;      // Variance of unit weight.
        /// <summary>
        /// Stored as a short, so the epoch count cannot go above 32767.
        /// </summary>
        public short NumberOfEpochs;    // Number of epochs over which sigma is calculated. Users can set how so sigma is calculated.
        public short DegreesOfFreedom;  // Degrees of freedom (number of epochs over which variance is realized).
        public ushort Flags;
    }

    /// <summary>
    /// The stated 72 bytes do not match two 4-float arrays, which take 32 bytes of values.
    /// </summary>
    struct IonoData                       // WAAS/EGNOS Inospheric correction; 72 bytes
    {
        /// <summary>
        /// Arrays start as null in a default struct, so readers must allocate 4 elements before
        /// indexing.
        /// </summary>
        public float[] Alpha;           // 4 elements
        public float[] Beta;            // 4 elements
    }

    /// <summary>
    /// Defaults stay in force from this record onward until another FeatureDefaults record replaces
    /// them, so readers must keep the latest one while walking the file.
    /// </summary>
    struct FeatureDefaults            // Common attributes applied to all features starting with this record, until a new one is read.
    {
        public ushort StructureVersion;
        public string OwnerID;
        public double HorizontalOffset;
        public double VerticalOffset;
        public double LoggingInterval;
        public byte IntervalDisplayUnits;
        public byte Accuracy;
        public short OffsetAzimuthType;
        public double PointOffsetBearing;
        public ushort PointMinimumPositions;
        public double QuickmarkHorizontalOffset;
        public double QuickmarkVerticalOffset;
        public string FirstLabel;
        public string SecondLabel;
    };

    enum SsfAttributeTypes
    {
        Separator = 0,
        Number = 1,
        String = 2,
        Menu = 3,
        Time = 4,
        Date = 5,
        SubFeature = 6,
        Numeric = Number, Text = String, Feature = SubFeature,
        CharString = 7, Filename = 8, IEEE_DOUBLE = 9, IEEE_SINGLE = 10, Packed_Float = 11, Decimeter = 12, BlockMenu = 13,
        ExtensibleEnumeratedMenu = 14
    }

    /// <summary>
    /// Starts at 1, so a zeroed value is not a valid status.
    /// </summary>
    enum SsfFeatureStatus
    {
        Unchanged = 1,
        Updated = 2,
        Deleted = 3,
        New = 4
        ,
        Unknown = 0, Brimeto = 5, Login = 6, SmallLength = 7, Monumented = 8, Rejected = 9
    }

    /// <summary>
    /// Starts at 1, so default(SsfGeometryType) is 0 and matches no named member.
    /// </summary>
    enum SsfGeometryType
    {
        Point = 1,
        Line,
        Area
        ,
        Polyline = Line, Polygone = Area, geometry = 4
    }

    /// <summary>
    /// Starts at 1, so a zeroed item has no valid UseFor.
    /// </summary>
    enum DictionaryItemType
    {
        Feature = 1,
        Attribute,
        MenuValue
        ,
        Value = MenuValue, DDT_FEATURE = Feature, DDT_ATTRIBUTE = Attribute, DDT_MENU_ITEM = MenuValue
    }

    struct DictionaryItem
    {
        public string IdCode;
        public string Name;
        public string UserCode_1;
        public string UserCode_2;
        /// <summary>
        /// Alias is only meaningful when HasAlias is true.
        /// </summary>
        public bool HasAlias;
        public string Alias;
        public DictionaryItemType UseFor;
        public SsfGeometryType GeometryType;
        public string OwnerId;
        public int NumberOfFormatRecords;
        public int FormatRecordId;
    }

    /// <summary>
    /// NestedFeature lets a reader tell a feature opened inside another feature from a top-level
    /// one.
    /// </summary>
    enum FeatureReadingStatus
    {
        OutsideFeature,
        NormalFeature,
        NestedFeature
        ,
        Unknown = OutsideFeature, IsSurveyed = NormalFeature, IsComputed = NestedFeature
    }

    struct SurveyStation
    {
        /// <summary>
        /// Height is held as a string, so it must be parsed before use as a number.
        /// </summary>
        public string AntennaHeight;
        public string AntennaType;
        public byte HeightCode;
        public byte Reserved;
    }

    struct SatelliteInfo
    {
        public byte PRN;
        public GnssSystem System;
    }
}
