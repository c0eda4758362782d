// The attribute names the Ver4 measured-point reader looks up.
// The names were hidden strings: they stay empty, as the files' other hidden names are.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    internal static class ReadTsFormData
    {
        internal const string SCHX_PNT_NAME = "";
        internal const string SCHX_CTRL_SECT = "";
        internal const string SCHX_CHANGED = "";
        internal const string SCHX_TARGET_POINT = "";
        internal const string SCHX_DIST = "";
        internal const string SCHX_BUILD_FORM_NAME = "";
        internal const string SCHX_OFFSET = "";
        internal const string SCHX_TIMESTAMP = "";
        internal const string SCHX_PRISM_METHOD = "";
        internal const string SCHX_SURVEY_SETS = "";
        internal const string SCHX_SATNUM = "";
        internal const string SCHX_RMS = "";
        internal const string SCHX_EPOCNUM = "";
        internal const string SCHX_DESCRIPTION = "";
    }
}
