// Stand-in for Brimeto.Vce.UI.Hoops.Hoops2dView of the host application's SDK: the 2-D view window of the renderer, plain:
// it shows a plan view, is no limit-slicer view and has no scan engine view defined.
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    public class Hoops2dView : ViewWindowBase
    {
        /// <summary>The view the window shows.</summary>
        public HoopsViewBase View { get; set; } = new HoopsPlanView();

        public bool IsLimitSlicerView() => false;

        public bool IsSdeDefined() => false;

        public override IViewState GetViewState() => new ViewState(this);
    }
}
