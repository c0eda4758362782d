// Stand-in for Infragistics.Win.ExpansionButtonUIElement of the Infragistics WinForms controls (not served): the expand/collapse button element.
namespace Infragistics.Win
{
    public class ExpansionButtonUIElement : UIElement
    {
    }
}
