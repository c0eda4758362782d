// Stand-in for Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>Keeps the layers a command draws on visible while it runs.</summary>
    public class LayerVisibilityProvider
    {
    }
}
