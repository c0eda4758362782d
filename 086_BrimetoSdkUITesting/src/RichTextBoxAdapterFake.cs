using System;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class RichTextBoxAdapterFake : TextBoxFake, IRichTextBoxAdapter
  {
    /// <summary>
    /// The focus manager is passed straight to TextBoxFake.
    /// </summary>
    public RichTextBoxAdapterFake(UiElementFocusManager manager) : base(manager)
    {
    }

    public int MinSizeWidth { get; set; }

    public int MinSizeHeight { get; set; }

    public int SelectionLength { get; set; }

    public int SelectionStart { get; set; }

    public CuiFontStyle SelectionFont { get; set; }

    public CuiFontStyle Font { get; set; }

    public Func<bool> OnPrintableKeyUpAction { get; set; }
  }
}
