// Stands in for the string-hiding helper the protected build carries (named 'd' by it, with its reader 'gt'), which the
// string table calls with an empty text and an offset into the hidden data. The hidden strings stay hidden: gt decodes
// nothing and gives back the text it is handed.
internal static class d
{
    internal static string gt(string text, int offset) => text;
}
