// Stand-in for Brimeto.Sdk.UI.ICommandSubControl of the host application's SDK: a control a command hosts inside its own panel.
namespace Brimeto.Sdk.UI
{
    public interface ICommandSubControl
    {
    }
}
