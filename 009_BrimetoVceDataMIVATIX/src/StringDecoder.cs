// Placeholder for the part's hidden strings (looked up by a key). The hidden strings stay hidden: it decodes nothing
// and returns the text it is given.
internal static class StringDecoder
{
    public static string Decode(string text, int key)
    {
        return text;
    }
}
