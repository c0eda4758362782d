namespace Brimeto.Sdk.UI
{
    // The names the command-line commands keep their system settings under (the commands use the names only).
    public interface ICommandLineSettingKeysForSystem
    {
        string KeywordOnCreateCircle { get; }
    }
}
