// Stands in for the string-hiding helper the protected build carries (named 'd' by it, with its reader 'l'), which 027's
// string table calls with an empty text and an offset into the hidden data. The hidden strings stay hidden: l decodes
// nothing and gives back the text it is handed.
internal static class d
{
    internal static string l(string text, int offset) => text;
}
