using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class StackLayoutFake : UIElementAdapterFake, IStackLayoutAdapter
  {
    /// <summary>
    /// The orientation can be set only here, and it is vertical by default.
    /// </summary>
    public StackLayoutFake(CuiOrientation orientation = CuiOrientation.Vertical)
    {
      Orientation = orientation;
      Children = new List<IUIElementAdapter>();
    }

    /// <summary>
    /// Tests add and remove children through this list.
    /// </summary>
    public List<IUIElementAdapter> Children { get; }

    IUIElementAdapter[] IHaveChildren.Children
    {
      // Returns a new array on each read, so changes to the array do not reach the list.
      get { return Children.Cast<IUIElementAdapter>().ToArray(); }
    }

    public CuiOrientation Orientation { get; }

    public CuiHorizontalAlignment HorizontalAlignment { get; set; }

    public CuiVerticalAlignment VerticalAlignment { get; set; }
    public CuiColorScheme ColorScheme { get; set; }
  }
}
