// Stand-in for Brimeto.Vce.LanguageData.Strings of the host application's SDK: the host's language texts, which are not here; a text is its key.
namespace Brimeto.Vce.LanguageData
{
    public static class Strings
    {
        public static string GetString(string key) => key;
    }
}
