// Stand-in for the host application's SDK's one-argument ICommandSettings.GetBoolean: a setting never stored reads false.
namespace Brimeto.Vce.Interfaces
{
    public static class CommandSettingsBooleans
    {
        public static bool GetBoolean(this ICommandSettings settings, string key) => settings.GetBoolean(key, false);
    }
}
