// Stand-in for Brimeto.Vce.UI.ViewWindowAttribute of the host application's SDK: marks a class as a view window the host can open.
using System;

namespace Brimeto.Vce.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewWindowAttribute : Attribute
    {
        public ViewWindowAttribute(bool visibleInMenu)
        {
            VisibleInMenu = visibleInMenu;
        }

        public bool VisibleInMenu { get; }
    }
}
