// Stand-in for Brimeto.Vce.UI.Controls.ICommandControl of the host application's SDK: whether a wrapper lets a command run.
namespace Brimeto.Vce.UI.Controls
{
    public interface ICommandControl
    {
        bool CanExecute(string cmdKey);
    }
}
