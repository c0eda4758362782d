// Stand-in for Brimeto.Vce.UI.Controls.IWrapperContextMenuSupport of the host application's SDK: a wrapper that offers context-menu commands.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Controls
{
    public interface IWrapperContextMenuSupport
    {
        string[] GetCommands(ICollectionOfEntities entities);
    }
}
