// Stand-in for Brimeto.Vce.UI.UIManager.Services.Repositories.IUIProjectReadRepository of the host application: reads the project the user works on.
namespace Brimeto.Vce.UI.UIManager.Services.Repositories
{
    public interface IUIProjectReadRepository
    {
        UIProject CurrentProject { get; }
    }
}
