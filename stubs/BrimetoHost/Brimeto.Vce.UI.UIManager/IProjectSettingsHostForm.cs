// Stand-in for Brimeto.Vce.UI.UIManager.IProjectSettingsHostForm of the host application's SDK: the project settings dialog that hosts the settings pages.
namespace Brimeto.Vce.UI.UIManager
{
    public interface IProjectSettingsHostForm
    {
    }
}
