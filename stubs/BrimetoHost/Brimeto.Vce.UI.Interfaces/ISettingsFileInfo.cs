// Stand-in for Brimeto.Vce.UI.Interfaces.ISettingsFileInfo of the host application's SDK: a settings file of an earlier version
// that a settings handler offers to carry over.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface ISettingsFileInfo
    {
        string FilePath { get; }
        string Description { get; }
    }
}
