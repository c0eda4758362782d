namespace Brimeto.Sdk.UI.Commands
{
    // The string table's keys the commands read that no designer file of the part held (looked up by their names; the part holds no
    // texts, so they find none).
    internal partial class StringTable
    {
        internal static string CommandLine_Common_KeywordShortcut_UndefinedElevation => ResourceManager.GetString(nameof(CommandLine_Common_KeywordShortcut_UndefinedElevation), resourceCulture);
    }
}
