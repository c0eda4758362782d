// Stand-in for Brimeto.Vce.UI.Interfaces.IViewManager of the host application's SDK: the view area's manager, as the parts
// set a view tab's look through it.
using System.Drawing;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewManager
    {
        /// <summary>Gives a view's tab its colours.</summary>
        void SetTabSettings(Infragistics.Win.UltraWinTabbedMdi.MdiTabSettings settings, Color tabColor, Color selectedTabColor, bool bold, bool update);
    

        /// <summary>Draws the bag's graphics over the views of those ids (until removed by the bag's id).</summary>
        void AddOverlayGeometry(System.Guid[] viewIds, Brimeto.Vce.GraphicsEngine.OverlayBag bag);

        /// <summary>The open view windows, the one the user works in, and opening one by the Guid of its class.</summary>
        IViewWindow[] Views { get; }

        IViewWindow ActiveView { get; }

        IViewWindow AddViewWindow(System.Guid viewWindowId);
    }
}
