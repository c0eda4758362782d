// Placeholder for the decoder of the part's hidden strings (AssemblyContext passes it an index). The hidden strings stay
// hidden: it decodes nothing and returns the index as text, so the embedded table is not loaded and lookups fail.
internal static class i
{
	public static string ai(int index)
	{
		return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
