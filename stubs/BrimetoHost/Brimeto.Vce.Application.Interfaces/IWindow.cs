// Stand-in for Brimeto.Vce.Application.Interfaces.IWindow of the host application's SDK (an application window): a part names it in an alias; no member of it is called.
namespace Brimeto.Vce.Application.Interfaces
{
    public interface IWindow
    {
    }
}
