// Placeholder for the part's hidden numeric constants (values looked up by index), used by AlignmentCalculator.
// The hidden values stay hidden: it decodes nothing and returns the index it is given.
internal static class a
{
    public static int gw(int index)
    {
        return index;
    }

    public static double d(int index)
    {
        return index;
    }
}
