// The element name the Ver4 existing-form reader looks up. The name
// was a hidden string: it stays empty, as the files' other hidden names are.
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal static class ElementName
    {
        internal const string EXISTING_PNT = "";
    }
}
