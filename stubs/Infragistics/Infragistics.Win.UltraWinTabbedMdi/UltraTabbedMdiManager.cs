// Stand-in for Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager of the Infragistics WinForms controls: the manager of a form's tabbed MDI children.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component
    {
    }
}
