// Stand-in for the host application's settings file record (what Brimeto.Vce.UI.Interfaces.ISettingsFileInfo gives): a path and
// what the file holds.
namespace Brimeto.Vce.UI.Interfaces
{
    public class SettingsFileInfo : ISettingsFileInfo
    {
        public SettingsFileInfo(string filePath, string description)
        {
            FilePath = filePath;
            Description = description;
        }

        public string FilePath { get; }
        public string Description { get; }
    }
}
