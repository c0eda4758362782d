// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager of the Infragistics WinForms controls: a window's
// toolbars (plain: it keeps whether its tool events are raised).
namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : System.ComponentModel.Component
    {
        public ToolbarsEventManager EventManager { get; } = new ToolbarsEventManager();
    }
}
