// Stands in for the string-hiding helper the protected build carries (named 'd' by it, with its reader 'l'), which the
// assembly context, string table and commands call with a text and an offset into the hidden data. The hidden strings stay
// hidden: l decodes nothing and gives back the text it is handed.
internal static class d
{
    internal static string l(string text, int offset) => text;
}
