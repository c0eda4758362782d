// Stands in for the string-hiding helper the protected build carries (named 'd' by it, with its reader 'aou'), which
// the assembly context and the point extraction call with a text and an offset into the hidden data. The hidden strings stay
// hidden: aou decodes nothing and gives back the text it is handed.
internal static class d
{
    internal static string aou(string text, int offset) => text;
}
