// Stand-in for Brimeto.Vce.UI.Interfaces.ICommandHost of the host application's SDK (the host version that names it here;
// the main window's CommandHost implements it): tells which command's panel is on top.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface ICommandHost
    {
        bool IsTopCommand(ICommand command);
    }
}
