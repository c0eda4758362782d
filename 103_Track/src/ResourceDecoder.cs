// Placeholder for the decoder of the part's hidden resource names (StringTable passes it an empty string and a key).
// The hidden strings stay hidden: it decodes nothing and returns its input unchanged, so resource lookups find nothing.
internal static class ResourceDecoder
{
	public static string Decode(string value, int key)
	{
		return value;
	}
}
