// Placeholder for the part's hidden numeric constants (values looked up by index), as the other parts have it. The hidden values
// stay hidden: it decodes nothing and returns the index it is given.
internal static class a
{
    internal static double d(int index) => index;

    internal static int cpo(int index) => index;
}
