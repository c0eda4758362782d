// Stand-in for Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow of the host version whose limit-slice window is a class
// (the host stand-in has a namespace of that name): the slicer's view window; its view state names the projection plane it
// shows. 083 reaches it through an alias of ConstructionCommands.
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.HostVersion.ConstructionCommands
{
    public class LimitSliceWindow : ViewWindowBase
    {
        private uint planeSerial;

        public override IViewState GetViewState() => new LimitSliceViewState(this) { PlaneSerial = planeSerial };

        public override void SetViewState(IViewState state)
        {
            base.SetViewState(state);
            if (state is LimitSliceViewState slice)
                planeSerial = slice.PlaneSerial;
        }

        /// <summary>The saved state of a limit-slice view: the projection plane it shows.</summary>
        public class LimitSliceViewState : ViewState
        {
            public LimitSliceViewState(IViewWindow view) : base(view)
            {
            }

            public uint PlaneSerial { get; set; }
        }
    
        /// <summary>The slicer's slider: the station along the plane's line the slice is at.</summary>
        public SliderDataClass SliderData { get; } = new SliderDataClass();

        public class SliderDataClass
        {
            public double CurrentStation { get; set; }
        }
    }
}
