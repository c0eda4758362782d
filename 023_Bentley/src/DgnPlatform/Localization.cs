// The panels' labels. No translated string table is here, so a label reads as its key.
namespace Bentley.DgnPlatform
{
    internal static class Localization
    {
        public static string GetLocalizedString(string key)
        {
            return key;
        }
    }
}
