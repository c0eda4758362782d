using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class PathFake : UIElementAdapterFake, IPathAdapter
  {
    public string Data { get; set; }
    public CuiShapeStyle ShapeStyle { get; set; }
  }
}
