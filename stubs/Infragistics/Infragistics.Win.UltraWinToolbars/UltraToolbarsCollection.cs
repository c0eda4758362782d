// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection of the Infragistics WinForms controls: the toolbars of a toolbars manager.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsCollection : List<UltraToolbar>
    {
    }
}
