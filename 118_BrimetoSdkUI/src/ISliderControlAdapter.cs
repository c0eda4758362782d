/*
 * A slider adapter with range, value, orientation, tick frequency, and a callback that receives a
 * double value.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface ISliderControlAdapter: IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
	{
		double Minimum { get; set; }
		double Maximum { get; set; }
		double Value { get; set; }
		CuiOrientation Orientation { get; set; }
		double TickFrequency { get; set; }
		Action<double> OnValueChangedAction { get; set; }

	}
}
