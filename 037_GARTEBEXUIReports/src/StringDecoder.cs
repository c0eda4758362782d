// Placeholder for the string-hiding helper the protected build carries, which the string table calls with an empty text
// and a key into the hidden data. The hidden strings stay hidden: it decodes nothing and returns the text it is given.
internal static class StringDecoder
{
    public static string Decode(string text, int key)
    {
        return text;
    }
}
