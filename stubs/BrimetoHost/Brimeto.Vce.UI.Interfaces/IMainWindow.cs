// Stand-in for Brimeto.Vce.UI.Interfaces.IMainWindow of the host application's SDK: the main window: its view area and the tabs
// of its views.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IMainWindow
    {
        IViewManager AppViewManager { get; }

        Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager AppMdiManager { get; }
    }
}
