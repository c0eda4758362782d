namespace GARTEBEX.UI.Commands.TargetExtraction
{
    // Written from its callers (no first-commit file holds it): the TLS location report imports it statically and names
    // none of its members, so it holds none.
    public static class DefaultRd
    {
    }
}
