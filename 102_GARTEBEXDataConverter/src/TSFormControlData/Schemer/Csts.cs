// The attribute and element names the Ver4 point and measured-point
// readers look up. The names were hidden strings: they stay empty, as the files' other hidden names are.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    internal static class Csts
    {
        internal const string Classification = "";
        internal const string MeasurePnt = "";
        internal const string RefAlign = "";
        internal const string Desc = "";
        internal const string Operator = "";
        internal const string Group = "";
        internal const string PntName = "";
        internal const string TimeStamp = "";
    }
}
