// The empty text and the separator of the values an element holds.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal static class IOHelper
    {
        internal const string EMPTY = "";
        internal static readonly char[] WhiteSpace = { ' ' };
    }
}
