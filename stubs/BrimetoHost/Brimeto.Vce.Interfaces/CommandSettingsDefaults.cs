// Stand-in for the host application's command settings readers that take only a key (Brimeto.Vce.Interfaces): a missing key
// reads as the type's empty value (false, 0, 0.0, the empty text).
namespace Brimeto.Vce.Interfaces
{
    public static class CommandSettingsDefaults
    {
        public static bool GetBoolean(this ICommandSettings settings, string key) => settings.GetBoolean(key, false);
        public static int GetInt32(this ICommandSettings settings, string key) => settings.GetInt32(key, 0);
        public static double GetDouble(this ICommandSettings settings, string key) => settings.GetDouble(key, 0.0);
        public static string GetString(this ICommandSettings settings, string key) => settings.GetString(key, string.Empty);
    }
}
