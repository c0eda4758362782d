// Placeholder for the part's hidden numeric constants (values looked up by index). The hidden values stay hidden:
// it decodes nothing and returns the index it is given.
internal static class a
{
    public static int jh(int index)
    {
        return index;
    }
}
