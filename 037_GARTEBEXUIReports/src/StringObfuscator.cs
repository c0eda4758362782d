// Placeholder for the obfuscator's key reverser that the string table reads its resource keys through. The hidden
// strings stay hidden: it decodes nothing and returns the text it is given.
internal static class StringObfuscator
{
    public static string Revert(string text)
    {
        return text;
    }
}
