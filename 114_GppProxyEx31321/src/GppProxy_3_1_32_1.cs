/*
 * Declares two enumerations with implicit sequential values: ConversionError holds result codes
 * for a conversion, covering success, open and format failures for each input kind, missing data
 * and cancellation, and RawDataType names input formats, including specific RINEX versions.
 */
namespace GppProxyEx_3_1_32_1
{
    /// <summary>
    /// Values are numbered implicitly from zero, so ERROR_NO is 0 and is also
    /// default(ConversionError); inserting or reordering members renumbers every later one, which
    /// matters wherever the integers are stored or exchanged.
    /// </summary>
    public enum ConversionError
    {
        ERROR_NO,
        UNKNOWN_DATATYPE,
        EMPHEMERIC_FILE_IS_EMPTY,
        OBS_HEADER_IS_INVALID,
        IS_VERY_LITTLE_INTERVAL,
        ERROR_OPEN_BFILE,
        BAD_FORMAT_BFILE,
        ERROR_OPEN_EFILE,
        BAD_FORMAT_EFILE,
        ERROR_OPEN_SFILE,
        BAD_FORMAT_SFILE,
        ERROR_OPEN_IONFILE,
        BAD_FORMAT_IONFILE,
        ERROR_OPEN_WFILE,
        BAD_FORMAT_WFILE,
        ERROR_OPEN_OBSFILE,
        BAD_FORMAT_OBSFILE,
        ERROR_OPEN_NAVFILE,
        BAD_FORMAT_NAVFILE,
        ERROR_OPEN_NAVGFILE,
        BAD_FORMAT_NAVGFILE,
        ERROR_OPEN_METFILE,
        BAD_FORMAT_METFILE,
        ERROR_OPEN_NAVGEOFILE,
        BAD_FORMAT_NAVGEOFILE,
        ERROR_OPEN_NAVGALFILE,
        BAD_FORMAT_NAVGALFILE,
        ERROR_OPEN_GEOSBASFILE,
        BAD_FORMAT_GEOSBASFILE,
        ERROR_OPEN_COMPACT_OBSFILE,
        BAD_FORMAT_COMPACT_OBSFILE,
        ERROR_OPEN_RTCMFILE,
        BAD_FORMAT_RTCMFILE,
        ERROR_OPEN_T02FILE,
        BAD_FORMAT_T02FILE,
        ERROR_INIT_T01LIB,
        MEMORY_OVERFLOW,
        ERROR_WRITE_DISK,
        PRESS_BUTTON_CANCEL,
        FILE_ALREADY_EXIST_PROMPT,
        ERROR_FILE_ALREADY_EXISTS,
        CANNOT_DEFINE_TYPE_SYSTEM,
        NO_GLONASS_DATA,
        NO_NAV_DATA,
        NO_OBS_DATA,
        NO_SBAS_DATA,
        NO_GALILEO_DATA,
        NO_QZSS_DATA,
        NO_BDS_DATA,
        NO_ION_DATA,
        NO_MET_DATA,
        UNEXPECTED_EXCEPTION,
        END_FILE,
        BAD_WK_NUM,
        ERROR_OPEN_QUARKFILE,
        BAD_FORMAT_QUARKFILE,
        ERROR_OPEN_SIRFFILE,
        BAD_FORMAT_SIRFFILE,
        /// <summary>
        /// As the last member its value is 58, the count of members above it.
        /// </summary>
        ERROR_MAX
    }

    /// <summary>
    /// Also numbered from zero, so default(RawDataType) is ASHTECH, not UNKNOWN, which is 14.
    /// </summary>
    public enum RawDataType
    {
        ASHTECH,
        RINEX,
        ATOM,
        QUARK,
        SIRF,
        T02,
        RINEX_210,
        RINEX_211,
        RINEX_211_OPUS,
        RINEX_212,
        RINEX_300,
        RINEX_301,
        RINEX_302,
        RINEX_303,
        UNKNOWN
    }
}
