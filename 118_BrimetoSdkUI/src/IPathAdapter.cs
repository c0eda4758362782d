/*
 * A shape element adapter with a path data string and a shape style.
 */
namespace Brimeto.Sdk.UI
{
	public interface IPathAdapter: IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
	{
		string Data { get; set; }

		CuiShapeStyle ShapeStyle { get; set; }
	}
}
