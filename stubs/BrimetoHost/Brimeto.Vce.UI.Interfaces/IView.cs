// Stand-in for Brimeto.Vce.UI.Interfaces.IView of the host application's SDK: a view of the host's view area (every view
// window is one), as the region-of-interest panel holds the active view.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IView
    {
    }
}
