// Placeholder for the part's hidden-value lookup (the code passes it an index). The hidden values stay hidden: it decodes
// nothing and returns the index it is given.
internal static class ResourceData
{
	public static int GetInt(int index)
	{
		return index;
	}
}
