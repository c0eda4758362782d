// Stand-in for ICommandSettings.GetUInt32(key) of the host application's SDK (an extension, so the interface's implementers need not
// change): a stored unsigned number, 0 where none is stored.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class CommandSettingsExtensions
    {
        public static uint GetUInt32(this Brimeto.Vce.Interfaces.ICommandSettings settings, string key) => settings.GetUInt32(key, 0u);
    }
}
