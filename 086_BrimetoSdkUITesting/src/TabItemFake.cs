using System;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class TabItemFake : UIElementAdapterFake, ITabItemAdapter
  {
    public TabItemFake()
    {
    }

    public IUIElementAdapter Content { get; set; }

    public IUIElementAdapter UpdateContent(System.Func<ICommandControlsService, IUIElementAdapter> contentFunc)
    {
      throw new System.NotImplementedException();
    }

    public IUIElementAdapter Header { get; set; }

    /// <summary>
    /// True only for another TabItemFake whose Content is the same reference; Header is ignored,
    /// and two tabs both with null content count as the same.
    /// </summary>
    public bool SameElement(ITabItemAdapter tab)
    {
      var fakeTab = tab as TabItemFake;
      return fakeTab != null && fakeTab.Content == Content;
    }
  }
}
