// Stand-in for the host's world view (continued): its members lie in one coordinate system (CoordinateSystemDefinition is in WorldView.cs).
namespace Brimeto.Vce.Core.Components
{
    public partial class WorldView : Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer
    {
    }
}
