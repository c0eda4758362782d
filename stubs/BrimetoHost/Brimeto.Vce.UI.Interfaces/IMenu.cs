// Stand-in for Brimeto.Vce.UI.Interfaces.IMenu of the host application's SDK: a menu of the host (the parts name it in an
// alias only).
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IMenu
    {
    }
}
