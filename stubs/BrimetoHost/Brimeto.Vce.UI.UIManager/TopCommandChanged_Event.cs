// Stand-in for Brimeto.Vce.UI.UIManager.TopCommandChanged_Event of the host application's SDK: the handler the command
// host calls when another command's panel comes on top.
namespace Brimeto.Vce.UI.UIManager
{
    public delegate void TopCommandChanged_Event();
}
