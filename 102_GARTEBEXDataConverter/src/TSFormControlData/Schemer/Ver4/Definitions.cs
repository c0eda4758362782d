// The version the Ver4 form-control target gives.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal static class Definitions
    {
        internal const string Ver4 = Strings.Version_4_0_0_0;
    }
}
