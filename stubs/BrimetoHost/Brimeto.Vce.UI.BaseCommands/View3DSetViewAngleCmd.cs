// Stand-in for Brimeto.Vce.UI.BaseCommands.View3DSetViewAngleCmd of the host application: the command that turns 3-D views
// to look along a direction; plain, it sets the views' viewing direction.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.BaseCommands
{
    public static class View3DSetViewAngleCmd
    {
        public static void SetView(Vector3D direction, bool animate, IThreeDView[] views)
        {
            if (views == null) return;
            foreach (var view in views)
                if (view != null) view.ViewDirection = direction.Direction;
        }
    }
}
