// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement of the Infragistics WinForms controls (not served): the header element of an explorer bar group.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupHeaderUIElement : Infragistics.Win.UIElement
    {
        public UltraExplorerBarGroupHeaderUIElement(UltraExplorerBarGroup group) => Group = group;

        public UltraExplorerBarGroup Group { get; }
    }
}
