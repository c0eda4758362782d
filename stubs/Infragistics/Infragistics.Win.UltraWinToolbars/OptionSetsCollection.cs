// Stand-in for Infragistics.Win.UltraWinToolbars.OptionSetsCollection of the Infragistics WinForms controls: the option sets of a toolbars manager.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class OptionSetsCollection : List<OptionSet>
    {
    }
}
