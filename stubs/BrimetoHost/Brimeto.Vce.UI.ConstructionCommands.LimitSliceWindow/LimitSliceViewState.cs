// Stand-in for Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow.LimitSliceViewState of the host application's SDK: the saved state of a limit-slice view: its camera's projection.
using System;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow
{
    [Serializable]
    public class LimitSliceViewState : ViewState
    {
        public LimitSliceViewState(IViewWindow view) : base(view)
        {
        }

        public string cameraProjection = "orthographic";
    
        /// <summary>The serial number of the projection plane the slice lies on.</summary>
        public uint PlaneSerial;
}
}
