using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class TabControlFake : UIElementAdapterFake, ITabControlAdapter
  {
    public CuiDock TabStripPlacement { get; } = CuiDock.Top;

    public TabControlFake()
    {
      Items = new List<IUIElementAdapter>();
    }

    public List<IUIElementAdapter> Items { get; }

    /// <summary>
    /// Returns a new array on each read, so callers cannot change Items through it.
    /// </summary>
    IUIElementAdapter[] ITabControlAdapter.Items { get { return Items.Cast<IUIElementAdapter>().ToArray(); } }

    /// <summary>
    /// A plain property: setting it does not call OnSelectionChangedAction.
    /// </summary>
    public int SelectedIndex { get; set; }

    public System.Action OnSelectionChangedAction { get; set; }
  }
}
