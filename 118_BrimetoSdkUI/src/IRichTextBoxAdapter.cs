/*
 * A rich text box adapter that adds a minimum size, a selection range, selection and overall
 * fonts, and a printable-key-up callback returning bool.
 */
using System;

using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	public interface IRichTextBoxAdapter: ITextBoxAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
	{
		int MinSizeWidth { get; set; }
		int MinSizeHeight { get; set; }
		int SelectionLength { get; set; }
		int SelectionStart { get; set; }
		CuiFontStyle SelectionFont { get; set; }
		CuiFontStyle Font { get; set; }

		Func<bool> OnPrintableKeyUpAction { get; set; }
	}
}
