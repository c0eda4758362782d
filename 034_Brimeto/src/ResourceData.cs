// Placeholder for the part's hidden numeric resources (values looked up by index). The hidden values stay hidden:
// it decodes nothing and returns the index it is given.
internal static class ResourceData
{
    public static int GetIntEntry(int index)
    {
        return index;
    }
}
