/*
 * Canvas that keeps its children in a mutable list; the IHaveChildren view returns an array copy,
 * and SetPosition ignores the coordinates.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI.Testing
{
  public class CanvasAdapterFake : UIElementAdapterFake, ICanvasAdapter
  {
    public List<IUIElementAdapter> Children { get; } = new List<IUIElementAdapter>();
    IUIElementAdapter[] IHaveChildren.Children => Children.Cast<IUIElementAdapter>().ToArray();
    public CuiColorScheme ColorScheme { get; set; }
    public void SetPosition(IUIElementAdapter element, double pointX, double pointY)
    {
    }
  }
}
