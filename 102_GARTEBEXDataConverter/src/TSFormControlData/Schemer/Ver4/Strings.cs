// The version the Ver4 schema classes give and the text of the
// measured-point progress (a plain choice: "point n of count").
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal static class Strings
    {
        internal const string Version_4_0_0_0 = "4.0.0.0";
        internal const string Process = "{0}/{1}";
    }
}
