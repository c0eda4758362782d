// Stands in for the constant-hiding helper the protected build carries (named 'a' by it), which the Dorsatra export dialog
// calls with an index into its hidden numbers (a.daw for integers). The hidden values stay hidden: daw gives back the index it
// is handed, as the other parts' hidden-constant placeholders do.
internal static class a
{
    internal static int daw(int index) => index;
    /// <summary>The hidden doubles: daz gives back the index it is handed.</summary>
    internal static double daz(int index) => index;
}
