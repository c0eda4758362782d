// The part's hidden-string helper, as the other parts have it: the hidden strings stay hidden (it decodes nothing and returns its input).
internal static class b
{
    internal static string k(string hidden, int key) => hidden;
}
