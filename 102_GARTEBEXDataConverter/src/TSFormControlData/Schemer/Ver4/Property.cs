// The attribute names the Ver4 form readers look up. The names were
// hidden strings: they stay empty, as the files' other hidden names are.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal static class Property
    {
        internal const string CODE = "";
        internal const string LOCATION = "";
        internal const string COMPONENT_TYPE = "";
        internal const string SERIES_PNT = "";
        internal const string DATA_TYPE = "";
        internal const string EXISTENCE = "";
        internal const string NAME = "";
    }
}
