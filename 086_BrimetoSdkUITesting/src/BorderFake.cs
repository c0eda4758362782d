/*
 * Border adapter whose content comes from a caller-supplied function that receives the
 * command-controls service given at construction. The result is stored as Content, and ToString
 * embeds it, so nested fakes print as one nested string.
 */
using System;
using Brimeto.Vce.Interfaces.ClientServices;
using Brimeto.Vce.Services.ClientServices;

namespace Brimeto.Sdk.UI.Testing
{
  public class BorderFake : UIElementAdapterFake, IBorderAdapter
  {
    private readonly ICommandControlsService _service;

    public BorderFake(ICommandControlsService service)
    {
      _service = service;
    }
    public IUIElementAdapter Content { get; set; }
    public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
    {
      return Content = contentFunc.Invoke(_service);
    }

    public CuiBorderConfig BorderConfig { get; set; }
    public override string ToString()
    {
      return $"Border({Content})";
    }
  }
}
