// Stands in for the constant-hiding helper the protected build carries (named 'a' by it), which the finished-surface and
// pavement reports call with an index into their hidden numbers (a.d for doubles, a.akv for integers). The hidden values
// stay hidden: each gives back the index it is handed, as the other parts' hidden-constant placeholders do.
internal static class a
{
    internal static double d(int index) => index;
    internal static int akv(int index) => index;
}
