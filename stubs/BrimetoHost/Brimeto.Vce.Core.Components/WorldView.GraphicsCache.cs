// Stand-in for the host's world view (continued): its graphics cache can be paused (PauseGraphicsCache is in WorldView.cs).
namespace Brimeto.Vce.Core.Components
{
    public partial class WorldView : Brimeto.Vce.Interfaces.Core.ICanPauseGraphicsCache
    {
    }
}
