/*
 * A label adapter with bold styling and nested element content.
 */
namespace Brimeto.Sdk.UI
{
	public interface ILabelAdapter: IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
	{
		bool IsBold { get; set; }
		IUIElementAdapter Content { get; set; }
	}
}
