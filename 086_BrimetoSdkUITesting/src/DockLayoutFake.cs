/*
 * Dock layout fake that keeps its children in a mutable list and exposes a fill flag and a color
 * scheme.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI.Testing
{
    public class DockLayoutFake : UIElementAdapterFake, IDockLayoutAdapter, IHaveChildren, IHaveColorScheme
    {
        public DockLayoutFake()
        {
            Children = new List<IUIElementAdapter>();
        }
        public List<IUIElementAdapter> Children { get; }
        /// <summary>
        /// Copies the list into a new array on each call, so changes to that array do not reach
        /// Children.
        /// </summary>
        IUIElementAdapter[] IHaveChildren.Children => Children.Cast<IUIElementAdapter>().ToArray();
        public bool LastChildFill { get; set; }
        public CuiColorScheme ColorScheme { get; set; }
    }
}
