/*
 * A scroll viewer adapter with content, a color scheme, horizontal and vertical scroll bar
 * visibility, and a callback for changes in the computed vertical visibility.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface IScrollViewerAdapter: IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveContent
	{
		CuiColorScheme ColorScheme { get; set; }
		CuiScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
		CuiScrollBarVisibility VerticalScrollBarVisibility { get; set; }
		Action<CuiVisibility> OnCalculatedVerticalScrollBarVisibilityChanged { get; set; }
	}
}
