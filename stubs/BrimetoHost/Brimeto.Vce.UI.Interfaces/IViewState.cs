// Stand-in for Brimeto.Vce.UI.Interfaces.IViewState of the host application's SDK: the saved state of a view window (what it shows), which the parts query by type.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewState
    {
    }
}
