// Stand-in for Brimeto.Vce.UI.Interfaces.IViewManager of the host application's SDK: the view area's manager, as the parts
// set a view tab's look through it.
using System.Drawing;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewManager
    {
        /// <summary>Gives a view's tab its colours.</summary>
        void SetTabSettings(Infragistics.Win.UltraWinTabbedMdi.MdiTabSettings settings, Color tabColor, Color selectedTabColor, bool bold, bool update);
    }
}
