// The help topics and PDF help destinations the part's commands name (HtmlHelpMap.Topics, NamedDestinations.Id): each is
// named after its command.
namespace GARTEBEX.UI.CrackCommands
{
    internal static class HtmlHelpMap
    {
        internal static class Topics
        {
            public const string CrackDisplaySettingsCmd = "CrackDisplaySettingsCmd";
        }
    }

    internal static class NamedDestinations
    {
        internal static class Id
        {
            public const string CrackDisplaySettingsCmd = "CrackDisplaySettingsCmd";
        }
    }
}
