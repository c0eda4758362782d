// Stands in for the constant-hiding helper the protected build carries (named 'a' by it), which the SXF importer calls with
// an index into its hidden numbers (a.xl for integers, a.d for doubles). The hidden values stay hidden: each gives back the
// index it is handed, as the other parts' hidden-constant placeholders do.
internal static class a
{
    internal static int xl(int index) => index;
    internal static double d(int index) => index;
}
