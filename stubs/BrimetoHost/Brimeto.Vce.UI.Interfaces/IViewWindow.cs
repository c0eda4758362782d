// Stand-in for Brimeto.Vce.UI.Interfaces.IViewWindow of the host application's SDK: a window of the host's view area, with only the members the parts call.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewWindow
    {
        IViewState GetViewState();
    }
}
