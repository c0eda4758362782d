// Stand-in for Brimeto.Vce.UI.Hoops.HoopsStationView of the host application: the view from a scan station (its 3-D
// renderer is not here; plain, like the 3-D view window).
namespace Brimeto.Vce.UI.Hoops
{
    public class HoopsStationView : Hoops3dView
    {
    

        /// <summary>The wheel turns handed to the view, added up (a turn zooms the renderer's view; plain here).</summary>
        public int WheelDelta { get; private set; }

        public void ForwardWheelEvent(object sender, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter e) => WheelDelta += e?.Delta ?? 0;
}
}
