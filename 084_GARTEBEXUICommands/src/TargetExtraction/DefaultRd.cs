namespace GARTEBEX.UI.Commands.TargetExtraction
{
    // The TLS location report imports DefaultRd statically and names none of its members, so it holds none.
    public static class DefaultRd
    {
    }
}
