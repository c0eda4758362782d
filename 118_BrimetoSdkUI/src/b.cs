// Stands in for the string-hiding helper the protected build carries (named 'b' by it). The hidden strings stay hidden:
// j decodes nothing and gives back the text it is handed, so a lookup through it finds no plain string.
internal static class b
{
    internal static string j(string hidden, int key) => hidden;
}
