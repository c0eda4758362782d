using System;

namespace Brimeto.Sdk.UI.Testing
{
  public class ScrollViewerFake : UIElementAdapterFake, IScrollViewerAdapter
  {
    public ScrollViewerFake()
    {
    }

    public IUIElementAdapter Content { get; set; }

    public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
    {
      // Each call uses a new service and focus manager, so no element built here is shared with
      // other fakes.
      var fake = new CommandControlsServiceFake(new ClientSupportFake(null, null), new UiElementFocusManager());
      var result = contentFunc.Invoke(fake);
      // Content becomes the element popped from the fake service's m_FakeStack, which can differ
      // from the value returned by contentFunc.
      Content = fake.m_FakeStack.Pop();
      return result;
    }

    public CuiColorScheme ColorScheme { get; set; }

    public CuiScrollBarVisibility HorizontalScrollBarVisibility { get; set; }

    public CuiScrollBarVisibility VerticalScrollBarVisibility { get; set; }

    public Action<CuiVisibility> OnCalculatedVerticalScrollBarVisibilityChanged { get; set; }
  }
}
