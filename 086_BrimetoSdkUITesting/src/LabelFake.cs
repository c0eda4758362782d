using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class LabelFake : UIElementAdapterFake, ILabelAdapter
  {
    public LabelFake()
    {
    }

    public IUIElementAdapter Content { get; set; }

    public CuiFontStyle FontStyle { get; set; }

    public bool IsBold { get; set; }
  }
}
