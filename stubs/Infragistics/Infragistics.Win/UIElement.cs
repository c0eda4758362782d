// Stand-in for Infragistics.Win.UIElement of the Infragistics WinForms controls (not served): a drawn element of a control with its child elements.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class UIElement
    {
        /// <summary>The elements drawn inside this one.</summary>
        public List<UIElement> ChildElements { get; } = new List<UIElement>();
    }
}
